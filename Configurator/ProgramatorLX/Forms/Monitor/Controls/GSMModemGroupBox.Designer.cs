namespace ProgramatorLX.Forms.Monitor.Controls
{
    partial class GSMModemGroupBox
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpModem = new System.Windows.Forms.GroupBox();
            this.tlpGSMModem = new System.Windows.Forms.TableLayoutPanel();
            this.btnAGGSM = new System.Windows.Forms.Button();
            this.btnAGSRV = new System.Windows.Forms.Button();
            this.btnAGSMS = new System.Windows.Forms.Button();
            this.btnAGGPRS = new System.Windows.Forms.Button();
            this.btnAGVCALL = new System.Windows.Forms.Button();
            this.btnAGDCALL = new System.Windows.Forms.Button();
            this.grpModem.SuspendLayout();
            this.tlpGSMModem.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpModem
            // 
            this.grpModem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpModem.Controls.Add(this.tlpGSMModem);
            this.grpModem.Location = new System.Drawing.Point(0, 0);
            this.grpModem.Name = "grpModem";
            this.grpModem.Size = new System.Drawing.Size(299, 86);
            this.grpModem.TabIndex = 0;
            this.grpModem.TabStop = false;
            this.grpModem.Text = "Modem";
            // 
            // tlpGSMModem
            // 
            this.tlpGSMModem.ColumnCount = 3;
            this.tlpGSMModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpGSMModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpGSMModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpGSMModem.Controls.Add(this.btnAGGSM, 0, 0);
            this.tlpGSMModem.Controls.Add(this.btnAGSRV, 0, 1);
            this.tlpGSMModem.Controls.Add(this.btnAGSMS, 1, 1);
            this.tlpGSMModem.Controls.Add(this.btnAGGPRS, 1, 0);
            this.tlpGSMModem.Controls.Add(this.btnAGVCALL, 2, 1);
            this.tlpGSMModem.Controls.Add(this.btnAGDCALL, 2, 0);
            this.tlpGSMModem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGSMModem.Location = new System.Drawing.Point(3, 16);
            this.tlpGSMModem.Name = "tlpGSMModem";
            this.tlpGSMModem.RowCount = 2;
            this.tlpGSMModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpGSMModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpGSMModem.Size = new System.Drawing.Size(293, 67);
            this.tlpGSMModem.TabIndex = 3;
            // 
            // btnAGGSM
            // 
            this.btnAGGSM.BackColor = System.Drawing.Color.Red;
            this.btnAGGSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAGGSM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGGSM.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGGSM.ForeColor = System.Drawing.Color.White;
            this.btnAGGSM.Location = new System.Drawing.Point(3, 3);
            this.btnAGGSM.Name = "btnAGGSM";
            this.btnAGGSM.Size = new System.Drawing.Size(75, 27);
            this.btnAGGSM.TabIndex = 1;
            this.btnAGGSM.Text = "GSM";
            this.btnAGGSM.UseVisualStyleBackColor = false;
            // 
            // btnAGSRV
            // 
            this.btnAGSRV.BackColor = System.Drawing.Color.Red;
            this.btnAGSRV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAGSRV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGSRV.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGSRV.ForeColor = System.Drawing.Color.White;
            this.btnAGSRV.Location = new System.Drawing.Point(3, 36);
            this.btnAGSRV.Name = "btnAGSRV";
            this.btnAGSRV.Size = new System.Drawing.Size(75, 28);
            this.btnAGSRV.TabIndex = 4;
            this.btnAGSRV.Text = "SRV";
            this.btnAGSRV.UseVisualStyleBackColor = false;
            // 
            // btnAGSMS
            // 
            this.btnAGSMS.BackColor = System.Drawing.Color.Red;
            this.btnAGSMS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAGSMS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGSMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGSMS.ForeColor = System.Drawing.Color.White;
            this.btnAGSMS.Location = new System.Drawing.Point(84, 36);
            this.btnAGSMS.Name = "btnAGSMS";
            this.btnAGSMS.Size = new System.Drawing.Size(75, 28);
            this.btnAGSMS.TabIndex = 5;
            this.btnAGSMS.Text = "SMS";
            this.btnAGSMS.UseVisualStyleBackColor = false;
            // 
            // btnAGGPRS
            // 
            this.btnAGGPRS.BackColor = System.Drawing.Color.Red;
            this.btnAGGPRS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAGGPRS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGGPRS.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGGPRS.ForeColor = System.Drawing.Color.White;
            this.btnAGGPRS.Location = new System.Drawing.Point(84, 3);
            this.btnAGGPRS.Name = "btnAGGPRS";
            this.btnAGGPRS.Size = new System.Drawing.Size(75, 27);
            this.btnAGGPRS.TabIndex = 2;
            this.btnAGGPRS.Text = "GPRS";
            this.btnAGGPRS.UseVisualStyleBackColor = false;
            // 
            // btnAGVCALL
            // 
            this.btnAGVCALL.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAGVCALL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAGVCALL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGVCALL.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGVCALL.ForeColor = System.Drawing.Color.Black;
            this.btnAGVCALL.Location = new System.Drawing.Point(172, 36);
            this.btnAGVCALL.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.btnAGVCALL.Name = "btnAGVCALL";
            this.btnAGVCALL.Size = new System.Drawing.Size(118, 28);
            this.btnAGVCALL.TabIndex = 6;
            this.btnAGVCALL.Text = "VOICE CALL";
            this.btnAGVCALL.UseVisualStyleBackColor = false;
            // 
            // btnAGDCALL
            // 
            this.btnAGDCALL.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAGDCALL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAGDCALL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAGDCALL.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAGDCALL.ForeColor = System.Drawing.Color.Black;
            this.btnAGDCALL.Location = new System.Drawing.Point(172, 3);
            this.btnAGDCALL.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.btnAGDCALL.Name = "btnAGDCALL";
            this.btnAGDCALL.Size = new System.Drawing.Size(118, 27);
            this.btnAGDCALL.TabIndex = 3;
            this.btnAGDCALL.Text = "DATA CALL";
            this.btnAGDCALL.UseVisualStyleBackColor = false;
            // 
            // GSMModemGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpModem);
            this.Name = "GSMModemGroupBox";
            this.Size = new System.Drawing.Size(299, 86);
            this.grpModem.ResumeLayout(false);
            this.tlpGSMModem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpModem;
        public System.Windows.Forms.Button btnAGVCALL;
        public System.Windows.Forms.Button btnAGDCALL;
        public System.Windows.Forms.Button btnAGSMS;
        public System.Windows.Forms.Button btnAGGPRS;
        public System.Windows.Forms.Button btnAGSRV;
        public System.Windows.Forms.Button btnAGGSM;
        private System.Windows.Forms.TableLayoutPanel tlpGSMModem;
    }
}
