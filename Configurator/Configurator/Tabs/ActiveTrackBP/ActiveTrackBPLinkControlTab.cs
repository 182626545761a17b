/*
 * Shows and edits two watchdog settings, one for GSM and one for GPRS. Each setting is a timeout
 * in minutes plus a choice between resetting the modem or the whole device. All data passes
 * through one model: Init or LoadData fill it, GetModelData copies it into the controls, and
 * SaveData first copies the controls back with SetModelData and then writes the model to the
 * device. In both directions a timeout of zero means the watchdog is off. Each enable checkbox
 * grays out the rest of its group, and paired radio handlers keep each modem/device choice
 * exclusive.
 */
using System;
using System.Windows.Forms;
using Configurator.Resources;
using System.Drawing;
using Configurator.Forms;
using Configurator.Model;
using Configurator.Model.ActiveTrackBP;

namespace Configurator.Tabs.ActiveTrackBP
{
    public class ActiveTrackBPLinkControlTab : ConfigurationSection
    {
        #region Form Controls
        private System.ComponentModel.IContainer components;
        private GroupBox grpAGAdvWatch;
        private GroupBox grpAGAdvWatchGPRS;
        private RadioButton rbAGAdvWatchGPRSResetDevice;
        private RadioButton rbAGAdvWatchGPRSResetModem;
        private Label lblAGAdvWatchGPRSAfterEnabled;
        private NumericUpDown nudAGAdvWatchGPRSReset;
        private Label lblAGAdvWatchGPRSResetUnit;
        private Label lblAGAdvWatchGPRSReset;
        private CheckBox chkAGAdvWatchGPRSEnabled;
        private GroupBox grpAGAdvWatchGSM;
        private RadioButton rbAGAdvWatchGSMResetDevice;
        private RadioButton rbAGAdvWatchGSMResetModem;
        private Label lblAGAdvWatchGSMAfterEnabled;
        private NumericUpDown nudAGAdvWatchGSMReset;
        private Label lblAGAdvWatchGSMResetUnit;
        private Label lblAGAdvWatchGSMReset;
        private CheckBox chkAGAdvWatchGSMEnabled;		
        #endregion

        /// <summary>
        /// Created with the tab and kept for its whole life; Init, LoadData and SaveData all work
        /// on this same instance rather than replacing it.
        /// </summary>
        ActiveTrackBPLinkControlModel Model = new ActiveTrackBPLinkControlModel();

        /// <summary>
        /// Only builds the controls; they show designer values until Init or LoadData runs
        /// GetModelData.
        /// </summary>
        public ActiveTrackBPLinkControlTab()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads model defaults and shows them before any device data is read.
        /// </summary>
        public override void Init(bool setInstallerMode = false, Memory.Device defaultDevice = null)
        {
            Model.InitModel();
            GetModelData();
        }

