/*
 * A monitor panel with read-only boxes for device time, firmware/hardware, and type/serial number,
 * laid out in a right-to-left flow panel. WithTime hides the time row by toggling its panel's
 * visibility. SetLocale re-applies translated texts through LocalizationManager.
 */
using System.Windows.Forms;

using Configurator.Localization;

namespace Configurator.Forms.Monitor.Controls {
    public class DeviceDescriptionGroupBox : UserControl, ILocalizableControl {

        public string deviceName;

        private bool withTime;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpDeviceDescription;
        public TextBox txtDeviceTypeAndSN;
        public TextBox txtFirmwareHardware;
        public TextBox txtDeviceTime;
        private Label lblTime;
        private Label lblFirmwareHardware;
        private Label lblDeviceTypeAndSN;
        private FlowLayoutPanel flpDeviceDescription;
        private Panel pTime;
        private Panel pTypeAndSN;
        private Panel pFirmwareHardware;

        public bool WithTime {
            get { return withTime; }
            // The chained assignment keeps the flag and the time row's visibility in step. The
            // constructor sets only the field, relying on pTime being visible from the designer.
            set { pTime.Visible = withTime = value; }
        }

        public DeviceDescriptionGroupBox() {
            InitializeComponent();
            withTime = true;
            deviceName = "";
        }

