/*
 * Edits a TimeSpan in a spin box shown as days,hours:minutes, with one field selected at a time
 * and stepped by the spin buttons, the arrow keys or the wheel. Every change goes through the
 * Value setter, which checks MinValue and MaxValue and reformats the text. Typed text is parsed
 * back into Value when it is committed. Each text change measures again where the fields sit, so a
 * click can pick a field and Left/Right can move between fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TalteRel {
	public class TimeSpanPicker : SpinBase {

		private TimeSpan _value;

		/// <summary>
		/// Index of the field the buttons step: 0 for days, 1 for hours, 2 for minutes. Any other
		/// value makes the buttons do nothing.
		/// </summary>
		private int selectedArea;
		/// <summary>
		/// Character spans of each field and their measured bounds, rebuilt on each text change.
		/// Both stay null until the handle exists and Text is non-empty.
		/// </summary>
		private CharacterRange[] ranges;
		private RectangleF[] textRegions;

		/// <summary>
		/// Signs are dropped and days are truncated. For example, 1 day 2 h 3 min gives "01,02:03",
		/// 1.5 days gives "01,12:00", and 125 days keeps all three digits.
		/// </summary>
		public static string FormatTimeSpan(TimeSpan timeSpan) {
			return string.Format("{0:00},{1:00}:{2:00}", (int)Math.Abs(timeSpan.TotalDays), Math.Abs(timeSpan.Hours), Math.Abs(timeSpan.Minutes));
		}

		protected override void OnCreateControl() {
			base.OnCreateControl();

			// Writes the initial value as text once the control exists.
			UpdateEditText();
			txtEdit.MouseUp += new MouseEventHandler(txtEdit_MouseUp);
		}


		public TimeSpan Value {
			get { return _value; }
			// A rejected value raises no ValueChanged. If ChangingText is not set, the text is
			// reformatted from the kept value.
			set {
				if (IsValidNewValue(value)) {
					_value = value;
					if (!ChangingText) {
						UpdateEditText();
					}

					// Raised for every accepted assignment, even one that keeps the same value.
					OnValueChanged();
				}
				else if (!ChangingText) {
					UpdateEditText();
				}
			}
		}

		protected int SelectedArea {
			get { return selectedArea; }
			set {
				selectedArea = value;
				OnSelectedAreaChanged();
			}
		}


		public Nullable<TimeSpan> MaxValue {
			get; set;
		}

		public Nullable<TimeSpan> MinValue {
			get; set;
		}

		/// <summary>
		/// Both bounds are inclusive, and an unset bound means no limit.
		/// </summary>
		private bool IsValidNewValue(TimeSpan newValue) {
			// Perform std min/max tests
			if (this.MaxValue.HasValue && newValue > MaxValue) return false;
			if (this.MinValue.HasValue && newValue < MinValue) return false;

			return true;
		}

		#region SpinBase implementations
		public override void DownButton() {

			// Steps go through Value, so a step below MinValue is rejected and the text is only
			// reformatted.
			switch (SelectedArea) {
				case 0:
					Value = _value.Subtract(TimeSpan.FromDays(1));
					break;
				case 1:
					Value = _value.Subtract(TimeSpan.FromHours(1));
					break;
				case 2:
					Value = _value.Subtract(TimeSpan.FromMinutes(1));
					break;
				default:
					break;
			}
		}

		public override void UpButton() {
			// A step above MaxValue is rejected in the same way. The TimeSpan carries into larger
			// units, so 59 minutes plus one shows as the next hour.
			switch (SelectedArea) {
				case 0:
					Value = _value.Add(TimeSpan.FromDays(1));
					break;
				case 1:
					Value = _value.Add(TimeSpan.FromHours(1));
					break;
				case 2:
					Value = _value.Add(TimeSpan.FromMinutes(1));
					break;
				default:
					break;
			}

		}

		protected override void UpdateEditText() {

			// A pending user edit is committed first. ChangingText is then set so the write below
			// is not taken as typing, and the field selection is restored afterwards.
			if (UserEdit) {
				Value = Parse(this.Text);
			}

			// Format the current date as a string using the current date format.
			ChangingText = true;
			this.Text = FormatTimeSpan(_value);
			SetSelectArea();

		}

		protected override void ValidateEditText() {
			
			// Skipped while code is writing the text.
			if(!ChangingText) Value = Parse(this.Text);
		}

		/// <summary>
		/// Reads the control's current Text, drops everything from the first space, and splits on
		/// ':' and ','. Three or more pieces become days, hours and minutes, which the TimeSpan
		/// constructor normalises, so "01,25:00" gives 2 days 1 hour. Fewer pieces go to
		/// TimeSpan.Parse. A parse failure beeps and returns the current Value, and UserEdit is
		/// cleared on every path.
		/// </summary>
		protected virtual TimeSpan Parse(string text) {

			// Make sure we have a local string.
			int spaceIndex;
			string realText;

			try {
				spaceIndex = Text.IndexOf(' ');
				if (spaceIndex == -1) {
					realText = Text;
				}
				else {
					realText = Text.Substring(0, spaceIndex);
				}

				string[] values;
				int days;
				int hours;
				int minutes;

				try {
					values = realText.Split(new char[] { ':', ',' });

					if (values.Length >= 3) {
						days = Convert.ToInt32(values[0]);
						hours = Convert.ToInt32(values[1]);
						minutes = Convert.ToInt32(values[2]);
						return new TimeSpan(days, hours, minutes, 0);
					}
					else {
						return TimeSpan.Parse(realText);
					}
				}
				catch (OverflowException) {
					// Overflow retries the three-piece build once. Fewer pieces, or a second
					// overflow, beep and keep the current value.
					string[] values2 = realText.Split(new char[] { ':', ',' });
					int days2;
					int hours2;
					int minutes2;

					if (values2.Length >= 3) {
						try {
							days2 = Convert.ToInt32(values2[0]);
							hours2 = Convert.ToInt32(values2[1]);
							minutes2 = Convert.ToInt32(values2[2]);
							return new TimeSpan(days2, hours2, minutes2, 0);
						}
						catch (OverflowException) {
							TimeSpanPicker.MessageBeep(0);
							return Value;
						}
					}
					else {
						TimeSpanPicker.MessageBeep(0);
						return Value;
					}
				}
				catch (FormatException) {
					// We were unable to parse the date as typed, so beep at the user and reset the Text to the last successfully validated date.
					// Set the date back to the last known good one.
					TimeSpanPicker.MessageBeep(0);
					return Value;
				}
			}
			finally {
				UserEdit = false;
			}
		}

		#endregion
		#region Selection management

		// Select a portion of the textboxt
		private void SetSelectArea() {
			// Leaves the caret alone while the user is typing. For example, field 1 of "01,02:03"
			// selects 2 characters from index 3.
			if (ranges != null && !UserEdit) {
				CharacterRange range = ranges[selectedArea];
				Select(range.First, range.Length);
			}
		}

		/// <summary>
		/// Returns the first field whose measured box holds the point, or 0, so a click outside
		/// every field picks the days field.
		/// </summary>
		protected int HitTest(int x, int y) {

			if (textRegions != null) {
				for (int i = 0; i < textRegions.Length; i++) {
					if (textRegions[i].Contains(x, y)) {
						return i;
					}
				}
			}
			return 0;
		}


		#endregion

		#region Overrides

		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			// Measuring needs a window handle for CreateGraphics, so the regions are first built
			// here.
			ExtractRegions();
			SetSelectArea();
		}

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);

			ExtractRegions();
			SetSelectArea();
		}

		protected override void OnKeyDown(KeyEventArgs e) {

			base.OnKeyDown(e);

			// Left/Right commit typed text first and never move before the first field or past the
			// last measured one. The field changes without OnSelectedAreaChanged, so the selection
			// is set here.
			if (InterceptArrowKeys) {
				if (e.KeyData == Keys.Left) {

					if (UserEdit) {
						UserEdit = false;
						ValidateEditText();
					}

					if (selectedArea > 0) {
						selectedArea--;
					}
					SetSelectArea();
					e.Handled = true;
				}
				else if (e.KeyData == Keys.Right) {

					if (UserEdit) {
						UserEdit = false;
						ValidateEditText();
					}

					if (selectedArea < ranges.Length - 1) {
						selectedArea++;
					}

					SetSelectArea();

					e.Handled = true;
				}
			}

			// Escape drops the edit by assigning the current Value again, which reformats the
			// text. Return commits typed text.
			if (e.KeyData == Keys.Escape) {
				UserEdit = false;
				Value = Value;
			}
			else if (e.KeyData == Keys.Return && UserEdit) {
				ValidateEditText();
			}
		}

		/// <summary>
		/// Each span assumes exactly one separator between fields, so "01,02:03" gives (0,2), (3,2)
		/// and (6,2). The spans are measured in this control's font over its client area.
		/// </summary>
		private void ExtractRegions() {
			if (IsHandleCreated && Text != "") {

				using (Graphics graphics = this.CreateGraphics()) {
					using (StringFormat format = new StringFormat()) {
						
						string[] parts = GetParts();

						int startPos = 0;

						ranges = new CharacterRange[parts.Length];

						for (int i = 0; i < parts.Length; i++) {
							ranges[i] = new CharacterRange(startPos, parts[i].Length);
							startPos += parts[i].Length + 1;
						}

						format.SetMeasurableCharacterRanges(ranges);

						Region[] regions = graphics.MeasureCharacterRanges(Text, Font, ClientRectangle, format);
						this.textRegions = new RectangleF[regions.Length];

						for (int i = 0; i < regions.Length; i++) {
							textRegions[i] = regions[i].GetBounds(graphics);
						}
					}
				}
			}
		}

		private string[] GetParts() {
			// Splits into at most four pieces, so anything after a third separator stays in the
			// last piece.
			return Text.Split(new char[] { ':', ' ', ',' }, 4);
		}

		#endregion
		#region Events

		#region ValueChanged

		public event System.EventHandler ValueChanged;

		protected virtual void OnValueChanged() {
			if (ValueChanged != null) {
				ValueChanged(this, System.EventArgs.Empty);
			}
		}
		#endregion

		#region SelectedAreaChanged

		protected virtual void OnSelectedAreaChanged() {
			SetSelectArea();
		}

		#endregion
		#endregion
	
		#region Mouse handling
		private void txtEdit_MouseUp(object sender, MouseEventArgs e) {

			// A non-empty selection snaps back to the current field; IndexOf returns -1 when there
			// is no space, so this holds for any selection. A plain click picks the field under
			// the pointer, and the setter then selects it.
			if (txtEdit.SelectionLength > 0 && txtEdit.SelectionStart >= Text.IndexOf(' ')) {
				SetSelectArea();
			}
			else if (txtEdit.SelectionLength == 0) {
				SelectedArea = HitTest(e.X, e.Y);
			}
		}

		#endregion

		#region Win32 interop
		[DllImport("user32.dll")]
		static extern bool MessageBeep(int type);

		#endregion

	}

}
