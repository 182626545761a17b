/*
 * Shows the GPRS key settings of one ActiveTrackBP and moves them through one model. Init fills
 * the model with defaults, and LoadData fills it from a device. Both then call GetModelData, which
 * copies the model into the check box and text box. SaveData goes the other way, from the box to
 * the model to the device. ValidateConfig is expected to run before SaveData, since SaveData
 * itself checks nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Configurator.Forms;
using Configurator.Model.ActiveTrackBP;
using Configurator.Resources;
using static Configurator.Functions;

namespace Configurator.Tabs.ActiveTrackBP
{
    /// <summary>
    /// Transmission page of the ActiveTrackBP: the GPRS encryption key (empty = the default key),
    /// moved between its box and ActiveTrackBPTransmissionModel as LX20BTransmissionTab does.
    /// </summary>
    public class ActiveTrackBPTransmissionTab : ConfigurationSection
    {
        /// <summary>
        /// The same model instance is reused by Init, LoadData and SaveData.
        /// </summary>
        private readonly ActiveTrackBPTransmissionModel model = new ActiveTrackBPTransmissionModel();

        private Label lbl_GPRS;
        private CheckBox cb_GprsUseDefault;
        private TextBox text_GprsKey;
        private Label lb_GprsCharsLeft;

        public ActiveTrackBPTransmissionTab()
        {
            lbl_GPRS = new Label { Name = "lbl_GPRS", Location = new Point(12, 15), AutoSize = true };
            cb_GprsUseDefault = new CheckBox { Name = "cb_GprsUseDefault", Location = new Point(12, 40), AutoSize = true };
            // MaxLength stops typing and pasting at 63 characters, the one length ValidateConfig
            // accepts for a custom key.
            text_GprsKey = new TextBox { Name = "text_GprsKey", Location = new Point(12, 65), Width = 450, MaxLength = 63 };
            lb_GprsCharsLeft = new Label { Name = "lb_GprsCharsLeft", Location = new Point(470, 68), AutoSize = true };
            // Both handlers pass the three fields by ref to the same helper, so it sees the
            // current check box, label and text box together.
            cb_GprsUseDefault.CheckedChanged += (s, e) => CheckCryptoKeyCharsLeft(ref cb_GprsUseDefault, ref lb_GprsCharsLeft, ref text_GprsKey);
            text_GprsKey.TextChanged += (s, e) => CheckCryptoKeyCharsLeft(ref cb_GprsUseDefault, ref lb_GprsCharsLeft, ref text_GprsKey);
            Controls.AddRange(new Control[] { lbl_GPRS, cb_GprsUseDefault, text_GprsKey, lb_GprsCharsLeft });
            Size = new Size(626, 425);
        }

        public override void Init(bool setInstallerMode = false, Memory.Device defaultDevice = null)
        {
            // Both arguments are ignored; the defaults come from the model alone.
            model.InitModel();
            GetModelData();
        }

        private void GetModelData()
        {
            cb_GprsUseDefault.Checked = model.GprsIsDefaultKey;
            text_GprsKey.Text = model.GprsKey;
            // Setting Checked or Text raises the handlers only when the value actually changes, so
            // this call refreshes the label even when both values are unchanged.
            CheckCryptoKeyCharsLeft(ref cb_GprsUseDefault, ref lb_GprsCharsLeft, ref text_GprsKey);
        }

        public override void SetLocale()
        {
            lbl_GPRS.Text = LocalResource.lblSecureKeyGPRS;
        }

        public override void LoadData(Memory.Device device)
        {
            model.LoadDeviceData(device);
            GetModelData();
        }

        /// <summary>
        /// A custom key must be exactly 63 characters (the box's MaxLength); an empty one is the
        /// default key.
        /// </summary>
        public override Control ValidateConfig()
        {
            // The trimmed length is tested. A key of 62 characters plus a space gives 62 and
            // fails. A key of only spaces gives 0 and passes as the default key. With the check
            // box set, no length is checked at all.
            var length = text_GprsKey.Text.Trim().Length;
            if (!cb_GprsUseDefault.Checked && length > 0 && length != 63)
            {
                ShowInfoMessage(LocalResource.ValidateKey, LocalResource.Save);
                return text_GprsKey;
            }
            return null;
        }

        public override void SaveData(Memory.Device device)
        {
            // The untrimmed text is stored, and only the box text reaches the model; the check box
            // state is not passed.
            model.GprsKey = text_GprsKey.Text;
            model.SaveDeviceData(device);
        }
    }
}
