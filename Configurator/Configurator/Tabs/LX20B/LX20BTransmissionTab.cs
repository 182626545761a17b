/*
 * Holds a settings tab where the user edits the AES keys for the GPRS, SMS and SIM 2 channels. The
 * tab copies these values between an LX20BTransmissionModel and its controls. LoadData and Init
 * fill the controls from the model, and SaveData writes the key texts back before the model saves
 * to the device. Each channel's checkbox, counter label and key box go to one shared helper
 * whenever the checkbox or the text changes. A shared counter stops the text handlers from running
 * while a checkbox handler is active.
 */
using System;
using System.Windows.Forms;

using Configurator.Localization;
using Configurator.Model.LX20B;
using Configurator.Forms;
using Configurator.Resources;
using Memory;

using static Configurator.Functions;

namespace Configurator.Tabs.LX20B {
	/// <summary>
	/// Tab for the AES keys used on GPRS, SMS and the hidden SIM 2 channel.
	/// </summary>
	public class LX20BTransmissionTab : Configurator.Forms.ConfigurationSection {
		#region Fields 

		/// <summary>
		/// A counter rather than a flag, so nested raises unwind in order. The key boxes'
		/// TextChanged handlers act only while it is zero.
		/// </summary>
		private int noEvents = 0;

		private System.ComponentModel.IContainer components;
		private Label lb_GprsCharsLeft;
		private Label lb_Gprs2CharsLeft;
		private CheckBox cb_GprsUseDefault;
		private GroupBox gb_Transmission;
		private Label lb_SmsCharsLeft;
		private CheckBox cb_SmsUseDefault;
		private CheckBox cb_Gprs2UseDefault;
		private TextBox text_SmsKey;
		private TextBox text_GprsKey;
		private TextBox text_Gprs2Key;
		private Forms.Controls.DoesNotHaveAccess doesNotHaveAccess;
		private Label lbl_SMS;
		private Label lbl_GPRS;
		private Label lbl_SIM2;

		/// <summary>
		/// The one model instance, kept for the tab's whole life. It is reset by Init and refilled
		/// by LoadData, and the controls always read from it and write to it.
		/// </summary>
		private LX20BTransmissionModel model = new LX20BTransmissionModel();

		#endregion Fields 

		#region Constructors (1) 

		public LX20BTransmissionTab() {
			InitializeComponent();
		}

		#endregion Constructors 

		#region Methods 

		/// <summary>
		/// Runs the helper once per channel after the load, so each channel's controls match the
		/// loaded values even if events were skipped.
		/// </summary>
		public override void Init(bool setInstallerMode = false, Device defaultDevice = null) {
			model.InitModel();
			GetModelData();
			// Reset the guard in case a checkbox handler fired by the model load left it raised,
			// so the key boxes react to typing again.
			noEvents = 0;
			CheckCryptoKeyCharsLeft(ref cb_Gprs2UseDefault, ref lb_Gprs2CharsLeft, ref text_Gprs2Key);
			CheckCryptoKeyCharsLeft(ref cb_GprsUseDefault, ref lb_GprsCharsLeft, ref text_GprsKey);
			CheckCryptoKeyCharsLeft(ref cb_SmsUseDefault, ref lb_SmsCharsLeft, ref text_SmsKey);
		}

		/// <summary>
		/// The no-access overlay is brought to the front and the group box disabled, so the keys
		/// can be seen but not edited.
		/// </summary>
		public void SetInstallerViewMode(bool desiredInstallerViewMode) {
			doesNotHaveAccess.Visible = desiredInstallerViewMode;
			if (desiredInstallerViewMode) {
				doesNotHaveAccess.BringToFront();
			}
			gb_Transmission.Enabled = !desiredInstallerViewMode;
		}

		/// <summary>
		/// The checkboxes are set before the texts. Setting Checked raises CheckedChanged and
		/// setting Text raises TextChanged, and both call the helper for that channel.
		/// </summary>
		private void GetModelData() {
			cb_Gprs2UseDefault.Checked = model.Gprs2Default;
			cb_GprsUseDefault.Checked = model.GprsDefault;
			cb_SmsUseDefault.Checked = model.SmsDefault;

			text_Gprs2Key.Text = model.Gprs2Key;
			text_GprsKey.Text = model.GprsKey;
			text_SmsKey.Text = model.SmsKey;
		}

