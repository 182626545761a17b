/*
 * Places a label, a TimeSpanPicker and an Apply button side by side in a TableLayoutPanel and
 * hosts the panel as one tool strip item. Value reads and writes the picker directly. ValueChanged
 * fires only when Apply is clicked, and the item's Click follows it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TalteRel {

	[DesignerCategory("code")]
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip |
									   ToolStripItemDesignerAvailability.MenuStrip |        
									   ToolStripItemDesignerAvailability.ContextMenuStrip)]
	public class TimeSpanToolStripItem : ToolStripControlHost {

		private TableLayoutPanel panel;
		private System.Windows.Forms.Label lblText;
		private TimeSpanPicker timeSpanPicker;

		/// <summary>
		/// The base constructor needs the hosted control before this instance exists, so a static
		/// method builds it. The children are then found by their add order: 0 is the label, 1 the
		/// picker, 2 the button.
		/// </summary>
		public TimeSpanToolStripItem(string text) : base(CreateControl(text)) {
			panel = (TableLayoutPanel)this.Control;
			lblText = (System.Windows.Forms.Label)panel.Controls[0];
			timeSpanPicker = (TimeSpanPicker) panel.Controls[1];
			((System.Windows.Forms.Button)panel.Controls[2]).Click += new System.EventHandler(cmdApply_Click);

		}

		private static System.Windows.Forms.Control CreateControl(string text) {

			// Create a panel to hold the other controls
			TableLayoutPanel panel = new TableLayoutPanel();
			panel.BackColor = Color.Transparent;

			// Create the label that shows the text
			System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
			lbl.AutoSize = false;
			lbl.Text = text;
			lbl.TextAlign = ContentAlignment.MiddleLeft;

			// And add this to the panel
			panel.Controls.Add(lbl, 0, 0);

			// Now the numeric picker
			TimeSpanPicker picker = new TimeSpanPicker();
			panel.Controls.Add(picker, 1, 0);
			
			// And the button
			System.Windows.Forms.Button cmdApply = new System.Windows.Forms.Button();
			cmdApply.Text = "Apply";

			panel.Controls.Add(cmdApply, 2, 0);

			// Return what to host
			return panel;
		}

		private void cmdApply_Click(object sender, System.EventArgs e) {

			// ValueChanged is raised before Click, so Click handlers run after it.
			OnValueChanged();
			this.PerformClick();
		}


		public TimeSpan Value {
			get {
				return TimeSpanPicker.Value;
			}

			set {
				TimeSpanPicker.Value = value;
			}
		}


		public TimeSpanPicker TimeSpanPicker {
			get { return timeSpanPicker; }
		}

		protected override Size DefaultSize {
			get {
				return new Size(100, 16);
			}
		}

		protected override void OnTextChanged(System.EventArgs e) {
			base.OnTextChanged(e);
			// Keeps the label's text in step with the item's Text.
			lblText.Text = this.Text;
		}



		public event System.EventHandler ValueChanged;
		protected void OnValueChanged() {
			if (ValueChanged != null) {
				ValueChanged(this, System.EventArgs.Empty);
			}
		}

	}
}