        public void SetLocale() {
            LocalizationManager.SetLocale(this, null);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.grpDeviceDescription = new System.Windows.Forms.GroupBox();
            this.flpDeviceDescription = new System.Windows.Forms.FlowLayoutPanel();
            this.pTime = new System.Windows.Forms.Panel();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtDeviceTime = new System.Windows.Forms.TextBox();
            this.pFirmwareHardware = new System.Windows.Forms.Panel();
            this.txtFirmwareHardware = new System.Windows.Forms.TextBox();
            this.lblFirmwareHardware = new System.Windows.Forms.Label();
            this.pTypeAndSN = new System.Windows.Forms.Panel();
            this.txtDeviceTypeAndSN = new System.Windows.Forms.TextBox();
            this.lblDeviceTypeAndSN = new System.Windows.Forms.Label();
            this.grpDeviceDescription.SuspendLayout();
            this.flpDeviceDescription.SuspendLayout();
            this.pTime.SuspendLayout();
            this.pFirmwareHardware.SuspendLayout();
            this.pTypeAndSN.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeviceDescription
            // 
            this.grpDeviceDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeviceDescription.Controls.Add(this.flpDeviceDescription);
            this.grpDeviceDescription.Location = new System.Drawing.Point(0, 0);
            this.grpDeviceDescription.Name = "grpDeviceDescription";
            this.grpDeviceDescription.Size = new System.Drawing.Size(252, 98);
            this.grpDeviceDescription.TabIndex = 0;
            this.grpDeviceDescription.TabStop = false;
            this.grpDeviceDescription.Text = "Opis urządzenia";
            // 
            // flpDeviceDescription
            // 
            this.flpDeviceDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpDeviceDescription.Controls.Add(this.pTime);
            this.flpDeviceDescription.Controls.Add(this.pFirmwareHardware);
            this.flpDeviceDescription.Controls.Add(this.pTypeAndSN);
            this.flpDeviceDescription.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpDeviceDescription.Location = new System.Drawing.Point(3, 16);
            this.flpDeviceDescription.Name = "flpDeviceDescription";
            this.flpDeviceDescription.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.flpDeviceDescription.Size = new System.Drawing.Size(249, 82);
            this.flpDeviceDescription.TabIndex = 0;
            // 
            // pTime
            // 
            this.pTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pTime.Controls.Add(this.lblTime);
            this.pTime.Controls.Add(this.txtDeviceTime);
            this.pTime.Location = new System.Drawing.Point(75, 3);
            this.pTime.Name = "pTime";
            this.pTime.Size = new System.Drawing.Size(166, 20);
            this.pTime.TabIndex = 2;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTime.Location = new System.Drawing.Point(-5, 3);
            this.lblTime.Margin = new System.Windows.Forms.Padding(1);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(41, 13);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "Czas";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeviceTime
            // 
            this.txtDeviceTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtDeviceTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeviceTime.Location = new System.Drawing.Point(41, 0);
            this.txtDeviceTime.Margin = new System.Windows.Forms.Padding(1);
            this.txtDeviceTime.Name = "txtDeviceTime";
            this.txtDeviceTime.ReadOnly = true;
            this.txtDeviceTime.Size = new System.Drawing.Size(125, 20);
            this.txtDeviceTime.TabIndex = 2;
            this.txtDeviceTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pFirmwareHardware
            // 
            this.pFirmwareHardware.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pFirmwareHardware.Controls.Add(this.txtFirmwareHardware);
            this.pFirmwareHardware.Controls.Add(this.lblFirmwareHardware);
            this.pFirmwareHardware.Location = new System.Drawing.Point(10, 29);
            this.pFirmwareHardware.Name = "pFirmwareHardware";
            this.pFirmwareHardware.Size = new System.Drawing.Size(231, 20);
            this.pFirmwareHardware.TabIndex = 4;
            // 
            // txtFirmwareHardware
            // 
            this.txtFirmwareHardware.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtFirmwareHardware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFirmwareHardware.Location = new System.Drawing.Point(106, 0);
            this.txtFirmwareHardware.Margin = new System.Windows.Forms.Padding(1);
            this.txtFirmwareHardware.Name = "txtFirmwareHardware";
            this.txtFirmwareHardware.ReadOnly = true;
            this.txtFirmwareHardware.Size = new System.Drawing.Size(125, 20);
            this.txtFirmwareHardware.TabIndex = 3;
            this.txtFirmwareHardware.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFirmwareHardware
            // 
            this.lblFirmwareHardware.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFirmwareHardware.Location = new System.Drawing.Point(-5, 3);
            this.lblFirmwareHardware.Margin = new System.Windows.Forms.Padding(1);
            this.lblFirmwareHardware.Name = "lblFirmwareHardware";
            this.lblFirmwareHardware.Size = new System.Drawing.Size(106, 13);
            this.lblFirmwareHardware.TabIndex = 0;
            this.lblFirmwareHardware.Text = "Firmware/Hardware";
            this.lblFirmwareHardware.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pTypeAndSN
            // 
            this.pTypeAndSN.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pTypeAndSN.Controls.Add(this.txtDeviceTypeAndSN);
            this.pTypeAndSN.Controls.Add(this.lblDeviceTypeAndSN);
            this.pTypeAndSN.Location = new System.Drawing.Point(64, 55);
            this.pTypeAndSN.Name = "pTypeAndSN";
            this.pTypeAndSN.Size = new System.Drawing.Size(177, 20);
            this.pTypeAndSN.TabIndex = 3;
            // 
            // txtDeviceTypeAndSN
            // 
            this.txtDeviceTypeAndSN.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtDeviceTypeAndSN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeviceTypeAndSN.Location = new System.Drawing.Point(52, 0);
            this.txtDeviceTypeAndSN.Margin = new System.Windows.Forms.Padding(1);
            this.txtDeviceTypeAndSN.Name = "txtDeviceTypeAndSN";
            this.txtDeviceTypeAndSN.ReadOnly = true;
            this.txtDeviceTypeAndSN.Size = new System.Drawing.Size(125, 20);
            this.txtDeviceTypeAndSN.TabIndex = 1;
            this.txtDeviceTypeAndSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDeviceTypeAndSN
            // 
            this.lblDeviceTypeAndSN.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeviceTypeAndSN.Location = new System.Drawing.Point(-5, 3);
            this.lblDeviceTypeAndSN.Margin = new System.Windows.Forms.Padding(1);
            this.lblDeviceTypeAndSN.Name = "lblDeviceTypeAndSN";
            this.lblDeviceTypeAndSN.Size = new System.Drawing.Size(52, 13);
            this.lblDeviceTypeAndSN.TabIndex = 0;
            this.lblDeviceTypeAndSN.Text = "Typ/SN";
            this.lblDeviceTypeAndSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DeviceDescriptionGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeviceDescription);
            this.Name = "DeviceDescriptionGroupBox";
            this.Size = new System.Drawing.Size(252, 98);
            this.grpDeviceDescription.ResumeLayout(false);
            this.flpDeviceDescription.ResumeLayout(false);
            this.pTime.ResumeLayout(false);
            this.pTime.PerformLayout();
            this.pFirmwareHardware.ResumeLayout(false);
            this.pFirmwareHardware.PerformLayout();
            this.pTypeAndSN.ResumeLayout(false);
            this.pTypeAndSN.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
