/*
 * LinkLabel tied to up to two external controls. When both have text, it shows the first one's
 * text as plain info-colored text. Otherwise it shows its link text, underlined in link color only
 * when Trigger gets true. Clicking focuses whichever referenced control is empty, switching to a
 * configured tab page first. Trigger runs once on control creation with false and must be called
 * again by the owner whenever the external text or enable state changes; it also recenters the
 * label within ExEnclosingControl.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ProgramatorLX.Forms.Controls
{
    class CustomLinkLabelDrivingExternalControls : LinkLabel
	{
        public const string DefaultStateLinkText = "link text";

		#region external control fetchers
		public Control ExControlToCheck1 {get; set;}
		public Control ExControlToCheck2 {get; set;}
		public Control ExEnclosingControl {get; set;}
		public TabControl ExTabControl { get; set; }
		public TabPage ExTabPage { get; set; }
        #endregion

        #region link text/color representing external fetched state
        public Color ExStateInfoColor { get; set; }
        public Color ExStateLinkColor { get; set; }
		private string _ExStateLinkText;
		/// <summary>
		/// Setting this also replaces Text immediately; later Trigger calls may overwrite Text
		/// while this field keeps the link text.
		/// </summary>
		public string ExStateLinkText {
			get {
				return _ExStateLinkText;
			}
			set {
				this.Text = _ExStateLinkText = value;
			}
		}
		#endregion
		#region text and link color property shadowing
		/// <summary>
		/// Hidden from the property grid; UpdatePresence overwrites Text and LinkColor on every
		/// Trigger.
		/// </summary>
		[Browsable(false)]
		public override string Text {
			get {
				return base.Text;
			}
			set {
				base.Text = value;
			}
		}
        [Browsable(false)]
        public new Color LinkColor
        {
            get
            {
                return base.LinkColor;
            }
            set
            {
                base.LinkColor = value;
            }
        }
        #endregion

        #region control appearance - defaults
        public readonly Color DefaultStateLinkColor = Color.Blue;
        public readonly Color DefaultStateInfoColor = Color.Black;
        #endregion

        #region controlling workflow to external text-box based controls
        public CustomLinkLabelDrivingExternalControls() 
            : base() 
        {
            ExStateLinkText = DefaultStateLinkText;
            ExStateInfoColor = DefaultStateInfoColor;
            ExStateLinkColor = DefaultStateLinkColor;
            // Click fires for a click anywhere on the label, whatever its current link styling.
            Click += OnClickToggle;
        }
        private void OnClickToggle(object ob, EventArgs e)
		{
            // Control 2 is focused before control 1, so when both are empty control 1 ends with
            // the focus.
            DoFocusToControl(ExControlToCheck2);
            DoFocusToControl(ExControlToCheck1);
		}

        /// <summary>
        /// A null or non-empty control is skipped; the tab switch happens only when both tab
        /// properties are set.
        /// </summary>
        private void DoFocusToControl(Control c)
		{
			// executed in linklabel action context (on click)
			bool readyToFocusValidated = c != null && String.IsNullOrEmpty(c.Text);

			if (readyToFocusValidated)
			{
				if (ExTabPage != null && ExTabControl != null)
				{
					ExTabControl.SelectedTab = ExTabPage;
				}

				c.Focus();
			}
		}
        
        protected override void OnCreateControl()
        {
	        base.OnCreateControl();
            // make sure the user is alerted "fast" when eventual text-box is empty
	        Trigger(false);
        }
        
	    /// <summary>
	    /// isControlEnable only matters when a referenced control is missing or empty; it picks the
	    /// underlined link style over the plain info style.
	    /// </summary>
	    public void Trigger(bool isControlEnable)
		{
			LinkProcessor
                .UpdatePresence(this.ExEnclosingControl, this, isControlEnable, new Control[] { this.ExControlToCheck1, this.ExControlToCheck2 });
		}
        
		static class LinkProcessor
		{
			public static void UpdatePresence(Control enclosingControl, CustomLinkLabelDrivingExternalControls label, bool isControlEnable, params Control[] textControls)
			{
				bool presenceFound;
                // A null control or empty text counts as missing, so presence needs every control
                // to have text. Trigger always passes two entries.
                if (textControls == null || textControls.Length == 0)
			        presenceFound = false;
                else
                {
                    presenceFound = true;
                    foreach (Control tc in textControls)
                    {
                        if (tc == null || String.IsNullOrEmpty(tc.Text))
                        {
                            presenceFound = false;
                        }
                    }
                }
				
				if (presenceFound)
				{
					label.LinkBehavior = LinkBehavior.NeverUnderline;
					label.LinkColor = label.ExStateInfoColor;
					// Only the first control's text is shown, even when both have text.
					label.Text = textControls[0].Text;
				}
				else if (isControlEnable)
				{
					label.LinkBehavior = LinkBehavior.AlwaysUnderline;
					label.LinkColor = label.ExStateLinkColor;
					label.Text = label.ExStateLinkText;
				}
				else
                {
					label.LinkBehavior = LinkBehavior.NeverUnderline;
					label.LinkColor = label.ExStateInfoColor;
					label.Text = label.ExStateLinkText;
				}

				if (enclosingControl != null)
                    CenterHorizontally(label, enclosingControl);
			}

            private static void CenterHorizontally (Control enclosed, Control enclosing)
            {
                // Example: enclosing width 200 and label width 81 give X = 100 - 40 = 60; a label
                // at least as wide as the container goes to X 0. Y is kept.
                Point location = enclosed.Location;
                                        
                //center horizontally
                if (enclosed.Width < enclosing.Width)
                {
                    location.X = ComputeHorizontalCenter(enclosed, enclosing);
                }
                else
                    location.X = 0; 
                
                enclosed.Location = location;
            }

			private static int ComputeHorizontalCenter (Control enclosed, Control enclosing)
			{
				int parentCenter = enclosing.Width/2; //center of parent width
				int btnHalfWidth = enclosed.Width/2;
				int btnLeftCornerX = parentCenter - btnHalfWidth; //left edge of the centered linklabel
				return btnLeftCornerX;
			}
			
			public static void FocusWhenEmpty(Control tb) 
			{
                if (String.IsNullOrEmpty(tb.Text))
                    tb.Focus();
			}
		}
        #endregion
    }
}
