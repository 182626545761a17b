namespace Configurator.Forms.Monitor.Controls
{
    partial class ButtonsSensorsGroupBox
    {
        /// <summary>
        /// Kontener komponentów kontrolki.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Zwolnienie używanych zasobów.
        /// </summary>
        /// <param name="disposing">Czy zwalniać zasoby zarządzane.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.grpAGButtons = new System.Windows.Forms.GroupBox();
            this.txtAGRFID = new System.Windows.Forms.TextBox();
            this.lbRFID = new System.Windows.Forms.Label();
            this.btnAGCallMe = new System.Windows.Forms.Button();
            this.btnAGTamper = new System.Windows.Forms.Button();
            this.btnAGRFID = new System.Windows.Forms.Button();
            this.btnAGTilt = new System.Windows.Forms.Button();
            this.txtAGAccel = new System.Windows.Forms.TextBox();
            this.lblAccel = new System.Windows.Forms.Label();
            this.btnCheckpoint = new System.Windows.Forms.Button();
            this.btnAGPanic = new System.Windows.Forms.Button();
            this.btnAGManDown = new System.Windows.Forms.Button();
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
            this.grpAGButtons.Location = new System.Drawing.Point(0, 0);
            this.grpAGButtons.Name = "grpAGButtons";
            this.grpAGButtons.Size = new System.Drawing.Size(364, 78);
            this.grpAGButtons.TabIndex = 0;
            this.grpAGButtons.TabStop = false;
            this.grpAGButtons.Text = "Przyciski i czujniki";
            // 
            // txtAGRFID
            // 
            this.txtAGRFID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAGRFID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAGRFID.Location = new System.Drawing.Point(268, 18);
            this.txtAGRFID.Name = "txtAGRFID";
            this.txtAGRFID.ReadOnly = true;
            this.txtAGRFID.Size = new System.Drawing.Size(87, 20);
            this.txtAGRFID.TabIndex = 4;
            this.txtAGRFID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbRFID
            // 
            this.lbRFID.Location = new System.Drawing.Point(224, 22);
            this.lbRFID.Name = "lbRFID";
            this.lbRFID.Size = new System.Drawing.Size(44, 13);
            this.lbRFID.TabIndex = 0;
            this.lbRFID.Text = "RFID";
            this.lbRFID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnAGCallMe
            // 
            this.btnAGCallMe.BackColor = System.Drawing.Color.LawnGreen;
            this.btnAGCallMe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGCallMe.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGCallMe.ForeColor = System.Drawing.Color.Black;
            this.btnAGCallMe.Location = new System.Drawing.Point(63, 46);
            this.btnAGCallMe.Name = "btnAGCallMe";
            this.btnAGCallMe.Size = new System.Drawing.Size(44, 24);
            this.btnAGCallMe.TabIndex = 6;
            this.btnAGCallMe.Text = "CALL";
            this.btnAGCallMe.UseVisualStyleBackColor = false;
            // 
            // btnAGTamper
            // 
            this.btnAGTamper.BackColor = System.Drawing.Color.LawnGreen;
            this.btnAGTamper.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGTamper.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGTamper.ForeColor = System.Drawing.Color.Black;
            this.btnAGTamper.Location = new System.Drawing.Point(170, 46);
            this.btnAGTamper.Name = "btnAGTamper";
            this.btnAGTamper.Size = new System.Drawing.Size(44, 24);
            this.btnAGTamper.TabIndex = 8;
            this.btnAGTamper.Text = "TMP";
            this.btnAGTamper.UseVisualStyleBackColor = false;
            // 
            // btnAGRFID
            // 
            this.btnAGRFID.BackColor = System.Drawing.Color.LawnGreen;
            this.btnAGRFID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGRFID.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGRFID.ForeColor = System.Drawing.Color.Black;
            this.btnAGRFID.Location = new System.Drawing.Point(10, 46);
            this.btnAGRFID.Name = "btnAGRFID";
            this.btnAGRFID.Size = new System.Drawing.Size(44, 24);
            this.btnAGRFID.TabIndex = 5;
            this.btnAGRFID.Text = "RFID";
            this.btnAGRFID.UseVisualStyleBackColor = false;
            // 
            // btnAGTilt
            // 
            this.btnAGTilt.BackColor = System.Drawing.Color.LawnGreen;
            this.btnAGTilt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGTilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGTilt.ForeColor = System.Drawing.Color.Black;
            this.btnAGTilt.Location = new System.Drawing.Point(117, 46);
            this.btnAGTilt.Name = "btnAGTilt";
            this.btnAGTilt.Size = new System.Drawing.Size(44, 24);
            this.btnAGTilt.TabIndex = 7;
            this.btnAGTilt.Text = "TILT";
            this.btnAGTilt.UseVisualStyleBackColor = false;
            // 
            // txtAGAccel
            // 
            this.txtAGAccel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAGAccel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAGAccel.Location = new System.Drawing.Point(268, 48);
            this.txtAGAccel.Name = "txtAGAccel";
            this.txtAGAccel.ReadOnly = true;
            this.txtAGAccel.Size = new System.Drawing.Size(87, 20);
            this.txtAGAccel.TabIndex = 9;
            this.txtAGAccel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAccel
            // 
            this.lblAccel.Location = new System.Drawing.Point(224, 52);
            this.lblAccel.Name = "lblAccel";
            this.lblAccel.Size = new System.Drawing.Size(44, 13);
            this.lblAccel.TabIndex = 0;
            this.lblAccel.Text = "Accel.";
            this.lblAccel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnCheckpoint
            // 
            this.btnCheckpoint.BackColor = System.Drawing.Color.LawnGreen;
            this.btnCheckpoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCheckpoint.ForeColor = System.Drawing.Color.Black;
            this.btnCheckpoint.Location = new System.Drawing.Point(230, 17);
            this.btnCheckpoint.Name = "btnCheckpoint";
            this.btnCheckpoint.Size = new System.Drawing.Size(124, 24);
            this.btnCheckpoint.TabIndex = 3;
            this.btnCheckpoint.Text = "CHECKPOINT";
            this.btnCheckpoint.UseVisualStyleBackColor = false;
            this.btnCheckpoint.Visible = false;
            // 
            // btnAGPanic
            // 
            this.btnAGPanic.BackColor = System.Drawing.Color.LawnGreen;
            this.btnAGPanic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGPanic.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGPanic.ForeColor = System.Drawing.Color.Black;
            this.btnAGPanic.Location = new System.Drawing.Point(10, 16);
            this.btnAGPanic.Name = "btnAGPanic";
            this.btnAGPanic.Size = new System.Drawing.Size(97, 24);
            this.btnAGPanic.TabIndex = 1;
            this.btnAGPanic.Text = "PANIC";
            this.btnAGPanic.UseVisualStyleBackColor = false;
            // 
            // btnAGManDown
            // 
            this.btnAGManDown.BackColor = System.Drawing.Color.LawnGreen;
            this.btnAGManDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGManDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGManDown.ForeColor = System.Drawing.Color.Black;
            this.btnAGManDown.Location = new System.Drawing.Point(117, 16);
            this.btnAGManDown.Name = "btnAGManDown";
            this.btnAGManDown.Size = new System.Drawing.Size(97, 24);
            this.btnAGManDown.TabIndex = 2;
            this.btnAGManDown.Text = "MANDOWN";
            this.btnAGManDown.UseVisualStyleBackColor = false;
            // 
            // ButtonsSensorsGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpAGButtons);
            this.MaximumSize = new System.Drawing.Size(364, 78);
            this.MinimumSize = new System.Drawing.Size(364, 78);
            this.Name = "ButtonsSensorsGroupBox";
            this.Size = new System.Drawing.Size(364, 78);
            this.grpAGButtons.ResumeLayout(false);
            this.grpAGButtons.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox grpAGButtons;
        private System.Windows.Forms.Label lblAccel;
        public System.Windows.Forms.TextBox txtAGAccel;
        public System.Windows.Forms.Button btnAGTamper;
        public System.Windows.Forms.Button btnAGCallMe;
        public System.Windows.Forms.Button btnAGPanic;
        public System.Windows.Forms.Button btnAGRFID;
        public System.Windows.Forms.Button btnAGManDown;
        public System.Windows.Forms.Button btnAGTilt;
        public System.Windows.Forms.Button btnCheckpoint;
        public System.Windows.Forms.TextBox txtAGRFID;
        public System.Windows.Forms.Label lbRFID;
    }
}
