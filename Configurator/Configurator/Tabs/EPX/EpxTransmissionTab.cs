/*
 * Edits two AES key strings, one for TCP and one for SMS, each with a use-default checkbox and a
 * remaining-characters counter, and moves them between the controls and an EpxTransmissionModel.
 * Init and LoadData fill the model first and then copy it into the controls. SaveData copies the
 * key texts into the model before the model writes them to the device. SetInstallerViewMode shows
 * or hides an overlay covering the whole tab.
 */
using System;
using System.ComponentModel;




using System.Windows.Forms;
using Configurator.Forms;
using Configurator.Forms.Helpers;
using Configurator.Forms.Panels;
using Configurator.Helper;
using Configurator.Licence;
using Configurator.Localization;
using Configurator.Model;
using Configurator.Model.AG;
using Configurator.Model.EPX;
using Configurator.Resources;
using Configurator.Util;
using Memory;
using Configurator.Forms.Controls;
using System.Globalization;
using System.Drawing;
using Configurator.Forms.Panels.Controls;

namespace Configurator.Tabs.EPX
{
    public class EpxTransmissionTab : UserControl, IControl, ILocalizableControl
    {
        private IContainer components;
        private Label lb_TcpCharsLeft;
        private CheckBox cb_TcpUseDefault;
        private GroupBox gb_Transmission;
        private Label lb_SmsCharsLeft;
        private CheckBox cb_SmsUseDefault;
        private TextBox text_SmsKey;
        private TextBox text_TcpKey;

        /// <summary>
        /// One model for the life of the tab; Init, LoadData and SaveData all go through it, so its
        /// state carries across those calls.
        /// </summary>
        private EpxTransmissionModel model = new EpxTransmissionModel();
        private CustomGroupBoxEx cgb_Tcp;
        private CustomGroupBoxEx cgb_Sms;
        private DoesNotHaveAccess doesNotHaveAccess;
      
        public EpxTransmissionTab()
        {
            InitializeComponent();
        }

        public void Init(bool setInstallerMode = false, Device defaultDevice = null)
        {
            model.InitModel();
            GetModelData();
        }

        public void SetGrade3(bool grade3On)
        {
        }

        public void SetInstallerViewMode(bool desiredInstallerViewMode)
        {
            // The overlay is the tab's full size; BringToFront is needed because gb_Transmission,
            // added first, sits above it in the z-order.
            doesNotHaveAccess.Visible = desiredInstallerViewMode;
            doesNotHaveAccess.BringToFront();
        }

        private void GetModelData()
        {
            // Checkboxes are set before the texts because their CheckedChanged handlers clear the
            // key box; reversing the order could wipe the keys just loaded.
            cb_TcpUseDefault.Checked = model.TcpDefault;
            cb_SmsUseDefault.Checked = model.SmsDefault;

            text_TcpKey.Text = model.TcpKey;
            text_SmsKey.Text = model.SmsKey;
        }

        private void SetModelData()
        {
            model.TcpKey = text_TcpKey.Text;
            model.SmsKey = text_SmsKey.Text;
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);

            var cultureElements = CultureInfo.CurrentCulture;
            var resources = new OtherDefaultCultureComponentResourceManager(GetType());

            SuspendLayout();

            resources.ApplyResources(this, "$this", cultureElements);

            foreach (var c in Controls)
            {
                // ApplyResources does not descend into children, so the controls of each nested
                // container are walked in their own loop below.
                resources.ApplyResources((Control)c, ((Control)c).Name, cultureElements);
            }

            foreach (var c in gb_Transmission.Controls)
            {
                resources.ApplyResources((Control)c, ((Control)c).Name, cultureElements);
            }

            foreach (var c in cgb_Tcp.Controls)
            {
                resources.ApplyResources((Control)c, ((Control)c).Name, cultureElements);
            }

            foreach (var c in cgb_Sms.Controls)
            {
                resources.ApplyResources((Control)c, ((Control)c).Name, cultureElements);
            }

            ResumeLayout();
        }

        public void LoadData(Device device)
        {
            model.LoadDeviceData(device);

            GetModelData();
        }

        public void SaveData(Device device)
        {
            SetModelData();

            model.SaveDeviceData(device);
        }

