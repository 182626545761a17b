using System.Drawing;
using System.Windows.Forms;

namespace ProgramatorLX.Forms.Monitor.Controls
{
    partial class ButtonsSensorsGroupBox
    {
        private System.ComponentModel.IContainer components = null;

        private GroupBox grpAGButtons;
        private Label lblAccel;
        public TextBox txtAGAccel;
        public Button btnAGTamper;
        public Button btnAGCallMe;
        public Button btnAGPanic;
        public Button btnAGRFID;
        public Button btnAGManDown;
        public Button btnAGTilt;
        public Button btnCheckpoint;
        public TextBox txtAGRFID;
        public Label lbRFID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static void setupSensorButton(Button btn)
        {
            btn.BackColor = Color.LawnGreen;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
            btn.ForeColor = Color.Black;
            btn.UseVisualStyleBackColor = false;
        }

        private void InitializeComponent()
        {
            this.grpAGButtons = new GroupBox();
            this.txtAGRFID = new TextBox();
            this.lbRFID = new Label();
            this.btnAGCallMe = new Button();
            this.btnAGTamper = new Button();
            this.btnAGRFID = new Button();
            this.btnAGTilt = new Button();
            this.txtAGAccel = new TextBox();
            this.lblAccel = new Label();
            this.btnCheckpoint = new Button();
            this.btnAGPanic = new Button();
            this.btnAGManDown = new Button();
            this.grpAGButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // grpAGButtons
            //
            this.grpAGButtons.Controls.Add(this.txtAGRFID);
            this.grpAGButtons.Controls.Add(this.lbRFID);
            this.grpAGButtons.Controls.Add(this.btnAGCallMe);
            this.grpAGButtons.Controls.Add(this.btnAGTamper);
            this.grpAGButtons.Controls.Add(this.btnAGRFID);
            this.grpAGButtons.Controls.Add(this.btnAGTilt);
            this.grpAGButtons.Controls.Add(this.txtAGAccel);
            this.grpAGButtons.Controls.Add(this.lblAccel);
            this.grpAGButtons.Controls.Add(this.btnCheckpoint);
            this.grpAGButtons.Controls.Add(this.btnAGPanic);
            this.grpAGButtons.Controls.Add(this.btnAGManDown);
            this.grpAGButtons.Location = new Point(0, 0);
            this.grpAGButtons.Name = "grpAGButtons";
            this.grpAGButtons.Size = new Size(364, 78);
            this.grpAGButtons.TabIndex = 0;
            this.grpAGButtons.TabStop = false;
            this.grpAGButtons.Text = "Przyciski i czujniki";
            //
            // txtAGRFID
            //
            this.txtAGRFID.BorderStyle = BorderStyle.FixedSingle;
            this.txtAGRFID.ForeColor = SystemColors.WindowText;
            this.txtAGRFID.Location = new Point(268, 18);
            this.txtAGRFID.Name = "txtAGRFID";
            this.txtAGRFID.ReadOnly = true;
            this.txtAGRFID.Size = new Size(87, 20);
            this.txtAGRFID.TabIndex = 4;
            this.txtAGRFID.TextAlign = HorizontalAlignment.Right;
            //
            // lbRFID
            //
            this.lbRFID.Location = new Point(224, 22);
            this.lbRFID.Name = "lbRFID";
            this.lbRFID.Size = new Size(44, 13);
            this.lbRFID.TabIndex = 0;
            this.lbRFID.Text = "RFID";
            this.lbRFID.TextAlign = ContentAlignment.TopRight;
            //
            // btnAGCallMe
            //
            setupSensorButton(this.btnAGCallMe);
            this.btnAGCallMe.Location = new Point(63, 46);
            this.btnAGCallMe.Name = "btnAGCallMe";
            this.btnAGCallMe.Size = new Size(44, 24);
            this.btnAGCallMe.TabIndex = 6;
            this.btnAGCallMe.Text = "CALL";
            //
            // btnAGTamper
            //
            setupSensorButton(this.btnAGTamper);
            this.btnAGTamper.Location = new Point(170, 46);
            this.btnAGTamper.Name = "btnAGTamper";
            this.btnAGTamper.Size = new Size(44, 24);
            this.btnAGTamper.TabIndex = 8;
            this.btnAGTamper.Text = "TMP";
            //
            // btnAGRFID
            //
            setupSensorButton(this.btnAGRFID);
            this.btnAGRFID.Location = new Point(10, 46);
            this.btnAGRFID.Name = "btnAGRFID";
            this.btnAGRFID.Size = new Size(44, 24);
            this.btnAGRFID.TabIndex = 5;
            this.btnAGRFID.Text = "RFID";
            //
            // btnAGTilt
            //
            setupSensorButton(this.btnAGTilt);
            this.btnAGTilt.Location = new Point(117, 46);
            this.btnAGTilt.Name = "btnAGTilt";
            this.btnAGTilt.Size = new Size(44, 24);
            this.btnAGTilt.TabIndex = 7;
            this.btnAGTilt.Text = "TILT";
            //
            // txtAGAccel
            //
            this.txtAGAccel.BorderStyle = BorderStyle.FixedSingle;
            this.txtAGAccel.ForeColor = SystemColors.WindowText;
            this.txtAGAccel.Location = new Point(268, 48);
            this.txtAGAccel.Name = "txtAGAccel";
            this.txtAGAccel.ReadOnly = true;
            this.txtAGAccel.Size = new Size(87, 20);
            this.txtAGAccel.TabIndex = 9;
            this.txtAGAccel.TextAlign = HorizontalAlignment.Right;
            //
            // lblAccel
            //
            this.lblAccel.Location = new Point(224, 52);
            this.lblAccel.Name = "lblAccel";
            this.lblAccel.Size = new Size(44, 13);
            this.lblAccel.TabIndex = 0;
            this.lblAccel.Text = "Accel.";
            this.lblAccel.TextAlign = ContentAlignment.TopRight;
            //
            // btnCheckpoint
            //
            setupSensorButton(this.btnCheckpoint);
            this.btnCheckpoint.Location = new Point(230, 17);
            this.btnCheckpoint.Name = "btnCheckpoint";
            this.btnCheckpoint.Size = new Size(124, 24);
            this.btnCheckpoint.TabIndex = 3;
            this.btnCheckpoint.Text = "CHECKPOINT";
            this.btnCheckpoint.Visible = false;
            //
            // btnAGPanic
            //
            setupSensorButton(this.btnAGPanic);
            this.btnAGPanic.Location = new Point(10, 16);
            this.btnAGPanic.Name = "btnAGPanic";
            this.btnAGPanic.Size = new Size(97, 24);
            this.btnAGPanic.TabIndex = 1;
            this.btnAGPanic.Text = "PANIC";
            //
            // btnAGManDown
            //
            setupSensorButton(this.btnAGManDown);
            this.btnAGManDown.Location = new Point(117, 16);
            this.btnAGManDown.Name = "btnAGManDown";
            this.btnAGManDown.Size = new Size(97, 24);
            this.btnAGManDown.TabIndex = 2;
            this.btnAGManDown.Text = "MANDOWN";
            //
            // ButtonsSensorsGroupBox
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.grpAGButtons);
            this.Name = "ButtonsSensorsGroupBox";
            this.Size = new Size(364, 78);
            this.grpAGButtons.ResumeLayout(false);
            this.grpAGButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