		/// <summary>
		/// Only the key texts go back to the model. The use-default flags are read from the model
		/// but never written back from here.
		/// </summary>
		private void SetModelData() {
			model.Gprs2Key = text_Gprs2Key.Text;
			model.GprsKey = text_GprsKey.Text;
			model.SmsKey = text_SmsKey.Text;
		}

		public override void SetLocale() {
			LocalizationManager.SetLocale(this, null);

			var culture = System.Globalization.CultureInfo.CurrentCulture;
			// The resource manager is built from this tab's runtime type, so its resources are
			// looked up by the names given to each control.
			var resources = new Configurator.Resources.OtherDefaultCultureComponentResourceManager(this.GetType());

			SuspendLayout();

			// Resources are applied to this control, its direct children and the group box's
			// children only. Controls nested deeper keep their text.
			resources.ApplyResources(this, "$this", culture);
			foreach (Control control in Controls) {
				resources.ApplyResources(control, control.Name, culture);
			}
			foreach (Control control in this.gb_Transmission.Controls) {
				resources.ApplyResources(control, control.Name, culture);
			}

			// These two labels are set from code after the resources, so they override whatever
			// the resource pass put there.
			lbl_GPRS.Text = LocalResource.lblSecureKeyGPRS;
			lbl_SMS.Text = LocalResource.lblSecureKeySMS;

			ResumeLayout();
		}

		/// <summary>
		/// The device goes into the model and then into the controls. Unlike Init, nothing here
		/// resets the guard or calls the helper directly, so it relies on the change events fired
		/// by GetModelData.
		/// </summary>
		public override void LoadData(Memory.Device device) {
			model.LoadDeviceData(device);
			GetModelData();
		}

		/// <summary>
		/// For example, a 40-character GPRS key with its default box unchecked shows the message
		/// and returns text_GprsKey. A 63-character key returns null, and so does a key made only
		/// of spaces.
		/// </summary>
		public override Control ValidateConfig() {
			Control result = null;

			// Length after trimming, so spaces alone count as an empty key, and an empty key
			// passes without a message.
			var desActualLength = text_SmsKey.Text.Trim().Length;
			var gprsActualLength = text_GprsKey.Text.Trim().Length;

			// A custom key must be exactly 63 characters, the MaxLength of the boxes. The GPRS key
			// is checked before the SMS key and only the first failure is reported. The SIM 2 key
			// is never checked.
			if (!cb_GprsUseDefault.Checked && gprsActualLength > 0 && gprsActualLength != 63) {
				ShowInfoMessage(LocalResource.ValidateKey, LocalResource.Save);
				result = text_GprsKey;
			} else if (!cb_SmsUseDefault.Checked && desActualLength > 0 && desActualLength != 63) {
				ShowInfoMessage(LocalResource.ValidateKey, LocalResource.Save);
				result = text_SmsKey;
			}

			// Returns the control to focus on failure, or null when the keys are acceptable.
			return result;
		}

		/// <summary>
		/// SetModelData must run first. Otherwise the model would save the key texts from the last
		/// load instead of the user's edits.
		/// </summary>
		public override void SaveData(Memory.Device device) {
			SetModelData();
			model.SaveDeviceData(device);
		}

		#endregion Methods 

		/// <summary>
		/// Skipped while a checkbox handler is running, because that handler already calls the
		/// helper for this channel.
		/// </summary>
		private void text_Gprs2Key_TextChanged(object sender, EventArgs e) {
			if (noEvents == 0) {
				CheckCryptoKeyCharsLeft(ref cb_Gprs2UseDefault, ref lb_Gprs2CharsLeft, ref text_Gprs2Key);
			}
		}

		private void text_GprsKey_TextChanged(object sender, EventArgs e) {
			if (noEvents == 0) {
				CheckCryptoKeyCharsLeft(ref cb_GprsUseDefault, ref lb_GprsCharsLeft, ref text_GprsKey);
			}
		}

