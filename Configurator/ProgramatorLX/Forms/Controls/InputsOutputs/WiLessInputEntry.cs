/*
 * Wireless input rows share a base whose virtual members do nothing or return null.
 * WiLessInputEntryUnknown overrides the serial members to show a read-only hex serial beside a
 * fixed "???" type label. GetSerialValue works only through a subclass whose TextSerial returns
 * hex text.
 */
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Devices.Wireless;
using IWiLessDeviceInfo = Configurator.Devices.Wireless.IWirelessDeviceInfo;
using System.Drawing;
using System.Windows.Forms;
using ProgramatorLX.Devices;
using Memory;
using ProgramatorLX.Devices.Wireless;

namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    public class WiLessInputEntryBase : UserControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Parses TextSerial as hex, so "FF" gives 255. uint.Parse throws on empty or non-hex text,
        /// and on the base class's null.
        /// </summary>
        public uint GetSerialValue()
        {
            return uint.Parse(TextSerial, System.Globalization.NumberStyles.HexNumber);
        }

        public virtual bool IsSelected { get; set; }

        /// <summary>
        /// The base returns null. Subclasses return their serial box text.
        /// </summary>
        public virtual string TextSerial { get { return null; } }

        public virtual void SetDeviceSerial(string serial)
        {
            return;
        }

        public virtual void SetDeviceSerial(IWiLessDeviceInfo device)
        {
            return;
        }

        public virtual void SetLocale(System.Globalization.CultureInfo cul)
        {
            return;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WiLessInputEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WiLessInputEntryUnknown";
            this.Size = new System.Drawing.Size(247, 27);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Shows only the serial. It does not override SetLocale, so locale changes do nothing here.
    /// </summary>
    public class WiLessInputEntryUnknown : WiLessInputEntryBase
    {
        public WiLessInputEntryUnknown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This override has its own backing field, separate from the base auto-property.
        /// </summary>
        public override bool IsSelected { get; set; }

        public override string TextSerial { get { return textSerial.Text; } }

        public override void SetDeviceSerial(IWiLessDeviceInfo device)
        {
            // Uppercase hex with no leading zeros. MaxLength limits only typed input, and a uint
            // never needs more than 8 hex digits.
            textSerial.Text = device.Sn.ToString("X");
        }

        public override void SetDeviceSerial(string serial)
        {
            textSerial.Text = serial;
        }

        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.textSerial = new System.Windows.Forms.TextBox();
            this.labelDetectorType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textSerial
            // 
            this.textSerial.Location = new System.Drawing.Point(87, 3);
            this.textSerial.MaxLength = 8;
            this.textSerial.Name = "textSerial";
            this.textSerial.ReadOnly = true;
            this.textSerial.Size = new System.Drawing.Size(76, 20);
            this.textSerial.TabIndex = 1;
            // 
            // labelDetectorType
            // 
            this.labelDetectorType.AutoSize = true;
            this.labelDetectorType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDetectorType.Location = new System.Drawing.Point(169, 6);
            this.labelDetectorType.Name = "labelDetectorType";
            this.labelDetectorType.Size = new System.Drawing.Size(25, 13);
            this.labelDetectorType.TabIndex = 0;
            this.labelDetectorType.Text = "???";
            // 
            // WiLessInputEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelDetectorType);
            this.Controls.Add(this.textSerial);
            this.Name = "WiLessInputEntryUnknown";
            this.Size = new System.Drawing.Size(247, 27);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textSerial;
        private System.Windows.Forms.Label labelDetectorType;
    }
}
