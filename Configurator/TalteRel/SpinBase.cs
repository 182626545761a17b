/*
 * Builds an abstract spin box from a borderless TextBox and a pair of up/down buttons inside one
 * fixed-height container, and derived classes define what a step up or down and text validation
 * mean. Button presses, the Up and Down keys and mouse wheel notches all end in UpButton or
 * DownButton, and a held button keeps stepping through a timer whose interval shrinks each tick.
 * Derived classes share two flags: ChangingText marks text written by code, and UserEdit marks
 * typed text still waiting for ValidateEditText. Focus given to the container is passed to the
 * text box, and child mouse events are raised again in the container's coordinates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace TalteRel {

	[Designer("System.Windows.Forms.Design.UpDownBaseDesigner, System.Design, Version=1.0.5000.0, "+ "Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public abstract class SpinBase : ContainerControl {

		private static int WM_NCPAINT	= 0x85;
		private static int WM_ERASEBKGND= 0x0014;
		private static int WM_PAINT		= 0x000F;

		/// <summary>
		/// Both children are created with the instance and added to Controls in the constructor,
		/// and derived classes read and select text through txtEdit.
		/// </summary>
		protected TextBox txtEdit = new TextBox();
		protected SpinButtons spinButtons = new SpinButtons();

		/// <summary>
		/// A System.Timers.Timer with no synchronizing object raises Elapsed on a thread-pool
		/// thread, which is why TimerElapsed runs each step through Invoke.
		/// </summary>
		private System.Timers.Timer timerRepeating;
		private bool interceptArrowKeys = true;
		/// <summary>
		/// Set by code just before it writes the text box, so the next TextChanged clears it
		/// instead of marking UserEdit.
		/// </summary>
		private bool changingText;
		/// <summary>
		/// Set when the user types and cleared when the text is committed. Arrow keys, focus loss
		/// and Text assignment test it to decide whether typed text must be validated first.
		/// </summary>
		private bool userEdit;

		private const int EditPadding = 4;
		private const int SpinButtonSize = 18;

		/// <summary>
		/// Wheel deltas add up here, so a wheel that sends small deltas still steps once per 120
		/// units.
		/// </summary>
		private int wheelDelta;
		/// <summary>
		/// Counts focus hand-offs from the container to the text box, and each one swallows the
		/// container's own LostFocus that follows it.
		/// </summary>
		private int transferringFocus;

		public SpinBase() {

			// Ensure the control is of FixedHeight as AutoSize does not work
			this.SetStyle(ControlStyles.FixedHeight, true);			
			// Size may not be set by the user
			this.Size = new Size(125, 16);	

			// Set up the child edit control
			txtEdit.Cursor = Cursors.Arrow;
			txtEdit.BorderStyle = BorderStyle.None;
			txtEdit.AutoSize = true;
			txtEdit.KeyDown += new KeyEventHandler(this.txtEdit_KeyDown);
			txtEdit.KeyPress += new KeyPressEventHandler(this.txtEdit_KeyPress);
			txtEdit.GotFocus += new EventHandler(this.txtEdit_GotFocus);
			txtEdit.LostFocus += new EventHandler(this.txtEdit_LostFocus);
			txtEdit.TextChanged += new EventHandler(this.txtEdit_TextChanged);
			txtEdit.MouseDown += new MouseEventHandler(this.child_MouseDown);
			txtEdit.MouseUp += new MouseEventHandler(this.child_MouseUp);

			// Set up the spin buttons
			if (ThemePaint.ThemesEnabled) {
				// The button strip is inset one pixel when themed and two when not. With a width
				// of 125, x is 106 when themed and 105 when not.
				this.spinButtons.SetBounds(this.Width - SpinButtonSize - 1, 1, SpinButtonSize, this.Height - 2);
			}
			else {
				this.spinButtons.SetBounds(this.Width - SpinButtonSize - 2, 2, SpinButtonSize, this.Height - 4);
			}
			// Anchoring keeps the buttons on the right edge and stretches them to the height when
			// the control is resized.
			this.spinButtons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.spinButtons.UpPressed += new EventHandler(this.spinButtons_UpPressed);
			this.spinButtons.DownPressed += new EventHandler(this.spinButtons_DownPressed);
			this.spinButtons.Released += new EventHandler(this.spinButtons_Released);
			this.spinButtons.MouseDown += new MouseEventHandler(this.child_MouseDown);
			this.spinButtons.MouseUp += new MouseEventHandler(this.child_MouseUp);

			// Add the childen to the control
			this.Controls.AddRange(new Control[] {txtEdit, spinButtons});

			// Elapsed timer
			timerRepeating = new System.Timers.Timer(System.Windows.Forms.SystemInformation.DoubleClickTime);
			// The timer runs only while a spin button is held; checkRepeatingStart enables it and
			// checkRepeatingStop disables it.
			timerRepeating.Elapsed += new ElapsedEventHandler(this.TimerElapsed);

		}

		#region Properties

		[DefaultValue(true)]
		public bool InterceptArrowKeys {
			get { return interceptArrowKeys; }
			set { interceptArrowKeys = value; }
		}

		protected bool ChangingText {
			get { return changingText; }
			set { changingText = value; }
		}

		protected bool UserEdit {
			get { return userEdit;}
			set { userEdit = value;}
		}

		/// <summary>
		/// Text assigned from outside fires TextChanged while ChangingText is false, so it counts
		/// as a user edit and is validated at once. ChangingText is reset here because an unchanged
		/// text fires no TextChanged to clear it.
		/// </summary>
		public override string  Text {
			get { return txtEdit.Text; }
			set {
				txtEdit.Text = value;
				ChangingText = false;
				if(UserEdit) ValidateEditText();
			}
		}

		/// <summary>
		/// Font height plus four border widths and three pixels. For example, a FontHeight of 13
		/// with a 1-pixel border gives 20.
		/// </summary>
		public int PreferredHeight {
			get { return FontHeight + (SystemInformation.BorderSize.Height * 4 + 3);}
		}

		/// <summary>
		/// Reports the text box's focus, because the container always hands its focus on to the
		/// text box.
		/// </summary>
		public override bool Focused {
			get { return txtEdit.Focused; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Called from the buttons, from the repeat timer (on the UI thread through Invoke), from
		/// the Up and Down keys and from the wheel.
		/// </summary>
		public abstract void UpButton();
		public abstract void DownButton();
		/// <summary>
		/// UpdateEditText rewrites the text box from the derived value, and ValidateEditText parses
		/// typed text back into it.
		/// </summary>
		protected abstract void UpdateEditText();
		protected abstract void ValidateEditText();

		/// <summary>
		/// Any requested height is replaced with PreferredHeight, while x, y and width pass through
		/// unchanged.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) {
			// Try to not allow size changes
			base.SetBoundsCore(x, y, width, PreferredHeight, specified);
		}

		protected override void OnLayout(LayoutEventArgs levent) {

			// Position the text box. The PreferredHeight is a multiline control so 
			// the margins only appear correctly on single line boxes
			this.txtEdit.SetBounds(EditPadding, (Height - txtEdit.Height) / 2, Width - SpinButtonSize - EditPadding -2, Height-2);

			// Call the base implementation of the method
			base.OnLayout(levent);
		}

		protected override void WndProc(ref Message m) {

			// Default painting runs first, and the pass below then paints over it through the
			// window DC.
			base.WndProc(ref m);

			// GetDCEx is Windows only; elsewhere the base painting stands.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT && !ThemePaint.ThemesEnabled && (m.Msg == WM_NCPAINT || m.Msg == WM_ERASEBKGND || m.Msg == WM_PAINT)) {
				// 0x00000020 == DCX_PARENTCLIP | 0x00000001 == DCX_WINDOW
				IntPtr hdc = GetDCEx(m.HWnd, (IntPtr)1, 0x00000020 | 0x00000001);
				if (hdc != IntPtr.Zero) {
					using (Graphics g = Graphics.FromHdc(hdc)) {

						Rectangle rect = new Rectangle(0, 0, Width, Height);

						if (Enabled) {
							g.FillRectangle(SystemBrushes.Window, rect);
						}
						else {
							g.FillRectangle(SystemBrushes.Control, rect);
						}


						ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Sunken);
					}
					// Marks the message as handled. The Graphics that wraps the DC is disposed
					// before the DC is released.
					m.Result = (IntPtr)1;
					ReleaseDC(m.HWnd, hdc);
				}
			}
		}

		/// <summary>
		/// With visual themes on, the themed edit-box background is drawn over the client area,
		/// using the disabled look when Enabled is false. Unthemed borders come from WndProc
		/// instead.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent) {
			base.OnPaintBackground(pevent);

			if (ThemePaint.ThemesEnabled) {
				using (EditThemePaint paint = new EditThemePaint(this, pevent.Graphics)) {
					if (Enabled) {
						paint.DrawEditText(ClientRectangle, EditThemeStates.Normal);
					}
					else {
						paint.DrawEditText(ClientRectangle, EditThemeStates.Disabled);
					}
				}
			}

		}

		/// <summary>
		/// Deltas add up until a full notch of 120 is reached in either direction, then one step is
		/// taken and the total is reset, dropping any remainder. Deltas of 60 then 60 give one
		/// UpButton, and a single -240 gives only one DownButton.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e) {
			bool isUp = true;
			this.wheelDelta += e.Delta;
			if (Math.Abs(this.wheelDelta) >= 120) {
				if (this.wheelDelta < 0) {
					isUp = false;
				}
				if (isUp) {
					UpButton();
				}
				else {
					DownButton();
				}
                this.wheelDelta = 0;
			}

			base.OnMouseWheel(e);
		}

		#endregion

		#region Spin buttons

		/// <summary>
		/// Each press steps once right away and then starts the repeat timer. Focus goes to the
		/// text box first because the button strip is not selectable.
		/// </summary>
		private void spinButtons_UpPressed(object sender, EventArgs e) {
			txtEdit.Focus();
			UpButton();
			checkRepeatingStart();
		}

		private void spinButtons_DownPressed(object sender, EventArgs e) {
			txtEdit.Focus();
			DownButton();
			checkRepeatingStart();
		}

		/// <summary>
		/// Release stops the repeating; the strip raises Released from its MouseUp.
		/// </summary>
		private void spinButtons_Released(object sender, EventArgs e) {
			txtEdit.Focus();
			checkRepeatingStop();
		}

		/// <summary>
		/// Each press restarts at the full double-click interval, so the first repeat waits a
		/// double-click time and any earlier speed-up is lost.
		/// </summary>
		private void checkRepeatingStart() {
			timerRepeating.Interval = SystemInformation.DoubleClickTime;
			timerRepeating.Enabled = true;
		}

		private void checkRepeatingStop() {
			timerRepeating.Enabled =false;
		}

		/// <summary>
		/// While the pointer is off the buttons, a tick neither steps nor speeds up, but the timer
		/// keeps running until release. Otherwise the step runs on the UI thread, and the interval
		/// shrinks by a third while it is above a fifteenth of the double-click time. With 500 ms
		/// it goes 500, 333, 222, 148, 99, 66, 44, 29 and then stays at 29.
		/// </summary>
		private void TimerElapsed(object sender, EventArgs e) {
			if (spinButtons.MouseLeft) {
			}
			else {
				if (spinButtons.isUp()) {
					this.Invoke((MethodInvoker) delegate { UpButton(); });
				}
				else if (spinButtons.isDown()) {
					this.Invoke((MethodInvoker)delegate { DownButton(); });
				}

				if (timerRepeating.Interval > SystemInformation.DoubleClickTime / 15) {
					timerRepeating.Interval = timerRepeating.Interval * 2 / 3;
				}
			}			
		}

		#endregion

		#region Edit handlers

		/// <summary>
		/// OnKeyDown runs first, so a derived class or a KeyDown subscriber can claim a key by
		/// setting Handled. Up and Down match only without modifiers; they commit any typed text
		/// and then step.
		/// </summary>
		private void txtEdit_KeyDown(object sender, KeyEventArgs e) {
			OnKeyDown(e);
			if (!e.Handled && InterceptArrowKeys) {
				if (e.KeyData == Keys.Up) {
					if (UserEdit) {
						UserEdit = false;
						ValidateEditText();
					}
					UpButton();
					e.Handled = true;
				}
				else if (e.KeyData == Keys.Down) {
					if (UserEdit) {
						UserEdit = false;
						ValidateEditText();
					}
					DownButton();
					e.Handled = true;
				}
			}
		}

		private void txtEdit_KeyPress(object sender, KeyPressEventArgs e) {
			OnKeyPress(e);
		}

		/// <summary>
		/// Typed text is committed before LostFocus is considered, and OnLostFocus then applies the
		/// hand-off counter.
		/// </summary>
		private void txtEdit_LostFocus(object sender, EventArgs e) {
			if(UserEdit) ValidateEditText();
			OnLostFocus(e);
		}

		/// <summary>
		/// A change made right after ChangingText was set uses up the flag, and any other change
		/// marks a user edit. Both kinds then raise TextChanged and OnChanged.
		/// </summary>
		private void txtEdit_TextChanged(object sender, EventArgs e) {
			if(ChangingText) ChangingText = false;
			else UserEdit = true;
			
			OnTextChanged(e);
			OnChanged(sender, EventArgs.Empty);
		}

		/// <summary>
		/// The point is translated from child coordinates through screen space into this control's
		/// client coordinates, so subscribers get positions relative to the whole spin box.
		/// </summary>
		private void child_MouseDown(object sender, MouseEventArgs e) {
			Point location = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
			Point pos = this.PointToClient(location);

			OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, pos.X, pos.Y, e.Delta));
		}

		private void child_MouseUp(object sender, MouseEventArgs e) {
			Point location = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
			Point pos = this.PointToClient(location);

			OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, pos.X, pos.Y, e.Delta));
		}


		#endregion

		#region Focussing

		/// <summary>
		/// Base handling is skipped here, and the GotFocus event is raised from txtEdit_GotFocus
		/// instead. The counter marks the focus loss that the hand-off to the text box causes.
		/// </summary>
		protected override void OnGotFocus(EventArgs e) {
			transferringFocus++;
			txtEdit.Focus();
		}

		private void txtEdit_GotFocus(object sender, EventArgs e) {
			base.OnGotFocus(e);
		}

		/// <summary>
		/// While a hand-off is pending, the container's own focus loss is swallowed and the count
		/// drops by one. For example, focus arrives and the count is 1, the text box takes focus,
		/// and this call brings the count back to 0 without raising LostFocus. Later losses from
		/// the text box arrive with the count at 0 and are raised.
		/// </summary>
		protected override void OnLostFocus(EventArgs e) {
			if (transferringFocus > 0) {
				transferringFocus--;
			}
			else {
				base.OnLostFocus(e);
			}
		}

		#endregion

		/// <summary>
		/// CmdKeyPressed subscribers see command keys first, and a true handled result stops base
		/// processing.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			bool retVal;

			OnCmdKeyPressed(keyData, out retVal);
			if (retVal) return true;
			return base.ProcessCmdKey(ref msg, keyData);

		}


		/// <summary>
		/// Start and length count characters of the inner text box's Text.
		/// </summary>
		public void Select(int start, int length) {
			txtEdit.Select(start, length);
		}


		#region Changed Handler

		/// <summary>
		/// Hook raised after every text change, whether typed or written by code.
		/// </summary>
		protected virtual void OnChanged(object source, EventArgs e) {}

		#endregion

		#region CmdKeyPressed event

		public delegate void CmdKeyHandler(object sender, Keys keyData, out bool handled);
		public event CmdKeyHandler CmdKeyPressed;

		/// <summary>
		/// With no subscribers the key is reported as not handled. With several subscribers, the
		/// out value from the last one called is the one kept.
		/// </summary>
		protected virtual void OnCmdKeyPressed(Keys keyData, out bool handled) {
			if (CmdKeyPressed != null) CmdKeyPressed(this, keyData, out handled); else handled = false;
		}
		#endregion

		#region Win32 interop

		[DllImport("user32.dll")]
		private static extern IntPtr GetDCEx(IntPtr hwnd, IntPtr hrgnclip, uint fdwOptions);

		[DllImport("user32.dll")]
		private static extern int ReleaseDC(IntPtr hwnd, IntPtr hDC);

		#endregion

		#region Spin Buttons classes

		/// <summary>
		/// Draws two stacked buttons that split the height in half and tracks the hot and pressed
		/// state of each. MouseLeft is true whenever the pointer is over neither half, and then
		/// both halves paint as Normal. The owner reads MouseLeft, isUp and isDown from its repeat
		/// timer.
		/// </summary>
		public class SpinButtons : System.Windows.Forms.Control {

			private SpinState upState = SpinState.Normal;
			private SpinState downState =SpinState.Normal;
			private Rectangle upRect;
			private Rectangle downRect;

			private bool mouseLeft;

			public SpinButtons() {

				// Starts true because no pointer is over the buttons before the first mouse move.
				this.mouseLeft = true;

				SetStyle(ControlStyles.FixedWidth|ControlStyles.FixedHeight, true);
				// Not selectable, so clicking the buttons leaves keyboard focus where it was.
				SetStyle(ControlStyles.Selectable, false);

			}

			public bool MouseLeft {
				get { return mouseLeft; }
				set { mouseLeft = value; }
			}

			#region Overrides

			protected override void OnPaint(PaintEventArgs e) {
				base.OnPaint(e);
				using (SpinThemePaint paint = new SpinThemePaint(this, e.Graphics)) {
					// Disabled overrides everything else. Otherwise a pointer outside both halves
					// forces Normal, which also hides a Pressed state while the pointer is dragged
					// off.
					paint.Draw(SpinPart.Up, !this.Enabled ? SpinState.Disabled : this.MouseLeft ? SpinState.Normal : this.upState, this.upRect);
					paint.Draw(SpinPart.Down, !this.Enabled ? SpinState.Disabled : this.MouseLeft ? SpinState.Normal : this.downState, this.downRect);
				}
			}

			protected override void OnLayout(LayoutEventArgs levent) {

				// Call the base implementation
				base.OnLayout(levent);

				// Update the button rects
				this.upRect = new Rectangle(0, 0, Width, Height / 2);
				// With an odd height the halves round down. A height of 17 gives the up half rows
				// 0-7 and the down half rows 8-15, and row 16 belongs to neither.
				this.downRect = new Rectangle(0, Height / 2, Width, Height / 2);
			}

			protected override void OnMouseLeave(EventArgs e) {
				base.OnMouseLeave(e);
				// The point -1, -1 lies outside both rectangles, so this clears hot states and
				// sets MouseLeft.
				SetStates(-1, -1);
			}

			protected override void OnMouseMove(MouseEventArgs e) {
				base.OnMouseMove(e);
				SetStates(e.X, e.Y);
			}

			protected override void OnMouseDown(MouseEventArgs e) {
				base.OnMouseDown(e);

				// Is the point above the up button ?
				if (upRect.Contains(e.X, e.Y)) {
					this.upState = SpinState.Pressed;
					MouseLeft = false;
				}

				// Is the point above the down button ?
				if(downRect.Contains(e.X, e.Y)) {
					this.downState = SpinState.Pressed;
					MouseLeft = false;
				}

				// Perform the  click behaviors or just repaint
				if (Enabled) {
					if (this.upState == SpinState.Pressed)
						OnUpPressed();

					if (this.downState == SpinState.Pressed)
						OnDownPressed();
				}

				// Need repaint
				Invalidate();
			}

			public bool isUp() {
				return (this.upState ==SpinState.Pressed);
			}

			public bool isDown() {
				return (this.downState ==SpinState.Pressed);
			}

			protected override void OnMouseUp(MouseEventArgs e) {

				base.OnMouseUp(e);

				// Restore states back
                
				this.upState = SpinState.Normal;
				this.downState =SpinState.Normal;

				OnReleased();
			}


			#endregion

			/// <summary>
			/// Entering a Normal half makes it Hot and leaving a Hot half makes it Normal, while a
			/// Pressed half is never changed here. When MouseLeft flips, both halves are repainted
			/// because OnPaint's choice of state depends on it.
			/// </summary>
			private void SetStates(int x, int y) {
				// Save current state
				bool oldLeft = MouseLeft;
				MouseLeft = true;

				// Is the point above the up button ?
				if (upRect.Contains(x, y)) {
					MouseLeft = false;
					if (this.upState == SpinState.Normal) {
						this.upState = SpinState.Hot;
						Invalidate(this.upRect);
					}
				}
				else {
					if (this.upState == SpinState.Hot) {
						this.upState = SpinState.Normal;
						Invalidate(this.upRect);
					}
				}

				// Is the point above the down button ?
				if (downRect.Contains(x, y)) {
					MouseLeft = false;
					if (this.downState ==SpinState.Normal) {
						this.downState =SpinState.Hot;
						Invalidate(this.downRect);
					}
				}
				else {
					if (this.downState ==SpinState.Hot) {
						this.downState =SpinState.Normal;
						Invalidate(this.downRect);
					}
				}

				if (oldLeft != MouseLeft) {
					Invalidate(upRect);
					Invalidate(downRect);
				}
			}

			#region Event code

			#region UpPressed

			public event System.EventHandler UpPressed;
			protected virtual void OnUpPressed() {
				if (UpPressed != null) {
					UpPressed(this, System.EventArgs.Empty);
				}
			}
			#endregion
			#region DownPressed;
			public event System.EventHandler DownPressed;
			protected virtual void OnDownPressed() {
				if (DownPressed != null) {
					DownPressed(this, System.EventArgs.Empty);
				}
			}
			#endregion
			#region Released

			public event System.EventHandler Released;
			protected virtual void OnReleased() {
				if (Released != null) {
					Released(this, System.EventArgs.Empty);
				}
			}
			#endregion
			#endregion
		}
		#endregion


	}

	#region Spin Theme Paint
	/// <summary>
	/// Draws spin parts with the visual-styles spin class when themes are on, and with classic
	/// scroll-button drawing otherwise. Part and state are passed to the theme call as their
	/// integer values.
	/// </summary>
	internal class SpinThemePaint : ThemePaint {

		public SpinThemePaint(Control control, Graphics g) : base(control, g) {}
		protected override string ClassList {
			get { return "spin"; }
		}

		public void Draw(SpinPart part, SpinState state, Rectangle rect) {

			if (ThemePaint.ThemesEnabled) {

				// Draw the requested part
				DrawThemeBackground((int)part, (int)state, rect);
			}
			else {
				ControlPaint.DrawScrollButton(graphics, rect, GetScrollButton(part), GetButtonState(state));
			}
		}

		private ScrollButton GetScrollButton(SpinPart part) {

			switch (part) {
				case SpinPart.Up: return ScrollButton.Up;
				case SpinPart.Down: return ScrollButton.Down;
				case SpinPart.UpHorz: return ScrollButton.Right;
				case SpinPart.DownHorz: return ScrollButton.Left;
			}

			// Horizontal parts map Up to Right and Down to Left, and any unlisted part falls back
			// to Right.
			return ScrollButton.Right;
		}

		/// <summary>
		/// Classic buttons have no hover look, so Hot draws as Normal, and any unlisted state also
		/// draws as Normal.
		/// </summary>
		private ButtonState GetButtonState(SpinState spinState) {
			switch (spinState)
			{
				case SpinState.Normal: return ButtonState.Normal;
				case SpinState.Hot: return ButtonState.Normal;
				case SpinState.Pressed: return ButtonState.Pushed;
				case SpinState.Disabled: return ButtonState.Inactive;
			}

			return ButtonState.Normal;
		}
	}
	#endregion

}
