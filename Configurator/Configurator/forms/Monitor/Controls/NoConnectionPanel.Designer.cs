namespace Configurator.Forms.Monitor.Controls
{
    partial class NoConnectionPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlNoConnectionToDevice = new System.Windows.Forms.Panel();
            this.lblNoConnectionToDevice = new System.Windows.Forms.Label();
            this.pnlNoConnectionToDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNoConnectionToDevice
            // 
            this.pnlNoConnectionToDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNoConnectionToDevice.Controls.Add(this.lblNoConnectionToDevice);
            this.pnlNoConnectionToDevice.Location = new System.Drawing.Point(0, 0);
            this.pnlNoConnectionToDevice.Name = "pnlNoConnectionToDevice";
            this.pnlNoConnectionToDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoConnectionToDevice.Size = new System.Drawing.Size(383, 66);
            this.pnlNoConnectionToDevice.TabIndex = 3;
            this.pnlNoConnectionToDevice.Visible = true;
            // 
            // lblNoConnectionToDevice
            // 
            this.lblNoConnectionToDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoConnectionToDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNoConnectionToDevice.Location = new System.Drawing.Point(0, 0);
            this.lblNoConnectionToDevice.Name = "lblNoConnectionToDevice";
            this.lblNoConnectionToDevice.Size = new System.Drawing.Size(381, 64);
            this.lblNoConnectionToDevice.TabIndex = 0;
            this.lblNoConnectionToDevice.ForeColor = System.Drawing.Color.Red;
            this.lblNoConnectionToDevice.Text = "Brak danych z urządzenia!";
            this.lblNoConnectionToDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NoConnectionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlNoConnectionToDevice);
            this.Name = "NoConnectionPanel";
            this.Size = new System.Drawing.Size(383, 66);
            this.pnlNoConnectionToDevice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.Visible = true;

        }

        #endregion

        private System.Windows.Forms.Panel pnlNoConnectionToDevice;
        private System.Windows.Forms.Label lblNoConnectionToDevice;
    }
}