		private void text_SmsKey_TextChanged(object sender, EventArgs e) {
			if (noEvents == 0) {
				CheckCryptoKeyCharsLeft(ref cb_SmsUseDefault, ref lb_SmsCharsLeft, ref text_SmsKey);
			}
		}

		/// <summary>
		/// The guard stops the key box's TextChanged handler from repeating the same update while
		/// the checkbox drives it.
		/// </summary>
		private void cb_Gprs2UseDefault_CheckedChanged(object sender, EventArgs e) {
			// Raised around the helper call so that any TextChanged raised inside it does nothing.
			noEvents++;
			CheckCryptoKeyCharsLeft(ref cb_Gprs2UseDefault, ref lb_Gprs2CharsLeft, ref text_Gprs2Key);
			noEvents--;
		}

		private void cb_GprsUseDefault_CheckedChanged(object sender, EventArgs e) {
			noEvents++;
			CheckCryptoKeyCharsLeft(ref cb_GprsUseDefault, ref lb_GprsCharsLeft, ref text_GprsKey);
			noEvents--;
		}

		private void cb_SmsUseDefault_CheckedChanged(object sender, EventArgs e) {
			noEvents++;
			CheckCryptoKeyCharsLeft(ref cb_SmsUseDefault, ref lb_SmsCharsLeft, ref text_SmsKey);
			noEvents--;
		}

