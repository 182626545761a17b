/*
 * Edits three transmission keys, for Ethernet, GPRS and SMS, each paired with a "use default"
 * checkbox and a chars-left label, and moves them between these controls and an
 * EpxTransmissionModel. InitModule and LoadData fill the model first and then copy it into the
 * controls through GetModelData. SaveData copies the key texts back through SetModelData before
 * the model writes them to the device.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ProgramatorLX.Forms;
using ProgramatorLX.Forms.Controls;
using System.Globalization;
using ProgramatorLX.Model.EPX;

namespace ProgramatorLX.Tabs.EPX
{
    public partial class EpxTransmissionTab : UserControl, Model.IModule
    {
        private EpxTransmissionModel model = new EpxTransmissionModel();

        public EpxTransmissionTab()
        {
            InitializeComponent();
        }

        #region Implementation of IModule

        public void InitModule()
        {
            model.InitModel();
            GetModelData();
        }

        /// <summary>
        /// Checkboxes are set before the key texts. Changing Checked fires the CheckedChanged
        /// handlers, which clear the key box, so setting the text afterwards keeps the loaded key
        /// from being wiped.
        /// </summary>
        private void GetModelData()
        {
            cb_EthUseDefault.Checked  =  model.EthDefault;
            cb_GprsUseDefault.Checked = model.GprsDefault;
            cb_SmsUseDefault.Checked  =  model.SmsDefault;

            text_EthKey.Text         =  model.EthKey;
            text_GprsKey.Text        = model.GprsKey;
            text_SmsKey.Text         =  model.SmsKey;
        }

        /// <summary>
        /// Only the three key strings are copied back to the model; the default flags are not
        /// touched here.
        /// </summary>
        private void SetModelData()
        {
            model.EthKey  = text_EthKey.Text;
            model.GprsKey = text_GprsKey.Text;
            model.SmsKey  = text_SmsKey.Text;
        }

        /// <summary>
        /// ApplyResources does not recurse into child controls, so each container level (this tab,
        /// the outer group box and each of the three inner group boxes) is walked separately.
        /// Controls are looked up by their Name in the resources.
        /// </summary>
        public void SetLocale(System.Globalization.CultureInfo cul)
        {
            ComponentResourceManager resources = new ComponentResourceManager(this.GetType());

            this.SuspendLayout();

            resources.ApplyResources(this, "$this", cul);

            foreach (Control c in Controls)
            {
                resources.ApplyResources(c, c.Name, cul);
            }

            foreach (Control c in gb_Transmission.Controls)
            {
                resources.ApplyResources(c, c.Name, cul);
            }

            foreach (Control c in cgb_Eth.Controls)
            {
                resources.ApplyResources(c, c.Name, cul);
            }

            foreach (Control c in cgb_Gprs.Controls)
            {
                resources.ApplyResources(c, c.Name, cul);
            }

            foreach (Control c in cgb_Sms.Controls)
            {
                resources.ApplyResources(c, c.Name, cul);
            }

            this.ResumeLayout();
        }

        public void LoadData(Memory.Device device)
        {
            model.LoadDeviceData(device);
            GetModelData();
        }

        public void SaveData(Memory.Device device)
        {
            SetModelData();
            model.SaveDeviceData(device);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Remaining characters equal MaxLength minus the current length; for example, MaxLength 16
        /// with 10 typed characters shows "6".
        /// </summary>
        private void text_EthKey_TextChanged(object sender, EventArgs e)
        {
            lb_EthCharsLeft.Text = (text_EthKey.MaxLength - text_EthKey.TextLength).ToString();
        }

        private void text_GprsKey_TextChanged(object sender, EventArgs e)
        {
            lb_GprsCharsLeft.Text = (text_GprsKey.MaxLength - text_GprsKey.TextLength).ToString();
        }

        private void text_SmsKey_TextChanged(object sender, EventArgs e)
        {
            lb_SmsCharsLeft.Text = (text_SmsKey.MaxLength - text_SmsKey.TextLength).ToString();
        }

        /// <summary>
        /// Ticking the box disables the key field, and any toggle clears it. Clearing fires
        /// TextChanged, which resets the label to the full MaxLength.
        /// </summary>
        private void cb_EthUseDefault_CheckedChanged(object sender, EventArgs e)
        {
            text_EthKey.Enabled = !cb_EthUseDefault.Checked;
            text_EthKey.Text    = "";
        }

        private void cb_GprsUseDefault_CheckedChanged(object sender, EventArgs e)
        {
            text_GprsKey.Enabled = !cb_GprsUseDefault.Checked;
            text_GprsKey.Text    = "";
        }

        private void cb_SmsUseDefault_CheckedChanged(object sender, EventArgs e)
        {
            text_SmsKey.Enabled = !cb_SmsUseDefault.Checked;
            text_SmsKey.Text    = "";
        }
        #endregion
    }
}
