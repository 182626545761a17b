/*
 * Displays one wireless device of unknown class as a row. SetDeviceInfo writes the serial as
 * hexadecimal into a read-only box, and the base class's GetSerialValue parses TextSerial back
 * into a number. Unlike the base, this constructor builds the layout.
 */
using Configurator.Devices.Wireless;
using System.Windows.Forms;

namespace Configurator.Forms.Controls.InputsOutputs
{
    public class WirelessDeviceEntryUnknown : WirelessDeviceEntryBase
    {
        private System.ComponentModel.IContainer components;
        private TextBox textSerial;
        private Label labelDetectorType;

        public WirelessDeviceEntryUnknown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Redeclaring the auto-property gives this row its own backing storage, separate from the
        /// base's.
        /// </summary>
        public override bool IsSelected { get; protected set; }

        public override string TextSerial
        {
            // Returns the hexadecimal text set by SetDeviceInfo, which GetSerialValue parses back.
            get { return textSerial.Text; }
        }

        public override WirelessDeviceClass Class
        {
            get { return WirelessDeviceClass.UNKNOWN; }
        }

        public override void SetDeviceInfo(IWirelessDeviceInfo device)
        {
            // Serial is shown as uppercase hexadecimal without padding, e.g. 48879 becomes "BEEF".
            textSerial.Text = device.Sn.ToString("X");
        }

        #region WinForms Do NOT touch

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A MaxLength of 8 fits any 32-bit serial in hexadecimal, up to FFFFFFFF.
        /// </summary>
        private void InitializeComponent()
        {
            textSerial = new TextBox();
            labelDetectorType = new Label();
            SuspendLayout();
            // 
            // textSerial
            // 
            textSerial.Location = new System.Drawing.Point(87, 3);
            textSerial.MaxLength = 8;
            textSerial.Name = "textSerial";
            textSerial.ReadOnly = true;
            textSerial.Size = new System.Drawing.Size(76, 20);
            textSerial.TabIndex = 1;
            // 
            // labelDetectorType
            // 
            labelDetectorType.AutoSize = true;
            labelDetectorType.ImeMode = ImeMode.NoControl;
            labelDetectorType.Location = new System.Drawing.Point(169, 6);
            labelDetectorType.Name = "labelDetectorType";
            labelDetectorType.Size = new System.Drawing.Size(25, 13);
            labelDetectorType.TabIndex = 0;
            labelDetectorType.Text = "???";
            // 
            // WiLessInputEntryUnknown
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(labelDetectorType);
            Controls.Add(textSerial);
            Name = "WiLessInputEntryUnknown";
            Size = new System.Drawing.Size(247, 27);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