        private void text_SmsKey_TextChanged(object sender, EventArgs e)
        {
            // Example: with MaxLength 63 and 10 characters typed, the label shows 53.
            lb_SmsCharsLeft.Text = (text_SmsKey.MaxLength - text_SmsKey.TextLength).ToString();
        }

        private void cb_SmsUseDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the option either way clears the key; that raises TextChanged, which sets
            // the counter back to 63.
            text_SmsKey.Enabled = !cb_SmsUseDefault.Checked;
            text_SmsKey.Text = "";
        }

        private void cb_TcpUseDefault_CheckedChanged(object sender, EventArgs e)
        {
            text_TcpKey.Enabled = !cb_TcpUseDefault.Checked;
            text_TcpKey.Text = "";
        }

        private void text_TcpKey_TextChanged(object sender, EventArgs e)
        {
            lb_TcpCharsLeft.Text = (text_TcpKey.MaxLength - text_TcpKey.TextLength).ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gb_Transmission = new System.Windows.Forms.GroupBox();
            this.cgb_Tcp = new Configurator.Forms.Controls.CustomGroupBoxEx();
            this.cb_TcpUseDefault = new System.Windows.Forms.CheckBox();
            this.text_TcpKey = new System.Windows.Forms.TextBox();
            this.lb_TcpCharsLeft = new System.Windows.Forms.Label();
            this.cgb_Sms = new Configurator.Forms.Controls.CustomGroupBoxEx();
            this.lb_SmsCharsLeft = new System.Windows.Forms.Label();
            this.cb_SmsUseDefault = new System.Windows.Forms.CheckBox();
            this.text_SmsKey = new System.Windows.Forms.TextBox();
            this.doesNotHaveAccess = new Configurator.Forms.Controls.DoesNotHaveAccess();
            this.gb_Transmission.SuspendLayout();
            this.cgb_Tcp.SuspendLayout();
            this.cgb_Sms.SuspendLayout();
            this.SuspendLayout();

            this.gb_Transmission.Controls.Add(this.cgb_Tcp);
            this.gb_Transmission.Controls.Add(this.cgb_Sms);
            this.gb_Transmission.ForeColor = System.Drawing.Color.Black;
            this.gb_Transmission.Location = new System.Drawing.Point(29, 13);
            this.gb_Transmission.Name = "gb_Transmission";
            this.gb_Transmission.Size = new System.Drawing.Size(554, 180);
            this.gb_Transmission.TabIndex = 1;
            this.gb_Transmission.TabStop = false;
            this.gb_Transmission.Text = "Transmission";

            this.cgb_Tcp.ActualBackColor = System.Drawing.Color.Transparent;
            this.cgb_Tcp.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Tcp.BorderColor = System.Drawing.Color.LimeGreen;
            this.cgb_Tcp.BorderWidth = 1F;
            this.cgb_Tcp.Controls.Add(this.cb_TcpUseDefault);
            this.cgb_Tcp.Controls.Add(this.text_TcpKey);
            this.cgb_Tcp.Controls.Add(this.lb_TcpCharsLeft);
            this.cgb_Tcp.Location = new System.Drawing.Point(18, 19);
            this.cgb_Tcp.Name = "cgb_Tcp";
            this.cgb_Tcp.Size = new System.Drawing.Size(514, 72);
            this.cgb_Tcp.TabIndex = 2;
            this.cgb_Tcp.TabStop = false;
            this.cgb_Tcp.Text = "AES encryption key for TCP data";
            this.cb_TcpUseDefault.AutoSize = true;
            this.cb_TcpUseDefault.Location = new System.Drawing.Point(332, 19);
            this.cb_TcpUseDefault.Name = "cb_TcpUseDefault";
            this.cb_TcpUseDefault.Size = new System.Drawing.Size(78, 17);
            this.cb_TcpUseDefault.TabIndex = 1;
            this.cb_TcpUseDefault.Text = "use default";
            this.cb_TcpUseDefault.UseVisualStyleBackColor = true;
            this.cb_TcpUseDefault.CheckedChanged += new System.EventHandler(this.cb_TcpUseDefault_CheckedChanged);
            this.text_TcpKey.BackColor = System.Drawing.SystemColors.Window;
            this.text_TcpKey.Location = new System.Drawing.Point(9, 42);
            this.text_TcpKey.MaxLength = 63;
            this.text_TcpKey.Name = "text_TcpKey";
            this.text_TcpKey.Size = new System.Drawing.Size(440, 20);
            this.text_TcpKey.TabIndex = 2;
            this.text_TcpKey.TextChanged += new System.EventHandler(this.text_TcpKey_TextChanged);
            this.lb_TcpCharsLeft.BackColor = System.Drawing.Color.Silver;
            this.lb_TcpCharsLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_TcpCharsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lb_TcpCharsLeft.Location = new System.Drawing.Point(450, 42);
            this.lb_TcpCharsLeft.Name = "lb_TcpCharsLeft";
            this.lb_TcpCharsLeft.Size = new System.Drawing.Size(56, 20);
            this.lb_TcpCharsLeft.TabIndex = 3;
            this.lb_TcpCharsLeft.Text = "63";
            this.lb_TcpCharsLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.cgb_Sms.ActualBackColor = System.Drawing.Color.Transparent;
            this.cgb_Sms.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Sms.BorderColor = System.Drawing.Color.Violet;
            this.cgb_Sms.BorderWidth = 1F;
            this.cgb_Sms.Controls.Add(this.lb_SmsCharsLeft);
            this.cgb_Sms.Controls.Add(this.cb_SmsUseDefault);
            this.cgb_Sms.Controls.Add(this.text_SmsKey);
            this.cgb_Sms.Location = new System.Drawing.Point(18, 96);
            this.cgb_Sms.Name = "cgb_Sms";
            this.cgb_Sms.Size = new System.Drawing.Size(514, 76);
            this.cgb_Sms.TabIndex = 3;
            this.cgb_Sms.TabStop = false;
            this.cgb_Sms.Text = "AES encryption key for SMS";
            this.lb_SmsCharsLeft.BackColor = System.Drawing.Color.Silver;
            this.lb_SmsCharsLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_SmsCharsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lb_SmsCharsLeft.Location = new System.Drawing.Point(450, 43);
            this.lb_SmsCharsLeft.Name = "lb_SmsCharsLeft";
            this.lb_SmsCharsLeft.Size = new System.Drawing.Size(56, 20);
            this.lb_SmsCharsLeft.TabIndex = 3;
            this.lb_SmsCharsLeft.Text = "63";
            this.lb_SmsCharsLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_SmsUseDefault.AutoSize = true;
            this.cb_SmsUseDefault.Location = new System.Drawing.Point(332, 19);
            this.cb_SmsUseDefault.Name = "cb_SmsUseDefault";
            this.cb_SmsUseDefault.Size = new System.Drawing.Size(78, 17);
            this.cb_SmsUseDefault.TabIndex = 1;
            this.cb_SmsUseDefault.Text = "use default";
            this.cb_SmsUseDefault.UseVisualStyleBackColor = true;
            this.cb_SmsUseDefault.CheckedChanged += new System.EventHandler(this.cb_SmsUseDefault_CheckedChanged);
            this.text_SmsKey.BackColor = System.Drawing.SystemColors.Window;
            this.text_SmsKey.Location = new System.Drawing.Point(9, 43);
            this.text_SmsKey.MaxLength = 63;
            this.text_SmsKey.Name = "text_SmsKey";
            this.text_SmsKey.Size = new System.Drawing.Size(440, 20);
            this.text_SmsKey.TabIndex = 2;
            this.text_SmsKey.TextChanged += new System.EventHandler(this.text_SmsKey_TextChanged);

            doesNotHaveAccess.Location = new System.Drawing.Point(0, 0);
            doesNotHaveAccess.Name = "doesNotHaveAccess";
            doesNotHaveAccess.Size = new System.Drawing.Size(626, 425);
            doesNotHaveAccess.TabIndex = 0;
            doesNotHaveAccess.Visible = false;


            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gb_Transmission);
            this.Controls.Add(doesNotHaveAccess);
            this.Name = "EpxTransmissionTab";
            this.Size = new System.Drawing.Size(626, 425);
            this.gb_Transmission.ResumeLayout(false);
            this.cgb_Tcp.ResumeLayout(false);
            this.cgb_Tcp.PerformLayout();
            this.cgb_Sms.ResumeLayout(false);
            this.cgb_Sms.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