        void GetModelData()
        {
            // A timeout of 0 minutes is how the device stores a disabled watchdog, so the enabled
            // checkbox is derived from the value, not read separately.
            decimal watchdogValueGsm = Model.Watchdog.GsmWatchdogTimeout.ToMinutes();
            decimal watchdogValueGprs = Model.Watchdog.GprsWatchdogTimeout.ToMinutes();

            // GPRS Watchdog
            chkAGAdvWatchGPRSEnabled.Checked = watchdogValueGprs > 0;
            // When the watchdog is off the stored 0 is below the spinner minimum of 1, so the
            // spinner shows the model default instead; checking the box later then offers that
            // default rather than a clamped 1.
            Functions.SafeSetNumericUpDown(nudAGAdvWatchGPRSReset, watchdogValueGprs > 0 ? watchdogValueGprs : Model.Watchdog.GprsWatchdogTimeoutDefault.ToMinutes());
            rbAGAdvWatchGPRSResetDevice.Checked = Model.Watchdog.GprsWatchdogResetDevice;
            // The modem option is always the inverse of the device option, so exactly one is
            // checked even if the device flag is false.
            rbAGAdvWatchGPRSResetModem.Checked = !rbAGAdvWatchGPRSResetDevice.Checked;
            
            // GSM Watchdog
            chkAGAdvWatchGSMEnabled.Checked = watchdogValueGsm > 0;
            // Uses the same fallback as the GPRS spinner: a stored 10 shows 10, while a stored 0
            // shows the GSM default.
            Functions.SafeSetNumericUpDown(nudAGAdvWatchGSMReset, watchdogValueGsm > 0 ? watchdogValueGsm : Model.Watchdog.GsmWatchdogTimeoutDefault.ToMinutes());
            rbAGAdvWatchGSMResetDevice.Checked = Model.Watchdog.GsmWatchdogResetDevice;
            rbAGAdvWatchGSMResetModem.Checked = !rbAGAdvWatchGSMResetDevice.Checked;
            
            // Runs after the checkboxes are set, because it reads their Checked state to enable or
            // disable the rest of each group.
            SetVisibilityForAllOtherControls(grpAGAdvWatchGSM, chkAGAdvWatchGSMEnabled);
            // Both groups are refreshed here because the checkbox Click handlers do not fire when
            // Checked is set in code.
            SetVisibilityForAllOtherControls(grpAGAdvWatchGPRS, chkAGAdvWatchGPRSEnabled);
        }
        
        /// <summary>
        /// Reverses GetModelData: an unchecked box writes 0 minutes, which the next GetModelData
        /// reads back as disabled. For example, with the box unchecked and the spinner at 15, the
        /// model gets 0, and the 15 is replaced by the default on the next refresh.
        /// </summary>
        void SetModelData()
        {
            // Watchdog Settings
            Model.Watchdog.GprsWatchdogTimeout.FromMinutes(chkAGAdvWatchGPRSEnabled.Checked ? nudAGAdvWatchGPRSReset.Value : 0);
            // The spinner bounds of 1 to 255 keep an enabled timeout from ever reaching 0, so an
            // enabled watchdog is never saved as disabled.
            Model.Watchdog.GsmWatchdogTimeout.FromMinutes(chkAGAdvWatchGSMEnabled.Checked ? nudAGAdvWatchGSMReset.Value : 0);
            Model.Watchdog.GprsWatchdogResetDevice = rbAGAdvWatchGPRSResetDevice.Checked;
            // Both reset flags are written; they stay complementary only because the radio
            // handlers clear the opposite button.
            Model.Watchdog.GprsWatchdogResetModem = rbAGAdvWatchGPRSResetModem.Checked;
            Model.Watchdog.GsmWatchdogResetDevice = rbAGAdvWatchGSMResetDevice.Checked;
            Model.Watchdog.GsmWatchdogResetModem = rbAGAdvWatchGSMResetModem.Checked;
        }

        /// <summary>
        /// Overwrites every designer text with LocalResource strings. The GSM and GPRS subgroups
        /// share the enable, reset and unit strings and differ only in their titles.
        /// </summary>
        public override void SetLocale()
        {
            // Suspending layout makes all the relabels cost one layout pass, which runs at
            // ResumeLayout.
            SuspendLayout();

            // Watchdog
            grpAGAdvWatch.Text = LocalResource.grpAdvWatch;
            grpAGAdvWatchGSM.Text = LocalResource.grpAdvWatchGSM;
            chkAGAdvWatchGSMEnabled.Text = LocalResource.chkAdvWatchEnabled;
            lblAGAdvWatchGSMReset.Text = LocalResource.resetAfterTime;
            lblAGAdvWatchGSMResetUnit.Text = LocalResource.unitMinutes;
            lblAGAdvWatchGSMAfterEnabled.Text = LocalResource.afterActivation;
            rbAGAdvWatchGSMResetModem.Text = LocalResource.resetModem;
            rbAGAdvWatchGSMResetDevice.Text = LocalResource.resetDevice;
            grpAGAdvWatchGPRS.Text = LocalResource.GPRS;
            chkAGAdvWatchGPRSEnabled.Text = LocalResource.chkAdvWatchEnabled;
            lblAGAdvWatchGPRSReset.Text = LocalResource.resetAfterTime;
            lblAGAdvWatchGPRSResetUnit.Text = LocalResource.unitMinutes;
            lblAGAdvWatchGPRSAfterEnabled.Text = LocalResource.afterActivation;
            rbAGAdvWatchGPRSResetModem.Text = LocalResource.resetModem;
            rbAGAdvWatchGPRSResetDevice.Text = LocalResource.resetDevice;

            ResumeLayout();
        }

