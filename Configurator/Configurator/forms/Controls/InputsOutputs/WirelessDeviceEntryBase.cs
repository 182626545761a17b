/*
 * Base user control for one row showing a wireless device, meant to be subclassed. Derived rows
 * override the serial text, device class, device info, locale and control list; the base supplies
 * null, UNKNOWN, no-op methods and an empty array. GetSerialValue turns whatever serial text the
 * subclass returns into a 32-bit number.
 */
using Configurator.Common;
using Configurator.Devices.Wireless;
using System.Globalization;
using System.Windows.Forms;


namespace Configurator.Forms.Controls.InputsOutputs
{
    public class WirelessDeviceEntryBase : UserControl
    {
        private System.ComponentModel.IContainer components;

        public WirelessDeviceEntryBase()
        {
        }

        /// <summary>
        /// Only derived rows can change selection, because the setter is protected.
        /// </summary>
        public virtual bool IsSelected { get; protected set; }

        /// <summary>
        /// If specified, used to reflect movement of focus between rows of controls.
        /// </summary>
        public FocusChanger FocusChanger { get; set; }

        public uint GetSerialValue()
        {
            // The result comes from the TextSerial override; the base version yields null.
            return WirelessCommon.WirelessDevicePartialSerialStringToUint32(TextSerial);
        }


        public virtual string TextSerial
        {
            get { return null; }
        }

        public virtual WirelessDeviceClass Class
        {
            get { return WirelessDeviceClass.UNKNOWN; }
        }


        public virtual void SetDeviceInfo(IWirelessDeviceInfo deviceInfo)
        {
        }

        public virtual void SetLocale(CultureInfo cul)
        {
        }

        public virtual Control[] GetControls()
        {
            // An empty array rather than null lets callers loop over the result without checking.
            return new Control[0];
        }

        #region WinForms Do NOT touch

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // WiLessInputEntryUnknown
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "WiLessInputEntryUnknown";
            Size = new System.Drawing.Size(247, 27);
            ResumeLayout(false);
        }

        #endregion
    }
}