		/// <summary>
		/// Only components is released here. The child controls are disposed through the base
		/// class.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.gb_Transmission = new System.Windows.Forms.GroupBox();
			this.lbl_SIM2 = new System.Windows.Forms.Label();
			this.lbl_SMS = new System.Windows.Forms.Label();
			this.lbl_GPRS = new System.Windows.Forms.Label();
			this.cb_GprsUseDefault = new System.Windows.Forms.CheckBox();
			this.lb_SmsCharsLeft = new System.Windows.Forms.Label();
			this.text_GprsKey = new System.Windows.Forms.TextBox();
			this.lb_GprsCharsLeft = new System.Windows.Forms.Label();
			this.cb_Gprs2UseDefault = new System.Windows.Forms.CheckBox();
			this.cb_SmsUseDefault = new System.Windows.Forms.CheckBox();
			this.text_SmsKey = new System.Windows.Forms.TextBox();
			this.text_Gprs2Key = new System.Windows.Forms.TextBox();
			this.lb_Gprs2CharsLeft = new System.Windows.Forms.Label();
			this.doesNotHaveAccess = new Forms.Controls.DoesNotHaveAccess();
			this.gb_Transmission.SuspendLayout();
			this.SuspendLayout();
			// 
			// gb_Transmission
			// 
			this.gb_Transmission.BackColor = System.Drawing.Color.White;
			this.gb_Transmission.Controls.Add(this.lbl_SIM2);
			this.gb_Transmission.Controls.Add(this.lbl_SMS);
			this.gb_Transmission.Controls.Add(this.lbl_GPRS);
			this.gb_Transmission.Controls.Add(this.cb_GprsUseDefault);
			this.gb_Transmission.Controls.Add(this.lb_SmsCharsLeft);
			this.gb_Transmission.Controls.Add(this.text_GprsKey);
			this.gb_Transmission.Controls.Add(this.lb_GprsCharsLeft);
			this.gb_Transmission.Controls.Add(this.cb_Gprs2UseDefault);
			this.gb_Transmission.Controls.Add(this.cb_SmsUseDefault);
			this.gb_Transmission.Controls.Add(this.text_SmsKey);
			this.gb_Transmission.Controls.Add(this.text_Gprs2Key);
			this.gb_Transmission.Controls.Add(this.lb_Gprs2CharsLeft);
			this.gb_Transmission.ForeColor = System.Drawing.Color.Black;
			this.gb_Transmission.Location = new System.Drawing.Point(12, 6);
			this.gb_Transmission.Name = "gb_Transmission";
			this.gb_Transmission.Size = new System.Drawing.Size(596, 270);
			this.gb_Transmission.TabIndex = 1;
			this.gb_Transmission.TabStop = false;
			this.gb_Transmission.Text = "Transmission";
			// 
			// lbl_SIM2
			// 
			this.lbl_SIM2.Location = new System.Drawing.Point(49, 214);
			this.lbl_SIM2.Name = "lbl_SIM2";
			this.lbl_SIM2.Size = new System.Drawing.Size(201, 17);
			this.lbl_SIM2.TabIndex = 6;
			this.lbl_SIM2.Text = "Klucz szyfrujący AES dla GPRS SIM 2";
			this.lbl_SIM2.Visible = false;
			// 
			// lbl_SMS
			// 
			this.lbl_SMS.Location = new System.Drawing.Point(49, 139);
			this.lbl_SMS.Name = "lbl_SMS";
			this.lbl_SMS.Size = new System.Drawing.Size(186, 17);
			this.lbl_SMS.TabIndex = 4;
			this.lbl_SMS.Text = "Klucz szyfrujący AES dla SMS";
			// 
			// lbl_GPRS
			// 
			this.lbl_GPRS.Location = new System.Drawing.Point(49, 63);
			this.lbl_GPRS.Name = "lbl_GPRS";
			this.lbl_GPRS.Size = new System.Drawing.Size(201, 17);
			this.lbl_GPRS.TabIndex = 5;
			this.lbl_GPRS.Text = "Klucz szyfrujący AES dla GPRS";
			// 
			// cb_GprsUseDefault
			// 
			this.cb_GprsUseDefault.AutoSize = true;
			this.cb_GprsUseDefault.Location = new System.Drawing.Point(373, 63);
			this.cb_GprsUseDefault.Name = "cb_GprsUseDefault";
			this.cb_GprsUseDefault.Size = new System.Drawing.Size(78, 17);
			this.cb_GprsUseDefault.TabIndex = 1;
			this.cb_GprsUseDefault.Text = "use default";
			this.cb_GprsUseDefault.UseVisualStyleBackColor = true;
			this.cb_GprsUseDefault.CheckedChanged += new System.EventHandler(this.cb_GprsUseDefault_CheckedChanged);
			// 
			// lb_SmsCharsLeft
			// 
			this.lb_SmsCharsLeft.BackColor = System.Drawing.Color.Silver;
			this.lb_SmsCharsLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lb_SmsCharsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lb_SmsCharsLeft.Location = new System.Drawing.Point(491, 162);
			this.lb_SmsCharsLeft.Name = "lb_SmsCharsLeft";
			this.lb_SmsCharsLeft.Size = new System.Drawing.Size(56, 20);
			this.lb_SmsCharsLeft.TabIndex = 3;
			this.lb_SmsCharsLeft.Text = "63";
			this.lb_SmsCharsLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// text_GprsKey
			// 
			this.text_GprsKey.BackColor = System.Drawing.SystemColors.Window;
			this.text_GprsKey.Location = new System.Drawing.Point(50, 86);
			this.text_GprsKey.MaxLength = 63;
			this.text_GprsKey.Name = "text_GprsKey";
			this.text_GprsKey.Size = new System.Drawing.Size(440, 20);
			this.text_GprsKey.TabIndex = 2;
			this.text_GprsKey.TextChanged += new System.EventHandler(this.text_GprsKey_TextChanged);
			// 
			// lb_GprsCharsLeft
			// 
			this.lb_GprsCharsLeft.BackColor = System.Drawing.Color.Silver;
			this.lb_GprsCharsLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lb_GprsCharsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lb_GprsCharsLeft.Location = new System.Drawing.Point(491, 86);
			this.lb_GprsCharsLeft.Name = "lb_GprsCharsLeft";
			this.lb_GprsCharsLeft.Size = new System.Drawing.Size(56, 20);
			this.lb_GprsCharsLeft.TabIndex = 3;
			this.lb_GprsCharsLeft.Text = "63";
			this.lb_GprsCharsLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cb_Gprs2UseDefault
			// 
			this.cb_Gprs2UseDefault.AutoSize = true;
			this.cb_Gprs2UseDefault.Location = new System.Drawing.Point(373, 213);
			this.cb_Gprs2UseDefault.Name = "cb_Gprs2UseDefault";
			this.cb_Gprs2UseDefault.Size = new System.Drawing.Size(78, 17);
			this.cb_Gprs2UseDefault.TabIndex = 1;
			this.cb_Gprs2UseDefault.Text = "use default";
			this.cb_Gprs2UseDefault.UseVisualStyleBackColor = true;
			this.cb_Gprs2UseDefault.Visible = false;
			this.cb_Gprs2UseDefault.CheckedChanged += new System.EventHandler(this.cb_Gprs2UseDefault_CheckedChanged);
			// 
			// cb_SmsUseDefault
			// 
			this.cb_SmsUseDefault.AutoSize = true;
			this.cb_SmsUseDefault.Location = new System.Drawing.Point(373, 138);
			this.cb_SmsUseDefault.Name = "cb_SmsUseDefault";
			this.cb_SmsUseDefault.Size = new System.Drawing.Size(78, 17);
			this.cb_SmsUseDefault.TabIndex = 1;
			this.cb_SmsUseDefault.Text = "use default";
			this.cb_SmsUseDefault.UseVisualStyleBackColor = true;
			this.cb_SmsUseDefault.CheckedChanged += new System.EventHandler(this.cb_SmsUseDefault_CheckedChanged);
			// 
			// text_SmsKey
			// 
			this.text_SmsKey.BackColor = System.Drawing.SystemColors.Window;
			this.text_SmsKey.Location = new System.Drawing.Point(50, 162);
			this.text_SmsKey.MaxLength = 63;
			this.text_SmsKey.Name = "text_SmsKey";
			this.text_SmsKey.Size = new System.Drawing.Size(440, 20);
			this.text_SmsKey.TabIndex = 2;
			this.text_SmsKey.TextChanged += new System.EventHandler(this.text_SmsKey_TextChanged);
			// 
			// text_Gprs2Key
			// 
			this.text_Gprs2Key.BackColor = System.Drawing.SystemColors.Window;
			this.text_Gprs2Key.Location = new System.Drawing.Point(50, 237);
			this.text_Gprs2Key.MaxLength = 63;
			this.text_Gprs2Key.Name = "text_Gprs2Key";
			this.text_Gprs2Key.Size = new System.Drawing.Size(440, 20);
			this.text_Gprs2Key.TabIndex = 2;
			this.text_Gprs2Key.Visible = false;
			this.text_Gprs2Key.TextChanged += new System.EventHandler(this.text_Gprs2Key_TextChanged);
			// 
			// lb_Gprs2CharsLeft
			// 
			this.lb_Gprs2CharsLeft.BackColor = System.Drawing.Color.Silver;
			this.lb_Gprs2CharsLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lb_Gprs2CharsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lb_Gprs2CharsLeft.Location = new System.Drawing.Point(491, 237);
			this.lb_Gprs2CharsLeft.Name = "lb_Gprs2CharsLeft";
			this.lb_Gprs2CharsLeft.Size = new System.Drawing.Size(56, 20);
			this.lb_Gprs2CharsLeft.TabIndex = 3;
			this.lb_Gprs2CharsLeft.Text = "63";
			this.lb_Gprs2CharsLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lb_Gprs2CharsLeft.Visible = false;
			// 
			// doesNotHaveAccess
			// 
			this.doesNotHaveAccess.BackColor = System.Drawing.Color.White;
			this.doesNotHaveAccess.Location = new System.Drawing.Point(0, 0);
			this.doesNotHaveAccess.Name = "doesNotHaveAccess";
			this.doesNotHaveAccess.Size = new System.Drawing.Size(626, 425);
			this.doesNotHaveAccess.TabIndex = 0;
			this.doesNotHaveAccess.Visible = false;
			// 
			// LX20BTransmissionTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.gb_Transmission);
			this.Controls.Add(this.doesNotHaveAccess);
			this.Name = "LX20BTransmissionTab";
			this.Size = new System.Drawing.Size(626, 425);
			this.gb_Transmission.ResumeLayout(false);
			this.gb_Transmission.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