        /// <summary>
        /// Replaces the model state with the device memory and refreshes all controls from it.
        /// </summary>
        public override void LoadData( Memory.Device device )
        {
            Model.LoadDeviceData(device);
            GetModelData();
        }

        /// <summary>
        /// Returns null in every case; the spinners already hold entered timeouts within 1 to 255.
        /// </summary>
        public override Control ValidateConfig()
        {
            Control control = null;

            return control;
        }

        public override void SaveData( Memory.Device device )
        {
            // Control values must be copied into the model before it is written, or the device
            // gets the values from the last load.
            SetModelData();
            Model.SaveDeviceData(device);
        }

        #region Form Events
        /// <summary>
        /// Hooked to Click, so it runs only on user interaction. GetModelData applies the same
        /// enabling itself after setting Checked.
        /// </summary>
        private void chkAGAdvWatchGSMEnabled_Click( object sender, EventArgs e )
        {
            SetVisibilityForAllOtherControls(grpAGAdvWatchGSM, sender);
        }

        private void chkAGAdvWatchGPRSEnabled_Click( object sender, EventArgs e )
        {
            SetVisibilityForAllOtherControls(grpAGAdvWatchGPRS, sender);
        }

        /// <summary>
        /// Enables or disables every control in the group except the checkbox itself, so the
        /// checkbox stays usable to turn the group back on. chk must be a CheckBox.
        /// </summary>
        private void SetVisibilityForAllOtherControls( GroupBox grp, object chk )
        {
            var checkState = (chk as CheckBox).Checked;

            // Walks only the direct children of the group, so labels, the spinner and both radio
            // buttons are grayed together.
            foreach( var ctrl in grp.Controls )
                if( ctrl != chk )
                    (ctrl as Control).Enabled = checkState;
        }

        /// <summary>
        /// Clears the sibling button when this one becomes checked, keeping the modem and device
        /// choices mutually exclusive.
        /// </summary>
        private void rbAGAdvWatchGSMResetModem_CheckedChanged( object sender, EventArgs e )
        {
            if( (sender as RadioButton).Checked )
                rbAGAdvWatchGSMResetDevice.Checked = false;
        }

        /// <summary>
        /// Hooked to Click, not CheckedChanged, so setting Checked in code does not run it; the
        /// modem handler still clears this button in that case.
        /// </summary>
        private void rbAGAdvWatchGSMResetDevice_Click( object sender, EventArgs e )
        {
            if( (sender as RadioButton).Checked )
                rbAGAdvWatchGSMResetModem.Checked = false;
        }

        /// <summary>
        /// Both GPRS buttons use CheckedChanged, so the sets made in GetModelData also run these
        /// handlers. Clearing the sibling raises the sibling's handler, which stops at once because
        /// that sibling is now unchecked, so the handlers cannot loop.
        /// </summary>
        private void rbAGAdvWatchGPRSResetModem_CheckedChanged( object sender, EventArgs e )
        {
            if( (sender as RadioButton).Checked )
                rbAGAdvWatchGPRSResetDevice.Checked = false;
        }

        private void rbAGAdvWatchGPRSResetDevice_CheckedChanged( object sender, EventArgs e )
        {
            if( (sender as RadioButton).Checked )
                rbAGAdvWatchGPRSResetModem.Checked = false;
        }
        #endregion

        #region Autogenerated Code
        /// <summary>
        /// Disposes designer components only on explicit disposal, not from the finalizer.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the watchdog frame with the GSM group on top and the GPRS group below. Each group
        /// has a checkbox, a 1 to 255 minute spinner starting at 1, labels, and two reset radio
        /// buttons. All texts set here are replaced by SetLocale. Both checkboxes and the GSM
        /// device button are wired through Click; the other three radio buttons use CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpAGAdvWatch = new System.Windows.Forms.GroupBox();
            this.grpAGAdvWatchGPRS = new System.Windows.Forms.GroupBox();
            this.rbAGAdvWatchGPRSResetDevice = new System.Windows.Forms.RadioButton();
            this.rbAGAdvWatchGPRSResetModem = new System.Windows.Forms.RadioButton();
            this.lblAGAdvWatchGPRSAfterEnabled = new System.Windows.Forms.Label();
            this.nudAGAdvWatchGPRSReset = new System.Windows.Forms.NumericUpDown();
            this.lblAGAdvWatchGPRSResetUnit = new System.Windows.Forms.Label();
            this.lblAGAdvWatchGPRSReset = new System.Windows.Forms.Label();
            this.chkAGAdvWatchGPRSEnabled = new System.Windows.Forms.CheckBox();
            this.grpAGAdvWatchGSM = new System.Windows.Forms.GroupBox();
            this.rbAGAdvWatchGSMResetDevice = new System.Windows.Forms.RadioButton();
            this.rbAGAdvWatchGSMResetModem = new System.Windows.Forms.RadioButton();
            this.lblAGAdvWatchGSMAfterEnabled = new System.Windows.Forms.Label();
            this.nudAGAdvWatchGSMReset = new System.Windows.Forms.NumericUpDown();
            this.lblAGAdvWatchGSMResetUnit = new System.Windows.Forms.Label();
            this.lblAGAdvWatchGSMReset = new System.Windows.Forms.Label();
            this.chkAGAdvWatchGSMEnabled = new System.Windows.Forms.CheckBox();
            this.grpAGAdvWatch.SuspendLayout();
            this.grpAGAdvWatchGPRS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAGAdvWatchGPRSReset)).BeginInit();
            this.grpAGAdvWatchGSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAGAdvWatchGSMReset)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAGAdvWatch
            // 
            this.grpAGAdvWatch.Controls.Add(this.grpAGAdvWatchGPRS);
            this.grpAGAdvWatch.Controls.Add(this.grpAGAdvWatchGSM);
            this.grpAGAdvWatch.ForeColor = System.Drawing.Color.Black;
            this.grpAGAdvWatch.Location = new System.Drawing.Point(34, 60);
            this.grpAGAdvWatch.Name = "grpAGAdvWatch";
            this.grpAGAdvWatch.Size = new System.Drawing.Size(558, 356);
            this.grpAGAdvWatch.TabIndex = 2;
            this.grpAGAdvWatch.TabStop = false;
            this.grpAGAdvWatch.Text = " Watchdog ";
            // 
            // grpAGAdvWatchGPRS
            // 
            this.grpAGAdvWatchGPRS.Controls.Add(this.rbAGAdvWatchGPRSResetDevice);
            this.grpAGAdvWatchGPRS.Controls.Add(this.rbAGAdvWatchGPRSResetModem);
            this.grpAGAdvWatchGPRS.Controls.Add(this.lblAGAdvWatchGPRSAfterEnabled);
            this.grpAGAdvWatchGPRS.Controls.Add(this.nudAGAdvWatchGPRSReset);
            this.grpAGAdvWatchGPRS.Controls.Add(this.lblAGAdvWatchGPRSResetUnit);
            this.grpAGAdvWatchGPRS.Controls.Add(this.lblAGAdvWatchGPRSReset);
            this.grpAGAdvWatchGPRS.Controls.Add(this.chkAGAdvWatchGPRSEnabled);
            this.grpAGAdvWatchGPRS.ForeColor = System.Drawing.Color.Black;
            this.grpAGAdvWatchGPRS.Location = new System.Drawing.Point(6, 185);
            this.grpAGAdvWatchGPRS.Name = "grpAGAdvWatchGPRS";
            this.grpAGAdvWatchGPRS.Size = new System.Drawing.Size(546, 140);
            this.grpAGAdvWatchGPRS.TabIndex = 2;
            this.grpAGAdvWatchGPRS.TabStop = false;
            this.grpAGAdvWatchGPRS.Text = " GPRS ";
            // 
            // rbAGAdvWatchGPRSResetDevice
            // 
            this.rbAGAdvWatchGPRSResetDevice.AutoSize = true;
            this.rbAGAdvWatchGPRSResetDevice.Location = new System.Drawing.Point(67, 107);
            this.rbAGAdvWatchGPRSResetDevice.Name = "rbAGAdvWatchGPRSResetDevice";
            this.rbAGAdvWatchGPRSResetDevice.Size = new System.Drawing.Size(107, 17);
            this.rbAGAdvWatchGPRSResetDevice.TabIndex = 4;
            this.rbAGAdvWatchGPRSResetDevice.Text = "Reset urządzenia";
            this.rbAGAdvWatchGPRSResetDevice.UseVisualStyleBackColor = true;
            this.rbAGAdvWatchGPRSResetDevice.CheckedChanged += new System.EventHandler(this.rbAGAdvWatchGPRSResetDevice_CheckedChanged);
            // 
            // rbAGAdvWatchGPRSResetModem
            // 
            this.rbAGAdvWatchGPRSResetModem.AutoSize = true;
            this.rbAGAdvWatchGPRSResetModem.Location = new System.Drawing.Point(67, 84);
            this.rbAGAdvWatchGPRSResetModem.Name = "rbAGAdvWatchGPRSResetModem";
            this.rbAGAdvWatchGPRSResetModem.Size = new System.Drawing.Size(96, 17);
            this.rbAGAdvWatchGPRSResetModem.TabIndex = 3;
            this.rbAGAdvWatchGPRSResetModem.Text = "Reset modemu";
            this.rbAGAdvWatchGPRSResetModem.UseVisualStyleBackColor = true;
            this.rbAGAdvWatchGPRSResetModem.CheckedChanged += new System.EventHandler(this.rbAGAdvWatchGPRSResetModem_CheckedChanged);
            // 
            // lblAGAdvWatchGPRSAfterEnabled
            // 
            this.lblAGAdvWatchGPRSAfterEnabled.Location = new System.Drawing.Point(18, 59);
            this.lblAGAdvWatchGPRSAfterEnabled.Name = "lblAGAdvWatchGPRSAfterEnabled";
            this.lblAGAdvWatchGPRSAfterEnabled.Size = new System.Drawing.Size(131, 13);
            this.lblAGAdvWatchGPRSAfterEnabled.TabIndex = 0;
            this.lblAGAdvWatchGPRSAfterEnabled.Text = "po aktywacji:";
            // 
            // nudAGAdvWatchGPRSReset
            // 
            this.nudAGAdvWatchGPRSReset.Location = new System.Drawing.Point(249, 22);
            this.nudAGAdvWatchGPRSReset.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudAGAdvWatchGPRSReset.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAGAdvWatchGPRSReset.Name = "nudAGAdvWatchGPRSReset";
            this.nudAGAdvWatchGPRSReset.Size = new System.Drawing.Size(72, 20);
            this.nudAGAdvWatchGPRSReset.TabIndex = 2;
            this.nudAGAdvWatchGPRSReset.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblAGAdvWatchGPRSResetUnit
            // 
            this.lblAGAdvWatchGPRSResetUnit.Location = new System.Drawing.Point(321, 25);
            this.lblAGAdvWatchGPRSResetUnit.Name = "lblAGAdvWatchGPRSResetUnit";
            this.lblAGAdvWatchGPRSResetUnit.Size = new System.Drawing.Size(144, 13);
            this.lblAGAdvWatchGPRSResetUnit.TabIndex = 0;
            this.lblAGAdvWatchGPRSResetUnit.Text = "[min]";
            // 
            // lblAGAdvWatchGPRSReset
            // 
            this.lblAGAdvWatchGPRSReset.Location = new System.Drawing.Point(136, 25);
            this.lblAGAdvWatchGPRSReset.Name = "lblAGAdvWatchGPRSReset";
            this.lblAGAdvWatchGPRSReset.Size = new System.Drawing.Size(114, 16);
            this.lblAGAdvWatchGPRSReset.TabIndex = 0;
            this.lblAGAdvWatchGPRSReset.Text = "reset po czasie";
            // 
            // chkAGAdvWatchGPRSEnabled
            // 
            this.chkAGAdvWatchGPRSEnabled.Location = new System.Drawing.Point(21, 25);
            this.chkAGAdvWatchGPRSEnabled.Name = "chkAGAdvWatchGPRSEnabled";
            this.chkAGAdvWatchGPRSEnabled.Size = new System.Drawing.Size(79, 17);
            this.chkAGAdvWatchGPRSEnabled.TabIndex = 1;
            this.chkAGAdvWatchGPRSEnabled.Text = "Włącz";
            this.chkAGAdvWatchGPRSEnabled.UseVisualStyleBackColor = true;
            this.chkAGAdvWatchGPRSEnabled.Click += new System.EventHandler(this.chkAGAdvWatchGPRSEnabled_Click);
            // 
            // grpAGAdvWatchGSM
            // 
            this.grpAGAdvWatchGSM.Controls.Add(this.rbAGAdvWatchGSMResetDevice);
            this.grpAGAdvWatchGSM.Controls.Add(this.rbAGAdvWatchGSMResetModem);
            this.grpAGAdvWatchGSM.Controls.Add(this.lblAGAdvWatchGSMAfterEnabled);
            this.grpAGAdvWatchGSM.Controls.Add(this.nudAGAdvWatchGSMReset);
            this.grpAGAdvWatchGSM.Controls.Add(this.lblAGAdvWatchGSMResetUnit);
            this.grpAGAdvWatchGSM.Controls.Add(this.lblAGAdvWatchGSMReset);
            this.grpAGAdvWatchGSM.Controls.Add(this.chkAGAdvWatchGSMEnabled);
            this.grpAGAdvWatchGSM.ForeColor = System.Drawing.Color.Black;
            this.grpAGAdvWatchGSM.Location = new System.Drawing.Point(6, 32);
            this.grpAGAdvWatchGSM.Name = "grpAGAdvWatchGSM";
            this.grpAGAdvWatchGSM.Size = new System.Drawing.Size(546, 136);
            this.grpAGAdvWatchGSM.TabIndex = 1;
            this.grpAGAdvWatchGSM.TabStop = false;
            this.grpAGAdvWatchGSM.Text = " GSM ";
            // 
            // rbAGAdvWatchGSMResetDevice
            // 
            this.rbAGAdvWatchGSMResetDevice.AutoSize = true;
            this.rbAGAdvWatchGSMResetDevice.Location = new System.Drawing.Point(67, 104);
            this.rbAGAdvWatchGSMResetDevice.Name = "rbAGAdvWatchGSMResetDevice";
            this.rbAGAdvWatchGSMResetDevice.Size = new System.Drawing.Size(107, 17);
            this.rbAGAdvWatchGSMResetDevice.TabIndex = 4;
            this.rbAGAdvWatchGSMResetDevice.Text = "Reset urządzenia";
            this.rbAGAdvWatchGSMResetDevice.UseVisualStyleBackColor = true;
            this.rbAGAdvWatchGSMResetDevice.Click += new System.EventHandler(this.rbAGAdvWatchGSMResetDevice_Click);
            // 
            // rbAGAdvWatchGSMResetModem
            // 
            this.rbAGAdvWatchGSMResetModem.AutoSize = true;
            this.rbAGAdvWatchGSMResetModem.Location = new System.Drawing.Point(67, 81);
            this.rbAGAdvWatchGSMResetModem.Name = "rbAGAdvWatchGSMResetModem";
            this.rbAGAdvWatchGSMResetModem.Size = new System.Drawing.Size(96, 17);
            this.rbAGAdvWatchGSMResetModem.TabIndex = 3;
            this.rbAGAdvWatchGSMResetModem.Text = "Reset modemu";
            this.rbAGAdvWatchGSMResetModem.UseVisualStyleBackColor = true;
            this.rbAGAdvWatchGSMResetModem.CheckedChanged += new System.EventHandler(this.rbAGAdvWatchGSMResetModem_CheckedChanged);
            // 
            // lblAGAdvWatchGSMAfterEnabled
            // 
            this.lblAGAdvWatchGSMAfterEnabled.Location = new System.Drawing.Point(18, 59);
            this.lblAGAdvWatchGSMAfterEnabled.Name = "lblAGAdvWatchGSMAfterEnabled";
            this.lblAGAdvWatchGSMAfterEnabled.Size = new System.Drawing.Size(151, 13);
            this.lblAGAdvWatchGSMAfterEnabled.TabIndex = 0;
            this.lblAGAdvWatchGSMAfterEnabled.Text = "po aktywacji:";
            // 
            // nudAGAdvWatchGSMReset
            // 
            this.nudAGAdvWatchGSMReset.Location = new System.Drawing.Point(249, 24);
            this.nudAGAdvWatchGSMReset.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudAGAdvWatchGSMReset.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAGAdvWatchGSMReset.Name = "nudAGAdvWatchGSMReset";
            this.nudAGAdvWatchGSMReset.Size = new System.Drawing.Size(72, 20);
            this.nudAGAdvWatchGSMReset.TabIndex = 2;
            this.nudAGAdvWatchGSMReset.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblAGAdvWatchGSMResetUnit
            // 
            this.lblAGAdvWatchGSMResetUnit.Location = new System.Drawing.Point(321, 27);
            this.lblAGAdvWatchGSMResetUnit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblAGAdvWatchGSMResetUnit.Name = "lblAGAdvWatchGSMResetUnit";
            this.lblAGAdvWatchGSMResetUnit.Size = new System.Drawing.Size(97, 13);
            this.lblAGAdvWatchGSMResetUnit.TabIndex = 0;
            this.lblAGAdvWatchGSMResetUnit.Text = "[min]";
            // 
            // lblAGAdvWatchGSMReset
            // 
            this.lblAGAdvWatchGSMReset.Location = new System.Drawing.Point(136, 26);
            this.lblAGAdvWatchGSMReset.Name = "lblAGAdvWatchGSMReset";
            this.lblAGAdvWatchGSMReset.Size = new System.Drawing.Size(114, 16);
            this.lblAGAdvWatchGSMReset.TabIndex = 0;
            this.lblAGAdvWatchGSMReset.Text = "reset po czasie";
            // 
            // chkAGAdvWatchGSMEnabled
            // 
            this.chkAGAdvWatchGSMEnabled.Location = new System.Drawing.Point(21, 26);
            this.chkAGAdvWatchGSMEnabled.Name = "chkAGAdvWatchGSMEnabled";
            this.chkAGAdvWatchGSMEnabled.Size = new System.Drawing.Size(79, 17);
            this.chkAGAdvWatchGSMEnabled.TabIndex = 1;
            this.chkAGAdvWatchGSMEnabled.Text = "Włącz";
            this.chkAGAdvWatchGSMEnabled.UseVisualStyleBackColor = true;
            this.chkAGAdvWatchGSMEnabled.Click += new System.EventHandler(this.chkAGAdvWatchGSMEnabled_Click);
            // 
            // ActiveTrackBPLinkControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpAGAdvWatch);
            this.Name = "ActiveTrackBPLinkControlTab";
            this.Size = new System.Drawing.Size(626, 476);
            this.grpAGAdvWatch.ResumeLayout(false);
            this.grpAGAdvWatchGPRS.ResumeLayout(false);
            this.grpAGAdvWatchGPRS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAGAdvWatchGPRSReset)).EndInit();
            this.grpAGAdvWatchGSM.ResumeLayout(false);
            this.grpAGAdvWatchGSM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAGAdvWatchGSMReset)).EndInit();
            this.ResumeLayout(false);

        }	
        #endregion
    }
}
