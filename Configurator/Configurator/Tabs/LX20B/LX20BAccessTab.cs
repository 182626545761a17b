/*
 * Edits the LX20B access settings on three tabs: transmitter codes and SIM options, the main and
 * backup servers, and communication timing. Values pass through an LX20BAccessModel. LoadData has
 * the model read device memory and GetModelData copy it into the controls, while SaveData runs
 * SetModelData and then has the model write the memory back. Init must run before loading, because
 * it binds the working-mode combos and re-parents the server controls onto the Servers tab. Edits
 * to server fields, modes and SMS settings go through SetDependencies, which rebuilds the backup
 * mode list, enables or clears fields for each transport, and estimates the time before SMS
 * fallback. The counter _ignoreValueChange mutes those handlers while code fills controls, and
 * SetOtherTabs reports server 1's mode and the second-SIM flag to the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ProgramatorLX.Forms.Controls.LX;
using ProgramatorLX.Konfiguracja;
using static Configurator.Functions;
using Configurator.Logic.Device.Factory.Devices;
using Configurator.Model.LX20B;

namespace Configurator.Tabs.LX20B
{
    /// <summary>
    /// The overrides of ConfigurationSection (Init, LoadData, SaveData, SetGlobalOptions,
    /// ValidateConfig, SetLocale) are the outward interface. The other private methods are either
    /// handlers wired to controls in InitializeComponent or helpers those handlers share.
    /// </summary>
    public class LX20BAccessTab : Configurator.Forms.ConfigurationSection
    {
        /// <summary>
        /// Public and shared with other code. The server history lists and the APN preset array
        /// live here, and the add and remove buttons below change that array in place.
        /// </summary>
        public AppSettings _appSettings;
        /// <summary>
        /// Supplies the capability flag (Has.SmartConnect), the spin-box ranges and defaults
        /// (Properties) and the fixed SMS time used when SMS events are sent immediately.
        /// </summary>
        private Configurator.Logic.Device.Factory.Devices.LX20B device;
        /// <summary>
        /// Gets server 1's working mode and the second-SIM flag through SetOtherTabs whenever
        /// either of them may have changed.
        /// </summary>
        private LX20BController myController;
        /// <summary>
        /// Holds the values between device memory and the controls. GetModelData reads from it and
        /// SetModelData writes into it.
        /// </summary>
        private LX20BAccessModel model = new LX20BAccessModel();

        /// <summary>
        /// Replaced through ref on every rebuild by GetWorkingModesSource. SetLocale calls
        /// ResetBindings on these fields, so they must always point to the list bound to the combo.
        /// </summary>
        private BindingList<WorkingMode> workingModes1;
        private BindingList<WorkingMode> workingModes2;

        /// <summary>
        /// Created only when the device has the control-panel feature, so it stays null otherwise.
        /// Code that touches it is guarded by device.Has.SmartConnect.
        /// </summary>
        private Domain.Device.SmartConnect.SmartConnectControlPanelList smartConnectControlPanelList;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This list gives the modes in ascending order. WorkingModes below, in reverse order, is
        /// the one used to fill the combos.
        /// </summary>
        private List<WorkingMode.Mode> WorkingModeList = new List<WorkingMode.Mode>() { WorkingMode.Mode.Serverless, WorkingMode.Mode.GPRS, WorkingMode.Mode.GPRSSMS, WorkingMode.Mode.SMS };
        /// <summary>
        /// The combos list their entries in this array's order, so SMS comes first and Serverless
        /// last. Reordering the array reorders both combos.
        /// </summary>
        private WorkingMode.Mode[] WorkingModes = new WorkingMode.Mode[] { WorkingMode.Mode.SMS, WorkingMode.Mode.GPRSSMS, WorkingMode.Mode.GPRS, WorkingMode.Mode.Serverless };

        /// <summary>
        /// InitializeComponent has to run first, because every following line reads or sets
        /// designer-created controls.
        /// </summary>
        public LX20BAccessTab(Configurator.Logic.Device.IDeviceModel device, LX20BController myController, ref AppSettings appSettings)
        {
            InitializeComponent();
            _appSettings = appSettings;
            // The cast yields null for other device types, and the next line then throws, so this
            // tab requires an LX20B device.
            this.device = device as Configurator.Logic.Device.Factory.Devices.LX20B;
            this.myController = myController;
            // The counter starts at zero, so handlers are live once construction ends.
            _ignoreValueChange = 0;
            // Placeholder lists that keep SetLocale from hitting null before Init binds the real
            // ones.
            workingModes1 = new BindingList<WorkingMode>();
            workingModes2 = new BindingList<WorkingMode>();

            // The group box is hidden on devices without the feature, but its controls still
            // exist, so handlers that read them keep working.
            gb_SmartConnect.Visible = this.device.Has.SmartConnect;
            if (this.device.Has.SmartConnect)
            {
                this.smartConnectControlPanelList = new Domain.Device.SmartConnect.SmartConnectControlPanelList();
                // Designer items are cleared first, because Items cannot be edited once a
                // DataSource is set.
                this.cb_SCModel.Items.Clear();
                // Binding uses ControlPanelName for the text and ControlPanelType as the value.
                // SetModelData unboxes that value as a ushort.
                this.cb_SCModel.DataSource = this.smartConnectControlPanelList;
                this.cb_SCModel.DisplayMember = "ControlPanelName";
                this.cb_SCModel.ValueMember = "ControlPanelType";
                // Invoked by hand so the code field's visibility matches the initial selection
                // before any user change.
                this.cb_SCModel_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the stored histories into the autocomplete lists of the six server boxes. Both
        /// servers take their suggestions from the same three history arrays.
        /// </summary>
        private void AddHistory()
        {
            Functions.AddHistory(ref this.tb_Server1Address, _appSettings.TabAccess.AccIPHistory);
            Functions.AddHistory(ref this.tb_Server2Address, _appSettings.TabAccess.AccIPHistory);
            Functions.AddHistory(ref this.tb_Server1Port, _appSettings.TabAccess.AccServerPortHistory);
            Functions.AddHistory(ref this.tb_Server2Port, _appSettings.TabAccess.AccServerPortHistory);
            Functions.AddHistory(ref this.tb_Server1Phone, _appSettings.TabAccess.AccServerPhoneNumberHistory);
            Functions.AddHistory(ref this.tb_Server2Phone, _appSettings.TabAccess.AccServerPhoneNumberHistory);
        }

        /// <summary>
        /// Writes the suggestions of the server 1 address, port and phone boxes back into the
        /// history passed by ref. UpdateAutoCompleteSource gives server 1's boxes the newest list
        /// whenever a server 2 box is validated.
        /// </summary>
        public void SaveHistory(ref ProgramatorLX.Settings.TabAccessSettingsHistory history)
        {
            Functions.SaveHistory(ref this.tb_Server1Address, ref history.AccIPHistory);
            Functions.SaveHistory(ref this.tb_Server1Port, ref history.AccServerPortHistory);
            Functions.SaveHistory(ref this.tb_Server1Phone, ref history.AccServerPhoneNumberHistory);
        }

        /// <summary>
        /// Builds a fresh binding list and replaces the caller's field through ref, so a later
        /// ResetBindings refreshes the list that is actually shown.
        /// </summary>
        private BindingSource GetWorkingModesSource(ref BindingList<WorkingMode> bindingList, bool ServerlessAsUnused = false, bool LimitModes = false, WorkingMode.Mode modeReference = WorkingMode.Mode.Serverless)
        {
            // A new list on each call means DataSource changes from one object to another, which
            // makes the combo rebind. Example with LimitModes true and modeReference GPRS: SMS is
            // skipped, GPRSSMS is skipped, GPRS is added and Serverless is added, so the list is
            // GPRS, Serverless. With modeReference SMS the list holds only Serverless.
            bindingList = new BindingList<WorkingMode>();
            foreach(WorkingMode.Mode mode in this.WorkingModes)
            {
                bool add = true;
                // With LimitModes false every mode in WorkingModes is added. With it true, SMS
                // never matches a case and stays excluded.
                if (LimitModes)
                {
                    add = false;
                    switch (mode)
                    {
                        case WorkingMode.Mode.Serverless:
                            add = true;
                            break;

                        case WorkingMode.Mode.GPRS:
                            add = modeReference == WorkingMode.Mode.GPRS;
                            break;

                        case WorkingMode.Mode.GPRSSMS:
                            add = modeReference == WorkingMode.Mode.GPRSSMS;
                            break;
                    }
                }
                if (add)
                {
                    // ServerlessAsUnused is passed on to each item unchanged. SetDependencies
                    // passes the second-SIM flag here.
                    bindingList.Add(new WorkingMode(mode, ServerlessAsUnused));
                }
            }

            // The returned BindingSource wraps the list that was just stored back into the
            // caller's field.
            return new BindingSource { DataSource = bindingList };
        }

        private void MoveToTab(Control control)
        {
            // Re-parents the control upward until it sits directly on the Servers tab, adding each
            // parent's offset so it stays in place on screen. The loop is capped at 10 levels so a
            // control outside that tab cannot loop forever.
            for (int i = 10; control.Parent != this.tabServerConnection && i > 0; i--)
            {
                // Both offsets are read before the re-parent, because afterwards control.Parent is
                // already the next level up.
                int dx= control.Parent.Location.X;
                int dy = control.Parent.Location.Y;
                control.Parent = control.Parent.Parent;
                // Example: a box at (6,79) inside a group at (170,23) ends up at (176,102) on the
                // tab.
                control.Location = new Point(control.Location.X + dx, control.Location.Y + dy);
            }
        }

        /// <summary>
        /// The parameters are not read here. The transmitter tab is selected first, so the section
        /// opens on it.
        /// </summary>
        public override void Init(bool setInstallerMode = false, Memory.Device defaultDevice = null)
        {
            this.tc_LX20BAccess.SelectedTab = this.tabTransmitter;
            // Blocks dependency handlers while the controls are filled. SetDependencies runs once
            // at the end, after the decrement.
            _ignoreValueChange++;
            // The two-SIM PIN label is moved onto the single-SIM label's spot. SetDependencies
            // shows exactly one of the two, so the visible label always sits in the same place.
            this.lbl_TransmitterPinCode1.Location = this.lbl_TransmitterPinCode.Location;

            // The selections are cleared before the lists are refilled, so no preset is applied to
            // the APN fields at start-up.
            this.cb_Server1ApnList.SelectedIndex = -1;
            this.cb_Server2ApnList.SelectedIndex = -1;
            this.AddHistoryAPNList(ref this.cb_Server1ApnList);
            this.AddHistoryAPNList(ref this.cb_Server2ApnList);
            // The model has to be initialised before GetModelData reads it below.
            model.InitModel();

            // Both combos first get the full, unlimited list, so GetModelData and the first
            // SetOtherTabs call can read a selected value.
            this.cb_Server1WorkingMode.DataSource = GetWorkingModesSource (ref this.workingModes1, false, false, WorkingMode.Mode.Serverless);
            this.cb_Server2WorkingMode.DataSource = GetWorkingModesSource(ref this.workingModes2, false, false, WorkingMode.Mode.Serverless) ;

            // Init's own increment is still held while this runs. The SetDependencies call at the
            // end of GetModelData therefore returns at once, and the real refresh is the one at
            // the end of Init.
            this.GetModelData();
            // Invoked by hand so the inactive-SIM checkbox matches the loaded hours. Here the
            // counter is already above zero, so the checkbox's handler does not overwrite the
            // hours.
            this.num_TransmitterInactiveSIMTestHours_ValueChanged(this.num_TransmitterInactiveSIMTestHours, null);
 
            // These controls are lifted out of their group boxes onto the Servers tab itself. The
            // group boxes then act only as frames, which SetDependencies moves and resizes without
            // moving the fields.
            this.MoveToTab(this.cb_Server1WorkingMode);
            this.MoveToTab(this.cb_Server2WorkingMode);
            this.MoveToTab(this.tb_Server1Address);
            this.MoveToTab(this.tb_Server1Port);
            this.MoveToTab(this.tb_Server1Phone);
            this.MoveToTab(this.tb_Server2Address);
            this.MoveToTab(this.tb_Server2Port);
            this.MoveToTab(this.tb_Server2Phone);
            this.MoveToTab(this.lbl_SIM1);
            this.MoveToTab(this.lbl_SIM2);

            // The first APN panel leaves its group box as well. The box is then sent behind it, so
            // the panel stays on top and visible when SetDependencies hides the box for two SIMs.
            this.MoveToTab(this.pnl_Apn1);
            this.gb_ServersApn1.SendToBack();

            _ignoreValueChange--;
            // Runs after the decrement, and needs cb_Server1WorkingMode to have a selection
            // because its value is cast to the mode enum.
            SetOtherTabs();
            this.SetDependencies();
        }

        /// <summary>
        /// Passing true hides the service and installer codes and the SIM group on the transmitter
        /// tab. It also shows the no-access overlays that fill the other two tabs and brings them
        /// to the front, so they cover the controls. Passing false reverses all of this.
        /// </summary>
        public void SetInstallerViewMode(bool desiredInstallerViewMode)
        {
            doesNotHaveAccess3.Visible = desiredInstallerViewMode;
            tb_TransmitterServiceCode.Visible = !desiredInstallerViewMode;
            lbl_TransmitterServiceCode.Visible = !desiredInstallerViewMode;
            lbl_TransmitterInstallerCode.Visible = !desiredInstallerViewMode;
            tb_TransmitterRestrictedCode.Visible = !desiredInstallerViewMode;
            gb_TransmitterSIMCards.Visible = !desiredInstallerViewMode;

            doesNotHaveAccess1.Visible = desiredInstallerViewMode;
            doesNotHaveAccess1.BringToFront();
            doesNotHaveAccess2.Visible = desiredInstallerViewMode;
            doesNotHaveAccess2.BringToFront();

        }

        private void SetWorkingMode(ref ComboBox comboWorkingMode, string address, string port, string phone)
        {
            // Working mode is derived from which fields are filled: a phone number adds 1, an
            // address with a port adds 2. For example, phone only gives 1, address and port only
            // give 2, and all three give 3. The enum's numeric values must match this scheme,
            // otherwise the combo box gets a value it does not contain.
            byte val = 0;
            if (!string.IsNullOrEmpty(phone)) val += 1;
            if (!string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(port)) val += 2;
            WorkingMode.Mode mode = (WorkingMode.Mode)val;
            comboWorkingMode.SelectedValue = mode;
        }

        /// <summary>
        /// Fills every control from the model with handlers muted. Each Text, Checked or Value
        /// assignment would otherwise start its own SetDependencies or checkbox side effect partway
        /// through filling.
        /// </summary>
        private void GetModelData()
        {
            _ignoreValueChange++;

            this.tb_TransmitterServiceCode.Text = this.model.Transmitter.ServiceCode;
            this.tb_TransmitterRestrictedCode.Text = this.model.Transmitter.InstallerCode;
            this.tb_TransmitterPinCode1.Text = this.model.Transmitter.PinCode1;
            this.tb_TransmitterPinCode2.Text = this.model.Transmitter.PinCode2;
            this.chk_TransmitterSIMCard2Enabled.Checked = this.model.Transmitter.SIMCard2Enabled;
            Functions.SafeSetNumericUpDown(this.num_TransmitterInactiveSIMTestHours, this.model.Transmitter.InactiveSIMTestHours.ToHours());
            // The checkbox follows whether the stored raw value is non-zero. Its handler is muted
            // here, so it does not load the device default into the hours box.
            this.chk_TransmitterInactiveSIMTest.Checked = this.model.Transmitter.InactiveSIMTestHours.Value != 0;
            // The user-code box is enabled directly as well. If Checked keeps its old value, no
            // CheckedChanged event fires to do it.
            this.chk_TransmitterUserCode.Checked = !string.IsNullOrEmpty(this.model.Transmitter.UserPassword);
            this.tb_TransmitterUserCode.Enabled = this.chk_TransmitterUserCode.Checked;
            this.tb_TransmitterUserCode.Text = this.model.Transmitter.UserPassword;
            // The control-panel fields are only read and written when the device supports them;
            // the group box is hidden otherwise.
            if (this.device.Has.SmartConnect)
            {
                this.chk_SCEnable.Checked = this.model.Transmitter.SmartConnectEnabled;
                // Setting an unknown panel type can throw. In that case the selection falls back
                // to type 0.
                try
                {
                    this.cb_SCModel.SelectedValue = this.model.Transmitter.SmartConnectControlPanelType;
                }
                catch (Exception)
                {
                    // The cast keeps the boxed type ushort. SelectedValue matches items with
                    // Equals, so a boxed int 0 would not match a ushort value, and SetModelData
                    // later unboxes the value as ushort.
                    this.cb_SCModel.SelectedValue = (ushort)0;
                }
                this.tb_SCCode.Text = this.model.Transmitter.SmartConnectControlPanelInstallerCode;
            }

            // The sources are rebuilt before SetWorkingMode, because SelectedValue can only pick a
            // value that the current list contains.
            this.cb_Server1WorkingMode.DataSource = GetWorkingModesSource(ref this.workingModes1, false, false, WorkingMode.Mode.Serverless);
            // Both combos get the full list here. The limited backup list is only built once
            // SetDependencies runs.
            this.cb_Server2WorkingMode.DataSource = GetWorkingModesSource(ref this.workingModes2, false, false, WorkingMode.Mode.Serverless);

            // The modes are not stored in the model; they are derived from which server fields are
            // filled (see SetWorkingMode).
            this.SetWorkingMode(ref this.cb_Server1WorkingMode, this.model.Server1.Address, this.model.Server1.Port, this.model.Server1.Phone);
            this.SetWorkingMode(ref this.cb_Server2WorkingMode, this.model.Server2.Address, this.model.Server2.Port, this.model.Server2.Phone);

            // Each Text assignment raises TextChanged and so ServerParametersChanged. The counter
            // keeps those calls from recomputing before all fields are filled.
            this.tb_Server1Address.Text = this.model.Server1.Address;
            this.tb_Server1Port.Text = this.model.Server1.Port;
            this.tb_Server1Phone.Text = this.model.Server1.Phone;
            this.tb_Server1Apn.Text = this.model.Server1.APN;
            this.tb_Server1ApnUserId.Text = this.model.Server1.UserId;
            this.tb_Server1ApnUserPass.Text = this.model.Server1.UserPass;

            this.tb_Server2Address.Text = this.model.Server2.Address;
            this.tb_Server2Port.Text = this.model.Server2.Port;
            this.tb_Server2Phone.Text = this.model.Server2.Phone;
            this.tb_Server2Apn.Text = this.model.Server2.APN;
            this.tb_Server2ApnUserId.Text = this.model.Server2.UserId;
            this.tb_Server2ApnUserPass.Text = this.model.Server2.UserPass;

            // Test period, intervals and attempts are handled in seconds and counts, matching the
            // spin boxes on the Communication tab.
            Functions.SafeSetNumericUpDown(this.num_CommGprsTestEventsPeriod, this.model.Communication.GprsTestEventsPeriod.Seconds);
            Functions.SafeSetNumericUpDown(this.num_CommInterval1, this.model.Communication.Server1.Interval.Seconds);
            Functions.SafeSetNumericUpDown(this.num_CommInterval2, this.model.Communication.Server2.Interval.Seconds);
            Functions.SafeSetNumericUpDown(this.num_CommAttempts1, this.model.Communication.Server1.Attempts);
            Functions.SafeSetNumericUpDown(this.num_CommAttempts2, this.model.Communication.Server2.Attempts);

            // Sets the range from the device's limits for the backup-server disconnect time as
            // well as the value, instead of keeping the designer range of 0 to 86400.
            Functions.SetUpDownValueAndRange(ref this.num_CommDisconnect2, this.model.Communication.Server2.Disconnect.Seconds,
                this.device.Properties.MinDisconnectSecondaryServerSeconds, this.device.Properties.MaxDisconnectSecondaryServerSeconds);
            this.chk_CommDisconnect2.Checked = this.model.Communication.Server2.DisconnectEnabled;
            this.chk_CommAlwaysStartWithPrimary.Checked = this.model.Communication.AlwaysStartWithPrimary;

            // The value is set through the safe setter, so a model value outside the spin box
            // range does not throw.
            Functions.SafeSetNumericUpDown(this.num_ConnSMSModeAfterAttempts, this.model.Communication.SMSModeAfterAttempts);
            this.chk_CommFastEvents.Checked = this.model.Communication.FastEvents;
            // The SMS test period is in minutes, and its range also comes from the device
            // properties.
            Functions.SetUpDownValueAndRange(ref this.num_CommSmsTestEvents, this.model.Communication.SmsTestEventsPeriod.Minutes,
                this.device.Properties.MinSmsTestPeriodMinutes, this.device.Properties.MaxSmsTestPeriodMinutes);
            this.chk_CommSmsTestEvents.Checked = this.model.Communication.SmsTestEventsPeriodEnabled;

            // Called from LoadData, the counter is back to zero here, so the closing refresh
            // really runs. Called through Init, it is still positive and the refresh waits for
            // Init.
            _ignoreValueChange--;
            SetOtherTabs();
            this.SetDependencies();
        }

        /// <summary>
        /// The hidden template label holds the format string with a {0} slot. A translated template
        /// therefore changes the visible text. SMSModeInfoValue is passed as seconds, or -1 when no
        /// SMS path exists.
        /// </summary>
        private void SetInfo()
        {
            lbl_CommSMSModeSwitchInfo.Text = string.Format(lbl_CommSMSModeSwitchInfoTemplate.Text, Domain.Common.TypeConverters.SecondsToHMS(SMSModeInfoValue, "---"));
        }

        /// <summary>
        /// Only the three flags the model needs for SetGlobalOptions are written here. SetModelData
        /// calls this first, so a full save includes them as well.
        /// </summary>
        private void SetModelOptionsData()
        {
            this.model.Transmitter.SIMCard2Enabled = this.chk_TransmitterSIMCard2Enabled.Checked;
            this.model.Communication.AlwaysStartWithPrimary = this.chk_CommAlwaysStartWithPrimary.Checked;
            this.model.Communication.FastEvents = chk_CommFastEvents.Checked;
        }
        /// <summary>
        /// The reverse of GetModelData. Fields that SetDependencies cleared for unused transports
        /// are written as empty strings.
        /// </summary>
        private void SetModelData()
        {
            SetModelOptionsData();
            this.model.Transmitter.ServiceCode = this.tb_TransmitterServiceCode.Text;
            this.model.Transmitter.InstallerCode = this.tb_TransmitterRestrictedCode.Text;
            this.model.Transmitter.PinCode1 = this.tb_TransmitterPinCode1.Text;
            this.model.Transmitter.PinCode2 = this.tb_TransmitterPinCode2.Text;
            // Hours go back through FromHours. GetModelData reads the same value back with
            // ToHours.
            this.model.Transmitter.InactiveSIMTestHours.FromHours(this.num_TransmitterInactiveSIMTestHours.Value);
            // An unticked checkbox stores an empty password, whatever the box still shows.
            // GetModelData uses an empty password to leave the checkbox unticked.
            this.model.Transmitter.UserPassword = this.chk_TransmitterUserCode.Checked ? this.tb_TransmitterUserCode.Text : string.Empty;
            if (this.device.Has.SmartConnect)
            {
                this.model.Transmitter.SmartConnectEnabled = this.chk_SCEnable.Checked;
                // The unboxing needs a selected item whose value is a boxed ushort. A null or
                // differently typed value throws here.
                this.model.Transmitter.SmartConnectControlPanelType = (ushort)this.cb_SCModel.SelectedValue;
                this.model.Transmitter.SmartConnectControlPanelInstallerCode = this.tb_SCCode.Text;
            }

            this.model.Server1.Address = this.tb_Server1Address.Text;
            this.model.Server1.Port = this.tb_Server1Port.Text;
            this.model.Server1.Phone = this.tb_Server1Phone.Text;
            this.model.Server1.APN = this.tb_Server1Apn.Text;
            this.model.Server1.UserId = this.tb_Server1ApnUserId.Text;
            this.model.Server1.UserPass = this.tb_Server1ApnUserPass.Text;

            this.model.Server2.Address = this.tb_Server2Address.Text;
            this.model.Server2.Port = this.tb_Server2Port.Text;
            this.model.Server2.Phone = this.tb_Server2Phone.Text;
            this.model.Server2.APN = this.tb_Server2Apn.Text;
            this.model.Server2.UserId = this.tb_Server2ApnUserId.Text;
            this.model.Server2.UserPass = this.tb_Server2ApnUserPass.Text;

            this.model.Communication.GprsTestEventsPeriod.FromSeconds(this.num_CommGprsTestEventsPeriod.Value);
            this.model.Communication.Server1.Interval.FromSeconds(this.num_CommInterval1.Value);
            this.model.Communication.Server2.Interval.FromSeconds(this.num_CommInterval2.Value);
            this.model.Communication.Server1.Attempts = this.num_CommAttempts1.Value;
            this.model.Communication.Server2.Attempts = this.num_CommAttempts2.Value;
            // The disconnect seconds are stored even when the checkbox is off; the separate flag
            // below records whether they apply.
            this.model.Communication.Server2.Disconnect.Seconds = (uint)this.num_CommDisconnect2.Value;
            this.model.Communication.Server2.DisconnectEnabled = this.chk_CommDisconnect2.Checked;

            this.model.Communication.SMSModeAfterAttempts = this.num_ConnSMSModeAfterAttempts.Value;
            // Zero minutes is stored whenever the SMS test is unchecked, whatever the spin box
            // shows.
            this.model.Communication.SmsTestEventsPeriod.Minutes = this.chk_CommSmsTestEvents.Checked ? (uint)this.num_CommSmsTestEvents.Value : 0;
            this.model.Communication.SmsTestEventsPeriodEnabled = this.chk_CommSmsTestEvents.Checked;
        }

        /// <summary>
        /// Applies the current culture to the controls. ResetBindings makes both mode combos
        /// re-read each item's display text.
        /// </summary>
        public override void SetLocale()
        {
            Configurator.Localization.LocalizationManager.SetLocale(this);
            // Resource lookup for this class, used below for the text of the first control-panel
            // entry.
            Configurator.Resources.OtherDefaultCultureComponentResourceManager resources = new Configurator.Resources.OtherDefaultCultureComponentResourceManager(this.GetType());
            workingModes1.ResetBindings();
            workingModes2.ResetBindings();
            if (this.device.Has.SmartConnect)
            {
                // The data source is detached before the first label is changed and then rebound,
                // so the combo shows the translated text.
                this.cb_SCModel.DataSource = null;
                this.smartConnectControlPanelList.SetFirstElementLabel(resources.GetString("smartConnectSelectedNone"));
                this.cb_SCModel.DataSource = this.smartConnectControlPanelList;
                this.cb_SCModel.DisplayMember = "ControlPanelName";
                this.cb_SCModel.ValueMember = "ControlPanelType";
                // Re-applies the visibility of the model combo and code field, because rebinding
                // can change the selection.
                this.SmartConnectDependencies();
            }
            // Set after the localization pass, so this resource text is the one that shows.
            this.chk_TransmitterUserCode.Text = global::Resources.Resource.UserCode;
            // Re-formats the SMS info line with the template text that is now translated.
            this.SetInfo();
        }
        /// <summary>
        /// Wired to the user-code box's TextChanged. The ref goes to a local copy of the reference,
        /// so the helper can change the box's text but not which box this is.
        /// </summary>
        private void TextBoxOnlyNumeric_TextChanged(object sender, System.EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            Functions.TextFormatNumericWithLeadingZeroes(ref textBox);
        }


        /// <summary>
        /// The model is loaded first, then GetModelData copies it into the controls and refreshes
        /// dependencies, because the counter is zero on this path.
        /// </summary>
        public override void LoadData(Memory.Device device)
        {
            model.LoadDeviceData(device);
            GetModelData();

        }

        /// <summary>
        /// The controls are copied into the model first, so the model writes the values currently
        /// on screen into the device memory.
        /// </summary>
        public override void SaveData(Memory.Device device)
        {
            SetModelData();
            model.SaveDeviceData(device);
        }

        /// <summary>
        /// The option flags are refreshed from the checkboxes before the model merges them into the
        /// passed options value, which it returns.
        /// </summary>
        public override uint SetGlobalOptions(uint options)
        {
            SetModelOptionsData();
            return model.SetGlobalOptions(options);
        }

        /// <summary>
        /// Returns null when every check passes. Otherwise it returns the first failing text box,
        /// after showing its message and selecting its tab.
        /// </summary>
        public override Control ValidateConfig()
        {
            var rm_formBase = new Configurator.Resources.OtherDefaultCultureComponentResourceManager(this.GetType());
            var ci = System.Threading.Thread.CurrentThread.CurrentUICulture;

            Control control = null;
            TabPage firstTab = null;

            // Failures in the two code boxes belong to the transmitter tab. Once they pass,
            // firstTab switches to the Servers tab for the checks that follow.
            firstTab = this.tabTransmitter;
            // Each check runs only when the ones before it passed, so only the first empty field
            // is reported. The empty branches are intentional: CheckEmpty shows the message and
            // sets control as a side effect.
            if (this.CheckEmpty(this.tb_TransmitterServiceCode, ref control, Configurator.Resources.LocalResource.ValidateServiceCode))
            {
            }
            else if (this.CheckEmpty(this.tb_TransmitterRestrictedCode, ref control, Configurator.Resources.LocalResource.ValidateRestrictedUserServiceCode))
            {
            }
            else
            {
                firstTab = this.tabServerConnection;

                // Needs a selection in the server 1 combo, because the value is cast straight to
                // the mode enum.
                WorkingMode.Mode _mode1 = (WorkingMode.Mode)this.cb_Server1WorkingMode.SelectedValue;
                bool SIM2Exists = this.chk_TransmitterSIMCard2Enabled.Checked;

                // An SMS-type mode requires a phone number. Example: GPRS+SMS with an empty phone
                // box is reported here, before the address is checked.
                if (WorkingMode.IsSMS(_mode1) && this.CheckEmpty(this.tb_Server1Phone, ref control, Configurator.Resources.LocalResource.ValidateNrPhone))
                {
                }
                else if (WorkingMode.IsGprs(_mode1) && (CheckEmpty(this.tb_Server1Address, ref control, Configurator.Resources.LocalResource.ValidateIPAddress) ||
                                                        this.CheckEmpty(this.tb_Server1Port, ref control, Configurator.Resources.LocalResource.ValidatePort) ||
                                                        (!SIM2Exists && this.tb_Server2Port.Text.Trim().Length > 0 && this.CheckEmpty(this.tb_Server2Address, ref control, Configurator.Resources.LocalResource.ValidateIPAddress)) ||
                                                        (!SIM2Exists && this.tb_Server2Address.Text.Trim().Length > 0 && this.CheckEmpty(this.tb_Server2Port, ref control, Configurator.Resources.LocalResource.ValidatePort))))
                {
                }
                else
                {
                    // With two SIMs, the backup server is checked against its own mode instead of
                    // the half-filled-pair rule above.
                    if (SIM2Exists)
                    {
                        WorkingMode.Mode _mode2 = (WorkingMode.Mode)this.cb_Server2WorkingMode.SelectedValue;
                        if (WorkingMode.IsSMS(_mode2) && this.CheckEmpty(this.tb_Server2Phone, ref control, Configurator.Resources.LocalResource.ValidateNrPhone))
                        {
                        }
                        else if (WorkingMode.IsGprs(_mode2) && (this.CheckEmpty(this.tb_Server2Address, ref control, Configurator.Resources.LocalResource.ValidateIPAddress) ||
                                                                this.CheckEmpty(this.tb_Server2Port, ref control, Configurator.Resources.LocalResource.ValidatePort)))
                        {
                        }
                    }
                }
            }
            // Switches to the tab of the failing field so the returned control is visible when the
            // caller focuses it.
            if (control != null)
            {
                this.tc_LX20BAccess.SelectedTab = firstTab;
            }
            return control;
        }

        /// <summary>
        /// Shows the message and records the box only when it is empty. The return value also
        /// reports an error set by an earlier check, so chained calls stop at the first failure.
        /// </summary>
        bool CheckEmpty(TextBox textBox, ref Control errorControl, string message)
        {
            // The text is trimmed first, so a box holding only spaces counts as empty.
            if (textBox.Text.Trim().Length==0)
            {
                System.Windows.Forms.MessageBox.Show(message);
                errorControl = textBox;
            }
            return errorControl != null;
        }

        /// <summary>
        /// The SIM prefix is shown only with two SIMs, and the port line is omitted when the port
        /// is empty.
        /// </summary>
        private string ServerInfo(int SimNumber, string address, string port)
        {
            return
            (chk_TransmitterSIMCard2Enabled.Checked ? "SIM " + SimNumber.ToString() + System.Environment.NewLine : "") +
            address + System.Environment.NewLine +
            (port != "" ? Configurator.Resources.LocalResource.ComPort + ":" + port + System.Environment.NewLine : "");
        }

        /// <summary>
        /// Trimming raises TextChanged when the text changes, and that re-enters SetDependencies.
        /// The summaries are built from the trimmed values.
        /// </summary>
        private void RefreshServersInfo()
        {
            tb_Server1Address.Text = tb_Server1Address.Text.Trim();
            tb_Server2Address.Text = tb_Server2Address.Text.Trim();
            tb_Server1Port.Text = tb_Server1Port.Text.Trim();
            tb_Server2Port.Text = tb_Server2Port.Text.Trim();

            lbl_CommServer1Summary.Text = ServerInfo(1, tb_Server1Address.Text, tb_Server1Port.Text);
            lbl_CommServer2Summary.Text = ServerInfo(2, tb_Server2Address.Text, tb_Server2Port.Text);
        }

        /// <summary>
        /// Not gated by the counter. It runs whenever it is called, and needs a selected server 1
        /// mode for the cast.
        /// </summary>
        private void SetOtherTabs()
        {
            WorkingMode.Mode _mode1 = (WorkingMode.Mode)this.cb_Server1WorkingMode.SelectedValue;
            bool SIM2Exists = this.chk_TransmitterSIMCard2Enabled.Checked;
            this.myController.SetOtherTabs(_mode1, SIM2Exists);
        }

        /// <summary>
        /// Wired to the server 1 combo's SelectedIndexChanged. The controller is told about the new
        /// mode before this tab's own layout is refreshed.
        /// </summary>
        private void Server1_WorkingMode_Changed(object sender, System.EventArgs e)
        {
            SetOtherTabs();
            SetDependencies(sender, e);
        }

        /// <summary>
        /// The controller hears about the new SIM count first, then the copied mode feeds into the
        /// refresh at the end.
        /// </summary>
        private void chk_TransmitterSIMCard2Enabled_CheckedChanged(object sender, System.EventArgs e)
        {
            SetOtherTabs();
            if ((sender as CheckBox).Checked)
            {
                _ignoreValueChange++;
                // Enabling the second SIM copies server 1's mode to server 2 as a starting point,
                // without triggering a refresh in the middle of the change.
                this.cb_Server2WorkingMode.SelectedValue = this.cb_Server1WorkingMode.SelectedValue;
                _ignoreValueChange--;
            }
            SetDependencies(sender, e);
        }

        /// <summary>
        /// The nesting counter shared by Init, GetModelData, SetDependencies and the checkbox
        /// handlers. Anything above zero means controls are being set from code.
        /// </summary>
        private int _ignoreValueChange;

        /// <summary>
        /// The estimated seconds until SMS fallback, the device's fixed time when SMS events are
        /// immediate, or -1 when no SMS path exists. SetInfo reads it.
        /// </summary>
        private int SMSModeInfoValue;
        /// <summary>
        /// The optional parameters let this serve as an EventHandler. It is wired to the backup
        /// mode combo, the immediate-SMS checkbox and the SMS-threshold spin box, and it is also
        /// called directly.
        /// </summary>
        private void SetDependencies(object sender = null, System.EventArgs e = null)
        {
            // Any nonzero counter skips the whole refresh. Each increment must have a matching
            // decrement, or the tab stops updating.
            if (_ignoreValueChange > 0)
                return;

            bool SIM2Exists = chk_TransmitterSIMCard2Enabled.Checked;
            // With one SIM the plain PIN label shows. With two, the label for SIM 1 takes its
            // place, and the SIM 2 PIN and inactive-SIM test rows appear.
            lbl_TransmitterPinCode.Visible = !SIM2Exists;
            lbl_TransmitterPinCode1.Visible = SIM2Exists;
            lbl_TransmitterSim2AvailabilityNote.Enabled = SIM2Exists;
            lbl_TransmitterPinCode2.Enabled = SIM2Exists;
            tb_TransmitterPinCode2.Enabled = SIM2Exists;
            chk_TransmitterInactiveSIMTest.Enabled = SIM2Exists;
            num_TransmitterInactiveSIMTestHours.Enabled = SIM2Exists;
            lbl_TransmitterHourSymbol.Enabled = SIM2Exists;

            lbl_TransmitterPinCode2.Visible = SIM2Exists;
            tb_TransmitterPinCode2.Visible = SIM2Exists;
            chk_TransmitterInactiveSIMTest.Visible = SIM2Exists;
            num_TransmitterInactiveSIMTestHours.Visible = SIM2Exists;
            lbl_TransmitterHourSymbol.Visible = SIM2Exists;

            // The server group boxes take their position and height from hidden template boxes, a
            // tall one for two SIMs and a short one for a single SIM.
            this.gb_Server1.Location = new Point(this.gb_Server1.Location.X, SIM2Exists ? this.gb_refDouble.Location.Y : this.gb_refSingle.Location.Y);
            this.gb_Server2.Location = new Point(this.gb_Server2.Location.X, SIM2Exists ? this.gb_refDouble.Location.Y : this.gb_refSingle.Location.Y);
            this.gb_Server1.Size = new Size(this.gb_Server1.Size.Width, (SIM2Exists ? this.gb_refDouble.Size.Height : this.gb_refSingle.Size.Height));
            this.gb_Server2.Size = new Size(this.gb_Server2.Size.Width, (SIM2Exists ? this.gb_refDouble.Size.Height : this.gb_refSingle.Size.Height));
            // Sends both frames behind the fields that Init moved onto the tab, so resizing does
            // not cover them.
            this.gb_Server1.SendToBack();
            this.gb_Server2.SendToBack();

            // Reads both modes before the data sources are rebuilt below. Replacing a DataSource
            // resets the selection, so the previous choice is restored afterwards from these
            // values.
            WorkingMode.Mode mode1 = (cb_Server1WorkingMode.SelectedIndex >= 0) ? (WorkingMode.Mode)this.cb_Server1WorkingMode.SelectedValue : 0;
            WorkingMode.Mode mode2 = (cb_Server2WorkingMode.SelectedIndex >= 0) ? (WorkingMode.Mode)this.cb_Server2WorkingMode.SelectedValue : 0;

            // The counter suppresses the re-entrant SetDependencies calls that rebinding and
            // reselecting would trigger through SelectedIndexChanged.
            _ignoreValueChange++;
            // Server 1 always gets the full list. Only its display of serverless depends on the
            // second SIM.
            this.cb_Server1WorkingMode.DataSource = GetWorkingModesSource (ref this.workingModes1, SIM2Exists, false, WorkingMode.Mode.Serverless);
            this.cb_Server1WorkingMode.SelectedValue = mode1;

            // The backup server list is limited by server 1's mode: serverless is always offered,
            // and GPRS or GPRS+SMS only when server 1 uses that same mode. SMS is never offered
            // here.
            this.cb_Server2WorkingMode.DataSource = GetWorkingModesSource(ref this.workingModes2, SIM2Exists, true, mode1);
            this.cb_Server2WorkingMode.SelectedValue = mode2;
            // The previous backup mode may no longer be in the limited list. In that case the
            // first entry is selected and mode2 is refreshed so the rest of the method uses the
            // real value.
            if (this.cb_Server2WorkingMode.SelectedIndex == -1)
            {
                this.cb_Server2WorkingMode.SelectedIndex = 0;
                mode2 = (WorkingMode.Mode)this.cb_Server2WorkingMode.SelectedValue;
            }

            _ignoreValueChange--;

            // GPRS+SMS counts as both transports, so it sets both flags.
            var serv1SMS = mode1 == WorkingMode.Mode.SMS || mode1 == WorkingMode.Mode.GPRSSMS;
            var serv1Gprs = mode1 == WorkingMode.Mode.GPRS || mode1 == WorkingMode.Mode.GPRSSMS;
            var somethingConfigured1 = serv1Gprs | serv1SMS;
            if (!somethingConfigured1)
                cb_Server2WorkingMode.SelectedValue = WorkingMode.Mode.Serverless;

            // Example: server 1 on SMS leaves only Serverless in the backup list, so the combo is
            // disabled even though server 1 is configured.
            this.cb_Server2WorkingMode.Enabled = somethingConfigured1 & this.cb_Server2WorkingMode.Items.Count > 1;


            bool serv2SMS = mode2 == WorkingMode.Mode.SMS || mode2 == WorkingMode.Mode.GPRSSMS;
            bool serv2Gprs = mode2 == WorkingMode.Mode.GPRS || mode2 == WorkingMode.Mode.GPRSSMS;

            // Without a second SIM, the backup server shares server 1's transport. Its flags
            // mirror server 1, so its address and port fields stay enabled in the same cases.
            if (!SIM2Exists)
            {
                serv2Gprs = serv1Gprs;
                serv2SMS = serv1SMS;
            }
            // bothGprs gates the settings for switching between servers. The "at least" flags gate
            // the row labels and transport-wide settings shared by both columns.
            var bothGprs = serv1Gprs && serv2Gprs;
            var atlestGprs = serv1Gprs || serv2Gprs;
            var atlestSMS = serv1SMS || serv2SMS;

            // True only when both a mobile-data path and an SMS path exist, which is when falling
            // back to SMS after failed attempts can apply. Example: server 1 on GPRS+SMS sets it
            // on its own.
            var somethingConfigured2 = atlestSMS & atlestGprs;


            // The fields are trimmed before the "is set" checks so that whitespace-only input
            // counts as empty. Setting Text raises ServerParametersChanged, which re-enters this
            // method; unchanged text does not raise it again.
            tb_Server1Address.Text = tb_Server1Address.Text.Trim();
            tb_Server2Address.Text = tb_Server2Address.Text.Trim();
            tb_Server1Port.Text = tb_Server1Port.Text.Trim();
            tb_Server2Port.Text = tb_Server2Port.Text.Trim();
            tb_Server1Phone.Text = tb_Server1Phone.Text.Trim();
            tb_Server2Phone.Text = tb_Server2Phone.Text.Trim();
            bool serv1IpSet = !string.IsNullOrEmpty(tb_Server1Address.Text) && !string.IsNullOrEmpty(this.tb_Server1Port.Text);
            bool serv2IpSet = !string.IsNullOrEmpty(tb_Server2Address.Text) && !string.IsNullOrEmpty(this.tb_Server2Port.Text);
            bool serv1SMSSet = !string.IsNullOrEmpty(tb_Server1Phone.Text);
            bool serv2SMSSet = !string.IsNullOrEmpty(tb_Server2Phone.Text);

            var commGroup1 = !SIM2Exists ? (serv1Gprs & serv1IpSet) : true;
            var commGroup2 = !SIM2Exists ? (serv1Gprs & serv1SMSSet) : true;

            // With two SIMs the server 1 frame stays enabled even when server 1 has no mobile
            // data, because with two SIMs it also frames the SIM label.
            this.gb_Server1.Enabled = SIM2Exists | serv1Gprs;
            tb_Server1Address.Enabled = serv1Gprs;
            this.tb_Server1Port.Enabled = serv1Gprs;
            tb_Server1Phone.Enabled = serv1SMS;
            // With two SIMs the APN group box hides, but pnl_Apn1, which Init moved onto the tab,
            // stays visible next to pnl_Apn2.
            gb_ServersApn1.Visible = !SIM2Exists;
            this.gb_ServersApn1.Enabled = serv1Gprs;
            this.pnl_Apn1.Enabled = serv1Gprs;
            // Clears data for transports that are turned off so stale addresses, APNs or phone
            // numbers are never saved to the model.
            if (!serv1Gprs)
            {
                tb_Server1Address.Text = "";
                this.tb_Server1Port.Text = "";
                this.tb_Server1Apn.Text = "";
                this.tb_Server1ApnUserId.Text = "";
                this.tb_Server1ApnUserPass.Text = "";
                serv1IpSet = false;
            }
            if (!serv1SMS)
            {
                tb_Server1Phone.Text = "";
                serv1SMSSet = false;
            }

            // The backup frame is enabled only for mobile data. Its phone box was moved out of the
            // frame in Init, so the phone follows serv2SMS alone.
            this.gb_Server2.Enabled = serv2Gprs;
            this.tb_Server2Address.Enabled = serv2Gprs;
            this.tb_Server2Port.Enabled = serv2Gprs;
            this.tb_Server2Phone.Enabled = serv2SMS;
            this.pnl_Apn2.Enabled = serv2Gprs;
            // These assignments are not under the counter, so each change re-enters through
            // ServerParametersChanged. The nested pass sees the fields already cleared.
            if (!serv2Gprs)
            {
                this.tb_Server2Address.Text = "";
                this.tb_Server2Port.Text = "";
                this.tb_Server2Apn.Text = "";
                this.tb_Server2ApnUserId.Text = "";
                this.tb_Server2ApnUserPass.Text = "";
                serv2IpSet = false;
            }
            if (!serv2SMS)
            {
                tb_Server2Phone.Text = "";
            }

            // These row labels serve both columns, so each is enabled when either server uses its
            // transport.
            lbl_ServerSIMCard.Enabled = SIM2Exists;
            lbl_ServerAddress.Enabled = atlestGprs;
            lbl_ServerPort.Enabled = atlestGprs;
            lbl_ServersApnScheme.Enabled = atlestGprs;
            lbl_Apn.Enabled = atlestGprs;
            lbl_ServersApnUserId.Enabled = atlestGprs;
            lbl_ServersApnUserPass.Enabled = atlestGprs;
            lbl_ServerPhone.Enabled = atlestSMS;


            // Hidden with a single SIM, because then the backup server has no mode, phone or APN
            // of its own.
            lbl_ServerSIMCard.Visible = SIM2Exists;
            this.cb_Server2WorkingMode.Visible = SIM2Exists;
            pnl_Apn2.Visible = SIM2Exists;
            this.lbl_SIM1.Visible = SIM2Exists;
            this.lbl_SIM2.Visible = SIM2Exists;
            this.tb_Server2Phone.Visible = SIM2Exists;

            // A backup interval makes sense only when the backup server has a full address and
            // port, not just a mobile-data mode.
            this.gb_CommMobileData.Enabled = serv1Gprs;
            this.gb_CommServer1.Enabled = serv1Gprs;
            this.gb_CommServer2.Enabled = serv2Gprs;
            this.num_CommInterval1.Enabled = serv1Gprs;
            this.num_CommInterval2.Enabled = serv2Gprs & serv2IpSet;
            this.num_CommInterval1Sec.Enabled = serv1Gprs;
            this.num_CommInterval2Sec.Enabled = serv2Gprs & serv2IpSet;

            // The attempts before switching servers need two usable mobile-data servers, so both
            // boxes share one condition.
            this.num_CommAttempts1.Enabled = bothGprs & serv2IpSet;
            this.num_CommAttempts2.Enabled = bothGprs & serv2IpSet;
            this.chk_CommDisconnect2.Enabled = serv2Gprs & serv2IpSet;
            // A chained assignment: the spin box and its unit label get the same enabled state,
            // which also requires the checkbox to be ticked.
            this.num_CommDisconnect2.Enabled = this.lbl_CommDisconnect2Sec.Enabled = serv2Gprs & serv2IpSet & chk_CommDisconnect2.Checked;
            // The disconnect box is forced on while it is unusable. It is then checked again when
            // the backup server becomes available.
            if (!(serv2Gprs & serv2IpSet))
                chk_CommDisconnect2.Checked = true;

            this.lbl_CommGPRSTestEventsPeriod.Enabled = atlestGprs;
            this.num_CommGprsTestEventsPeriod.Enabled = atlestGprs;
            this.lbl_CommGprsTestEventsPeriodSec.Enabled = atlestGprs;

            this.chk_CommAlwaysStartWithPrimary.Enabled = bothGprs & serv2IpSet;

            // The SMS group stays enabled while any SMS path exists. The fallback settings inside
            // it need both transports.
            this.gb_CommSms.Enabled = atlestSMS | somethingConfigured2;
            this.lbl_CommSMSMode.Enabled = somethingConfigured2;
            this.num_ConnSMSModeAfterAttempts.Enabled = somethingConfigured2;
            this.chk_CommFastEvents.Enabled = somethingConfigured2;

            // The spin box and unit label are enabled only when an SMS path exists and the test
            // checkbox is ticked.
            this.num_CommSmsTestEvents.Enabled = this.lbl_CommSmsTestEventsMin.Enabled = atlestSMS & chk_CommSmsTestEvents.Checked;
            // The SMS test box is forced on while no SMS path exists, in the same way.
            if (!atlestSMS)
                chk_CommSmsTestEvents.Checked = true;


            // The template only supplies the format string for SetInfo and is never shown.
            lbl_CommSMSModeSwitchInfoTemplate.Visible = false;
            if (atlestSMS)
            {
                // Stays 0 when only SMS is configured, so the info line then shows a zero time.
                int calcTime = 0;
                var iterate = true;

                if (atlestGprs)
                {
                    int _ConnSMSModeAfterAttempts = (int)this.num_ConnSMSModeAfterAttempts.Value;
                    int iCounter = 0;
                    // Estimates the time before the device falls back to SMS. Attempts on server 1
                    // and then server 2 are counted in rounds until the SMS threshold is reached,
                    // and each attempt adds its server's interval. Example: threshold 5, server 1
                    // with 3 attempts at 70 s, server 2 with 3 attempts at 70 s. Round one takes
                    // 3×70 on server 1 and then only 2×70 on server 2, giving 350 s.
                    while (iCounter < _ConnSMSModeAfterAttempts && iterate)
                    {
                        int server1Attempts = 0;
                        int server2Attempts = 0;
                        if (serv1Gprs)
                        {
                            server1Attempts = (int)this.num_CommAttempts1.Value;
                            if (iCounter + server1Attempts >= _ConnSMSModeAfterAttempts)
                                server1Attempts = _ConnSMSModeAfterAttempts - iCounter;
                            calcTime += server1Attempts * (int)this.num_CommInterval1.Value;
                        }
                        // Example with a single mobile-data server: threshold 5, 3 attempts at 70
                        // s. Round one adds 210 s and brings the count to 3. Round two caps the
                        // attempts at 2 and adds 140 s, so the total is 350 s.
                        iCounter += server1Attempts;
                        if (serv2Gprs && iCounter < _ConnSMSModeAfterAttempts)
                        {
                            server2Attempts = (int)this.num_CommAttempts2.Value;
                            if (iCounter + server2Attempts >= _ConnSMSModeAfterAttempts)
                                server2Attempts = _ConnSMSModeAfterAttempts - iCounter;
                            calcTime += server2Attempts * (int)this.num_CommInterval2.Value;
                        }
                        iCounter += server2Attempts;
                        // Stops the loop when a round adds no attempts. Otherwise, with no usable
                        // mobile-data server, iCounter would never reach the threshold.
                        if (server1Attempts == 0 && server2Attempts == 0)
                            iterate = false;
                    }
                }
                SMSModeInfoValue = calcTime;
                // With immediate SMS events the estimate is replaced by the device's fixed
                // minimum, whatever the attempts and intervals give.
                if (this.chk_CommFastEvents.Checked)
                    SMSModeInfoValue = this.device.MIN_TIME_SMS;
            }
            else
                SMSModeInfoValue = -1;
            
            // Refreshes the info text and the control-panel fields at the end of each pass that
            // was not skipped.
            SetInfo();
            SmartConnectDependencies();
        }

        /// <summary>
        /// Runs even when the device lacks the feature, in which case only the hidden group's
        /// controls change. When enabled, the code field's visibility is left to the model combo's
        /// handler.
        /// </summary>
        private void SmartConnectDependencies()
        {
            bool enabled = this.chk_SCEnable.Checked;
            this.lbl_SCModel.Visible = enabled;
            this.cb_SCModel.Visible = enabled;
            if (enabled)
                this.cb_SCModel_SelectedIndexChanged(null, null);
            else
            {
                this.lbl_SCCode.Visible = enabled;
                this.tb_SCCode.Visible = enabled;
            }

        }

        /// <summary>
        /// Wired to the tab control. Switching tabs trims the server fields and rebuilds the
        /// summaries, so the Communication tab shows the current addresses.
        /// </summary>
        private void tabMainTab_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RefreshServersInfo();
        }

        private void AddHistoryAPNList(ref ComboBox cbo)
        {
            cbo.Items.Clear();
            // Stops at whichever is shorter, the stored array or CONST_MAX_HISTORY. Entries
            // without a name are skipped, so combo indexes can differ from array indexes when gaps
            // exist.
            for (int i = 0; i < this._appSettings.TabAccess.AccAccessPointParamsListHistory.Length && i < AppSettings.CONST_MAX_HISTORY; i++)
            {
                if (Functions.TextIsNotNull(this._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName))
                    cbo.Items.Add(this._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName);
            }
        }

        /// <summary>
        /// Wired to both add buttons. The sender picks which server's APN fields are saved as the
        /// new preset.
        /// </summary>
        private void btnAccAccessPointAdd_Click(object sender, System.EventArgs e)
        {
            bool server1 = (sender as Button) ==  this.bt_Server1AddApn;
            TextBox APNName = (server1 ? this.tb_Server1Apn : this.tb_Server2Apn);
            TextBox APNUser = (server1 ? this.tb_Server1ApnUserId : this.tb_Server2ApnUserId);
            TextBox APNpass = (server1 ? this.tb_Server1ApnUserPass : this.tb_Server2ApnUserPass);

            Configurator.forms.frmAccessPointHistoryAdd frmAccessPointHistoryAdd = new Configurator.forms.frmAccessPointHistoryAdd();
            frmAccessPointHistoryAdd.Init(this.ParentForm );
            // The dialog receives the preset array by ref, and its AccessPointName decides below
            // whether anything is stored.
            frmAccessPointHistoryAdd.SetMessage(ref this._appSettings.TabAccess.AccAccessPointParamsListHistory);
            frmAccessPointHistoryAdd.ShowDialog();
            // An empty name means the dialog was cancelled. Otherwise every entry shifts down one
            // slot, the oldest is dropped, and the new preset goes to slot 0.
            if (frmAccessPointHistoryAdd.AccessPointName.Length > 0)
            {
                // Example with CONST_MAX_HISTORY 10: slot 8 moves to 9, and so on, down to slot 0
                // moving to 1. The entry that was in slot 9 is gone.
                for (int i = AppSettings.CONST_MAX_HISTORY - 1; i > 0; i--)
                {
                    this._appSettings.TabAccess.AccAccessPointParamsListHistory[i] = this._appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1];
                }
                this._appSettings.TabAccess.AccAccessPointParamsListHistory[0].APN = APNName.Text;
                this._appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserID = APNUser.Text;
                this._appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserPass = APNpass.Text;
                this._appSettings.TabAccess.AccAccessPointParamsListHistory[0].ItemName = frmAccessPointHistoryAdd.AccessPointName;
                // Both combos are refilled because the two servers share one preset array.
                this.AddHistoryAPNList(ref this.cb_Server1ApnList);
                this.AddHistoryAPNList(ref this.cb_Server2ApnList);
            }
        }

        /// <summary>
        /// Wired to both preset combos. The first stored entry whose name equals the combo text
        /// fills that server's APN, user and password, so with duplicate names the earliest slot
        /// wins.
        /// </summary>
        private void cboAccAccessPointParamsList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool server1 = (sender as ComboBox) == this.cb_Server1ApnList;
            TextBox APNName = (server1 ? this.tb_Server1Apn : this.tb_Server2Apn);
            TextBox APNUser = (server1 ? this.tb_Server1ApnUserId : this.tb_Server2ApnUserId);
            TextBox APNpass = (server1 ? this.tb_Server1ApnUserPass : this.tb_Server2ApnUserPass);
            ComboBox cbo = (server1 ? this.cb_Server1ApnList : this.cb_Server2ApnList);


            if (Functions.TextIsNotNull(cbo.Text))
            {
                for (int i = 0; i < AppSettings.CONST_MAX_HISTORY; i++)
                {
                    if (Functions.TextIsNotNull(this._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName) && this._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName.Equals(cbo.Text))
                    {
                        APNName.Text = this._appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN;
                        APNUser.Text = this._appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID;
                        APNpass.Text = this._appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass;
                        break;
                    }
                }
            }
        }

        private void btnAccessAccessPointRemove_Click(object sender, System.EventArgs e)
        {
            // The combo index is used as the history array index. This matches only while no
            // empty-name entries come before it.
            int nrBtn = ((sender as Button) == this.bt_Server1DeleteApn) ? this.cb_Server1ApnList.SelectedIndex : this.cb_Server2ApnList.SelectedIndex;

            // Guards against no selection (-1) and any index beyond the array.
            if (nrBtn > -1 && nrBtn < AppSettings.CONST_MAX_HISTORY)
            {
                int i;
                // Shifts the later entries up over the removed one. After the loop i equals
                // CONST_MAX_HISTORY - 1, and that last slot is emptied by clearing its name.
                for (i = 0; i < AppSettings.CONST_MAX_HISTORY - 1; i++)
                {
                    if (i >= nrBtn)
                        this._appSettings.TabAccess.AccAccessPointParamsListHistory[i] = this._appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1];
                }
                this._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName = null;
                this.AddHistoryAPNList(ref this.cb_Server1ApnList);
                this.AddHistoryAPNList(ref this.cb_Server2ApnList);
            }
        }

        /// <summary>
        /// Muted while code sets the checkbox. SetDependencies later sets the same two controls
        /// again, using the SMS-path condition as well.
        /// </summary>
        private void chk_CommSmsTestEvents_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._ignoreValueChange > 0)
            {
                return;
            }
            CheckBox checkBox;
            if ((checkBox = (sender as CheckBox)) != null)
            {
                this.num_CommSmsTestEvents.Enabled = checkBox.Checked;
                this.lbl_CommSmsTestEventsMin.Enabled = checkBox.Checked;
            }
        }

        /// <summary>
        /// Wired to the hours spin box, and called directly from Init to sync the checkbox with the
        /// loaded value.
        /// </summary>
        private void num_TransmitterInactiveSIMTestHours_ValueChanged(object sender, System.EventArgs e)
        {
            NumericUpDown numericUpDown;
            if ((numericUpDown = (sender as NumericUpDown)) != null)
            {
                // A positive hours value ticks the checkbox with its handler muted, so the handler
                // does not reset the hours to the default. Zero unticks it, and that handler then
                // writes 0 again.
                if (numericUpDown.Value > decimal.Zero)
                {
                    if (!this.chk_TransmitterInactiveSIMTest.Checked)
                    {
                        this._ignoreValueChange++;
                        this.chk_TransmitterInactiveSIMTest.Checked = true;
                        this._ignoreValueChange--;
                        return;
                    }
                }
                else
                {
                    this.chk_TransmitterInactiveSIMTest.Checked = false;
                }
            }
        }

        /// <summary>
        /// Runs only with the counter at zero, so programmatic ticks from the hours handler or
        /// GetModelData leave the hours alone.
        /// </summary>
        private void chk_TransmitterInactiveSIMTest_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._ignoreValueChange == 0)
            {
                CheckBox checkBox;
                if ((checkBox = (sender as CheckBox)) != null)
                {
                    // Ticking loads the device's default hours and unticking sets 0. That value
                    // feeds back into the ValueChanged handler above.
                    this.num_TransmitterInactiveSIMTestHours.Value = checkBox.Checked ? this.device.Properties.DefaultInactiveSIMTestHours : 0m;
                }
            }
        }

        /// <summary>
        /// Muted while code sets the checkbox, for example when SetDependencies forces it on.
        /// SetDependencies then sets the enabled state with its fuller condition.
        /// </summary>
        private void chk_CommDisconnect2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._ignoreValueChange > 0)
            {
                return;
            }
            CheckBox checkBox;
            if ((checkBox = (sender as CheckBox)) != null)
            {
                this.num_CommDisconnect2.Enabled = checkBox.Checked;
                this.lbl_CommDisconnect2Sec.Enabled = checkBox.Checked;
            }
        }


        /// <summary>
        /// Wired to TextChanged of the six server address, port and phone boxes, so every edit,
        /// including programmatic ones, runs the full refresh unless the counter is raised.
        /// </summary>
        private void ServerParametersChanged(object sender, System.EventArgs e)
        {
            SetDependencies(sender, e);
        }

        /// <summary>
        /// Wired to Validating of the same six boxes. Example: suggestions a, b, c and text b give
        /// the list b, a, c. When the text is new, IndexOf returns -1 and no older entry is
        /// skipped.
        /// </summary>
        private void UpdateAutoCompleteSource(object sender, CancelEventArgs e)
        {
            if (!(sender is TextBox))
            {
                return;
            }
            TextBox txt = (TextBox)sender;
            var text = txt.Text.Trim();

            // Rebuilds the suggestion list with the current text first, followed by the earlier
            // entries minus any duplicate of it. The list is capped at CONST_MAX_HISTORY items.
            int indexCurrControl = txt.AutoCompleteCustomSource.IndexOf(text);
            if (text.Length>0)
            {
                var autoCompleteSource = new AutoCompleteStringCollection();
                autoCompleteSource.Add(text);
                int AutoCompleteMaxSize = 1;
                int iCounter = 0;
                foreach (string serv in txt.AutoCompleteCustomSource)
                {
                    if (AutoCompleteMaxSize < AppSettings.CONST_MAX_HISTORY && iCounter != indexCurrControl)
                    {
                        autoCompleteSource.Add(serv);
                        AutoCompleteMaxSize++;
                    }
                    iCounter++;
                }
                // The new list goes to the twin field of the other server. The edited box keeps
                // its own source, so the two share history one way at a time.
                if (txt == this.tb_Server1Address || txt == this.tb_Server2Address)
                {
                    if (txt != this.tb_Server1Address)
                        this.tb_Server1Address.AutoCompleteCustomSource = autoCompleteSource;
                    if (txt != this.tb_Server2Address)
                        this.tb_Server2Address.AutoCompleteCustomSource = autoCompleteSource;
                }
                else if (txt == this.tb_Server1Port || txt == this.tb_Server2Port)
                {
                    if (txt != this.tb_Server1Port)
                        this.tb_Server1Port.AutoCompleteCustomSource = autoCompleteSource;
                    if (txt != this.tb_Server2Port)
                        this.tb_Server2Port.AutoCompleteCustomSource = autoCompleteSource;
                }
                else if (txt == this.tb_Server1Phone || txt == this.tb_Server2Phone)
                {
                    if (txt != this.tb_Server1Phone)
                        this.tb_Server1Phone.AutoCompleteCustomSource = autoCompleteSource;
                    if (txt != this.tb_Server2Phone)
                        this.tb_Server2Phone.AutoCompleteCustomSource = autoCompleteSource;
                }
            }
            // Validation is never blocked; this handler only updates suggestions.
            e.Cancel = false;
        }

        private void chk_TransmitterUserCode_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox;
            if ((checkBox = (sender as CheckBox)) != null)
            {
                this.tb_TransmitterUserCode.Enabled = checkBox.Checked;
            }
        }

        /// <summary>
        /// Wired to the model combo and also called directly. The code field and its label show
        /// when the selected panel type needs a code, and stay visible if the value is not a ushort
        /// or the lookup throws.
        /// </summary>
        private void cb_SCModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                bool codeReq = true;
                // Non-ushort values, for example before binding completes, keep the code field
                // visible by default.
                if (this.cb_SCModel.SelectedValue is ushort)
                {
                    // The boxed ushort is unboxed first and then widened to int for the lookup.
                    codeReq = this.smartConnectControlPanelList.CodeRequired((int)((ushort)this.cb_SCModel.SelectedValue));
                }
                this.tb_SCCode.Visible = codeReq;
                this.lbl_SCCode.Visible = codeReq;
                
            }
            catch (Exception)
            {
                this.tb_SCCode.Visible = true;
                this.lbl_SCCode.Visible = true;
            }
        }

        /// <summary>
        /// Ticking or unticking the feature shows or hides the model combo and, through it, the
        /// code field.
        /// </summary>
        private void chk_SCEnable_CheckedChanged(object sender, EventArgs e)
        {
            SmartConnectDependencies();
        }

        /// <summary>
        /// Frees the components container only when disposing from code and a container exists,
        /// then lets the base class release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs and hooks the handlers above. It also sets the spin-box limits:
        /// intervals 70 to 1275 s in steps of 5, the mobile-data test period 20 to 259200 s,
        /// attempts from 1, the SMS threshold and test period 1 to 65535, and inactive-SIM hours 0
        /// to 24 with 12 as the start value.
        /// </summary>
        private void InitializeComponent()
        {
            this.tc_LX20BAccess = new System.Windows.Forms.TabControl();
            this.tabTransmitter = new System.Windows.Forms.TabPage();
            this.gb_TransmitterAccess = new System.Windows.Forms.GroupBox();
            this.chk_TransmitterUserCode = new System.Windows.Forms.CheckBox();
            this.tb_TransmitterUserCode = new System.Windows.Forms.TextBox();
            this.lbl_TransmitterInstallerCode = new System.Windows.Forms.Label();
            this.lbl_TransmitterServiceCode = new System.Windows.Forms.Label();
            this.tb_TransmitterServiceCode = new System.Windows.Forms.TextBox();
            this.tb_TransmitterRestrictedCode = new System.Windows.Forms.TextBox();
            this.gb_TransmitterSIMCards = new System.Windows.Forms.GroupBox();
            this.lbl_TransmitterPinCode1 = new System.Windows.Forms.Label();
            this.lbl_TransmitterSim2AvailabilityNote = new System.Windows.Forms.Label();
            this.lbl_TransmitterHourSymbol = new System.Windows.Forms.Label();
            this.lbl_TransmitterPinCode = new System.Windows.Forms.Label();
            this.num_TransmitterInactiveSIMTestHours = new System.Windows.Forms.NumericUpDown();
            this.tb_TransmitterPinCode1 = new System.Windows.Forms.TextBox();
            this.chk_TransmitterInactiveSIMTest = new System.Windows.Forms.CheckBox();
            this.chk_TransmitterSIMCard2Enabled = new System.Windows.Forms.CheckBox();
            this.lbl_TransmitterPinCode2 = new System.Windows.Forms.Label();
            this.tb_TransmitterPinCode2 = new System.Windows.Forms.TextBox();
            this.doesNotHaveAccess3 = new Configurator.Forms.Controls.DoesNotHaveAccess();
            this.tabServerConnection = new System.Windows.Forms.TabPage();
            this.pnl_Apn2 = new System.Windows.Forms.Panel();
            this.cb_Server2ApnList = new System.Windows.Forms.ComboBox();
            this.bt_Server2AddApn = new System.Windows.Forms.Button();
            this.tb_Server2Apn = new System.Windows.Forms.TextBox();
            this.bt_Server2DeleteApn = new System.Windows.Forms.Button();
            this.tb_Server2ApnUserPass = new System.Windows.Forms.TextBox();
            this.tb_Server2ApnUserId = new System.Windows.Forms.TextBox();
            this.gb_refSingle = new System.Windows.Forms.GroupBox();
            this.tb_Server2Phone = new System.Windows.Forms.TextBox();
            this.gb_ServersApn1 = new System.Windows.Forms.GroupBox();
            this.pnl_Apn1 = new System.Windows.Forms.Panel();
            this.cb_Server1ApnList = new System.Windows.Forms.ComboBox();
            this.tb_Server1ApnUserId = new System.Windows.Forms.TextBox();
            this.bt_Server1AddApn = new System.Windows.Forms.Button();
            this.tb_Server1ApnUserPass = new System.Windows.Forms.TextBox();
            this.bt_Server1DeleteApn = new System.Windows.Forms.Button();
            this.tb_Server1Apn = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tb_Server1Phone = new System.Windows.Forms.TextBox();
            this.lbl_ServersApnScheme = new System.Windows.Forms.Label();
            this.lbl_ServerPhone = new System.Windows.Forms.Label();
            this.lbl_ServersApnUserPass = new System.Windows.Forms.Label();
            this.cb_Server1WorkingMode = new System.Windows.Forms.ComboBox();
            this.lbl_ServersApnUserId = new System.Windows.Forms.Label();
            this.lbl_ServerWorkingMode = new System.Windows.Forms.Label();
            this.lbl_ServerSIMCard = new System.Windows.Forms.Label();
            this.lbl_Apn = new System.Windows.Forms.Label();
            this.lbl_ServerAddress = new System.Windows.Forms.Label();
            this.lbl_ServerPort = new System.Windows.Forms.Label();
            this.gb_Server1 = new System.Windows.Forms.GroupBox();
            this.tb_Server1Port = new System.Windows.Forms.TextBox();
            this.lbl_SIM1 = new System.Windows.Forms.Label();
            this.tb_Server1Address = new System.Windows.Forms.TextBox();
            this.gb_Server2 = new System.Windows.Forms.GroupBox();
            this.lbl_SIM2 = new System.Windows.Forms.Label();
            this.tb_Server2Port = new System.Windows.Forms.TextBox();
            this.tb_Server2Address = new System.Windows.Forms.TextBox();
            this.cb_Server2WorkingMode = new System.Windows.Forms.ComboBox();
            this.gb_refDouble = new System.Windows.Forms.GroupBox();
            this.doesNotHaveAccess1 = new Configurator.Forms.Controls.DoesNotHaveAccess();
            this.tabCommunicaton = new System.Windows.Forms.TabPage();
            this.gb_CommServer2 = new System.Windows.Forms.GroupBox();
            this.lbl_CommServer2Summary = new System.Windows.Forms.Label();
            this.num_CommInterval2Sec = new System.Windows.Forms.Label();
            this.lbl_CommDisconnect2Sec = new System.Windows.Forms.Label();
            this.chk_CommDisconnect2 = new System.Windows.Forms.CheckBox();
            this.num_CommInterval2 = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommDisconnect2 = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommAttempts2 = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.gb_CommServer1 = new System.Windows.Forms.GroupBox();
            this.lbl_CommServer1Summary = new System.Windows.Forms.Label();
            this.num_CommInterval1 = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommInterval1Sec = new System.Windows.Forms.Label();
            this.num_CommAttempts1 = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.gb_CommSms = new System.Windows.Forms.GroupBox();
            this.lbl_CommSMSModeSwitchInfo = new System.Windows.Forms.Label();
            this.lbl_CommSMSMode = new System.Windows.Forms.Label();
            this.lbl_CommSmsTestEventsMin = new System.Windows.Forms.Label();
            this.chk_CommFastEvents = new System.Windows.Forms.CheckBox();
            this.lbl_CommSMSModeSwitchInfoTemplate = new System.Windows.Forms.Label();
            this.chk_CommSmsTestEvents = new System.Windows.Forms.CheckBox();
            this.num_CommSmsTestEvents = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_ConnSMSModeAfterAttempts = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.gb_CommMobileData = new System.Windows.Forms.GroupBox();
            this.lbl_CommGprsTestEventsPeriodSec = new System.Windows.Forms.Label();
            this.lbl_CommInterval = new System.Windows.Forms.Label();
            this.chk_CommAlwaysStartWithPrimary = new System.Windows.Forms.CheckBox();
            this.lbl_CommDisconnect = new System.Windows.Forms.Label();
            this.lbl_CommAttemptsSwitching = new System.Windows.Forms.Label();
            this.lbl_CommGPRSTestEventsPeriod = new System.Windows.Forms.Label();
            this.num_CommGprsTestEventsPeriod = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.doesNotHaveAccess2 = new Configurator.Forms.Controls.DoesNotHaveAccess();
            this.doesNotHaveAccess = new Configurator.Forms.Controls.DoesNotHaveAccess();
            this.cgb_TransmitterSim = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.gb_SmartConnect = new System.Windows.Forms.GroupBox();
            this.lbl_SCCode = new System.Windows.Forms.Label();
            this.lbl_SCModel = new System.Windows.Forms.Label();
            this.tb_SCCode = new System.Windows.Forms.TextBox();
            this.cb_SCModel = new System.Windows.Forms.ComboBox();
            this.chk_SCEnable = new System.Windows.Forms.CheckBox();
            this.tc_LX20BAccess.SuspendLayout();
            this.tabTransmitter.SuspendLayout();
            this.gb_TransmitterAccess.SuspendLayout();
            this.gb_TransmitterSIMCards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransmitterInactiveSIMTestHours)).BeginInit();
            this.tabServerConnection.SuspendLayout();
            this.pnl_Apn2.SuspendLayout();
            this.gb_ServersApn1.SuspendLayout();
            this.pnl_Apn1.SuspendLayout();
            this.gb_Server1.SuspendLayout();
            this.gb_Server2.SuspendLayout();
            this.tabCommunicaton.SuspendLayout();
            this.gb_CommServer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommInterval2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommDisconnect2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts2)).BeginInit();
            this.gb_CommServer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommInterval1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts1)).BeginInit();
            this.gb_CommSms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommSmsTestEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ConnSMSModeAfterAttempts)).BeginInit();
            this.gb_CommMobileData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsTestEventsPeriod)).BeginInit();
            this.gb_SmartConnect.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_LX20BAccess
            // 
            this.tc_LX20BAccess.Controls.Add(this.tabTransmitter);
            this.tc_LX20BAccess.Controls.Add(this.tabServerConnection);
            this.tc_LX20BAccess.Controls.Add(this.tabCommunicaton);
            this.tc_LX20BAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_LX20BAccess.Location = new System.Drawing.Point(0, 0);
            this.tc_LX20BAccess.Name = "tc_LX20BAccess";
            this.tc_LX20BAccess.SelectedIndex = 0;
            this.tc_LX20BAccess.Size = new System.Drawing.Size(620, 468);
            this.tc_LX20BAccess.TabIndex = 0;
            this.tc_LX20BAccess.SelectedIndexChanged += new System.EventHandler(this.tabMainTab_SelectedIndexChanged);
            // 
            // tabTransmitter
            // 
            this.tabTransmitter.BackColor = System.Drawing.Color.White;
            this.tabTransmitter.Controls.Add(this.gb_SmartConnect);
            this.tabTransmitter.Controls.Add(this.gb_TransmitterAccess);
            this.tabTransmitter.Controls.Add(this.gb_TransmitterSIMCards);
            this.tabTransmitter.Controls.Add(this.doesNotHaveAccess3);
            this.tabTransmitter.Location = new System.Drawing.Point(4, 22);
            this.tabTransmitter.Name = "tabTransmitter";
            this.tabTransmitter.Padding = new System.Windows.Forms.Padding(3);
            this.tabTransmitter.Size = new System.Drawing.Size(612, 442);
            this.tabTransmitter.TabIndex = 0;
            this.tabTransmitter.Text = "Transmitter";
            // 
            // gb_TransmitterAccess
            // 
            this.gb_TransmitterAccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_TransmitterAccess.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_TransmitterAccess.Controls.Add(this.chk_TransmitterUserCode);
            this.gb_TransmitterAccess.Controls.Add(this.tb_TransmitterUserCode);
            this.gb_TransmitterAccess.Controls.Add(this.lbl_TransmitterInstallerCode);
            this.gb_TransmitterAccess.Controls.Add(this.lbl_TransmitterServiceCode);
            this.gb_TransmitterAccess.Controls.Add(this.tb_TransmitterServiceCode);
            this.gb_TransmitterAccess.Controls.Add(this.tb_TransmitterRestrictedCode);
            this.gb_TransmitterAccess.Location = new System.Drawing.Point(146, 26);
            this.gb_TransmitterAccess.Name = "gb_TransmitterAccess";
            this.gb_TransmitterAccess.Size = new System.Drawing.Size(320, 112);
            this.gb_TransmitterAccess.TabIndex = 11;
            this.gb_TransmitterAccess.TabStop = false;
            this.gb_TransmitterAccess.Text = "Access";
            // 
            // chk_TransmitterUserCode
            // 
            this.chk_TransmitterUserCode.AutoSize = true;
            this.chk_TransmitterUserCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_TransmitterUserCode.Location = new System.Drawing.Point(19, 80);
            this.chk_TransmitterUserCode.Name = "chk_TransmitterUserCode";
            this.chk_TransmitterUserCode.Size = new System.Drawing.Size(96, 17);
            this.chk_TransmitterUserCode.TabIndex = 3;
            this.chk_TransmitterUserCode.Text = "User password";
            this.chk_TransmitterUserCode.UseVisualStyleBackColor = true;
            this.chk_TransmitterUserCode.CheckedChanged += new System.EventHandler(this.chk_TransmitterUserCode_CheckedChanged);
            // 
            // tb_TransmitterUserCode
            // 
            this.tb_TransmitterUserCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_TransmitterUserCode.Location = new System.Drawing.Point(218, 77);
            this.tb_TransmitterUserCode.MaxLength = 31;
            this.tb_TransmitterUserCode.Name = "tb_TransmitterUserCode";
            this.tb_TransmitterUserCode.PasswordChar = '*';
            this.tb_TransmitterUserCode.Size = new System.Drawing.Size(73, 20);
            this.tb_TransmitterUserCode.TabIndex = 4;
            this.tb_TransmitterUserCode.TextChanged += new System.EventHandler(this.TextBoxOnlyNumeric_TextChanged);
            // 
            // lbl_TransmitterInstallerCode
            // 
            this.lbl_TransmitterInstallerCode.AutoSize = true;
            this.lbl_TransmitterInstallerCode.BackColor = System.Drawing.Color.White;
            this.lbl_TransmitterInstallerCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TransmitterInstallerCode.Location = new System.Drawing.Point(16, 54);
            this.lbl_TransmitterInstallerCode.MaximumSize = new System.Drawing.Size(190, 0);
            this.lbl_TransmitterInstallerCode.Name = "lbl_TransmitterInstallerCode";
            this.lbl_TransmitterInstallerCode.Size = new System.Drawing.Size(71, 13);
            this.lbl_TransmitterInstallerCode.TabIndex = 0;
            this.lbl_TransmitterInstallerCode.Text = "Installer Code";
            // 
            // lbl_TransmitterServiceCode
            // 
            this.lbl_TransmitterServiceCode.AutoSize = true;
            this.lbl_TransmitterServiceCode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TransmitterServiceCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TransmitterServiceCode.Location = new System.Drawing.Point(16, 28);
            this.lbl_TransmitterServiceCode.Name = "lbl_TransmitterServiceCode";
            this.lbl_TransmitterServiceCode.Size = new System.Drawing.Size(71, 13);
            this.lbl_TransmitterServiceCode.TabIndex = 0;
            this.lbl_TransmitterServiceCode.Text = "Service Code";
            // 
            // tb_TransmitterServiceCode
            // 
            this.tb_TransmitterServiceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_TransmitterServiceCode.Location = new System.Drawing.Point(218, 25);
            this.tb_TransmitterServiceCode.MaxLength = 7;
            this.tb_TransmitterServiceCode.Name = "tb_TransmitterServiceCode";
            this.tb_TransmitterServiceCode.Size = new System.Drawing.Size(73, 20);
            this.tb_TransmitterServiceCode.TabIndex = 1;
            // 
            // tb_TransmitterRestrictedCode
            // 
            this.tb_TransmitterRestrictedCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_TransmitterRestrictedCode.Location = new System.Drawing.Point(218, 51);
            this.tb_TransmitterRestrictedCode.MaxLength = 7;
            this.tb_TransmitterRestrictedCode.Name = "tb_TransmitterRestrictedCode";
            this.tb_TransmitterRestrictedCode.Size = new System.Drawing.Size(73, 20);
            this.tb_TransmitterRestrictedCode.TabIndex = 2;
            // 
            // gb_TransmitterSIMCards
            // 
            this.gb_TransmitterSIMCards.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_TransmitterSIMCards.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_TransmitterSIMCards.Controls.Add(this.lbl_TransmitterPinCode1);
            this.gb_TransmitterSIMCards.Controls.Add(this.lbl_TransmitterSim2AvailabilityNote);
            this.gb_TransmitterSIMCards.Controls.Add(this.lbl_TransmitterHourSymbol);
            this.gb_TransmitterSIMCards.Controls.Add(this.lbl_TransmitterPinCode);
            this.gb_TransmitterSIMCards.Controls.Add(this.num_TransmitterInactiveSIMTestHours);
            this.gb_TransmitterSIMCards.Controls.Add(this.tb_TransmitterPinCode1);
            this.gb_TransmitterSIMCards.Controls.Add(this.chk_TransmitterInactiveSIMTest);
            this.gb_TransmitterSIMCards.Controls.Add(this.chk_TransmitterSIMCard2Enabled);
            this.gb_TransmitterSIMCards.Controls.Add(this.lbl_TransmitterPinCode2);
            this.gb_TransmitterSIMCards.Controls.Add(this.tb_TransmitterPinCode2);
            this.gb_TransmitterSIMCards.Location = new System.Drawing.Point(146, 144);
            this.gb_TransmitterSIMCards.Name = "gb_TransmitterSIMCards";
            this.gb_TransmitterSIMCards.Size = new System.Drawing.Size(320, 174);
            this.gb_TransmitterSIMCards.TabIndex = 10;
            this.gb_TransmitterSIMCards.TabStop = false;
            this.gb_TransmitterSIMCards.Text = "SIM Cards";
            // 
            // lbl_TransmitterPinCode1
            // 
            this.lbl_TransmitterPinCode1.AutoSize = true;
            this.lbl_TransmitterPinCode1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TransmitterPinCode1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TransmitterPinCode1.Location = new System.Drawing.Point(120, 16);
            this.lbl_TransmitterPinCode1.Name = "lbl_TransmitterPinCode1";
            this.lbl_TransmitterPinCode1.Size = new System.Drawing.Size(81, 13);
            this.lbl_TransmitterPinCode1.TabIndex = 8;
            this.lbl_TransmitterPinCode1.Text = "SIM Card 1 PIN";
            // 
            // lbl_TransmitterSim2AvailabilityNote
            // 
            this.lbl_TransmitterSim2AvailabilityNote.BackColor = System.Drawing.Color.White;
            this.lbl_TransmitterSim2AvailabilityNote.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbl_TransmitterSim2AvailabilityNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TransmitterSim2AvailabilityNote.Location = new System.Drawing.Point(35, 73);
            this.lbl_TransmitterSim2AvailabilityNote.Name = "lbl_TransmitterSim2AvailabilityNote";
            this.lbl_TransmitterSim2AvailabilityNote.Size = new System.Drawing.Size(265, 40);
            this.lbl_TransmitterSim2AvailabilityNote.TabIndex = 7;
            this.lbl_TransmitterSim2AvailabilityNote.Text = "NOTE: This functionality works only if the device has two SIM card slots on board." +
                "";
            // 
            // lbl_TransmitterHourSymbol
            // 
            this.lbl_TransmitterHourSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_TransmitterHourSymbol.AutoSize = true;
            this.lbl_TransmitterHourSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TransmitterHourSymbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TransmitterHourSymbol.Location = new System.Drawing.Point(295, 144);
            this.lbl_TransmitterHourSymbol.Name = "lbl_TransmitterHourSymbol";
            this.lbl_TransmitterHourSymbol.Size = new System.Drawing.Size(19, 13);
            this.lbl_TransmitterHourSymbol.TabIndex = 6;
            this.lbl_TransmitterHourSymbol.Text = "[h]";
            // 
            // lbl_TransmitterPinCode
            // 
            this.lbl_TransmitterPinCode.AutoSize = true;
            this.lbl_TransmitterPinCode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TransmitterPinCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TransmitterPinCode.Location = new System.Drawing.Point(16, 27);
            this.lbl_TransmitterPinCode.Name = "lbl_TransmitterPinCode";
            this.lbl_TransmitterPinCode.Size = new System.Drawing.Size(72, 13);
            this.lbl_TransmitterPinCode.TabIndex = 0;
            this.lbl_TransmitterPinCode.Text = "SIM Card PIN";
            // 
            // num_TransmitterInactiveSIMTestHours
            // 
            this.num_TransmitterInactiveSIMTestHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.num_TransmitterInactiveSIMTestHours.Location = new System.Drawing.Point(244, 142);
            this.num_TransmitterInactiveSIMTestHours.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.num_TransmitterInactiveSIMTestHours.Name = "num_TransmitterInactiveSIMTestHours";
            this.num_TransmitterInactiveSIMTestHours.Size = new System.Drawing.Size(47, 20);
            this.num_TransmitterInactiveSIMTestHours.TabIndex = 5;
            this.num_TransmitterInactiveSIMTestHours.Tag = "";
            this.num_TransmitterInactiveSIMTestHours.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.num_TransmitterInactiveSIMTestHours.ValueChanged += new System.EventHandler(this.num_TransmitterInactiveSIMTestHours_ValueChanged);
            // 
            // tb_TransmitterPinCode1
            // 
            this.tb_TransmitterPinCode1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_TransmitterPinCode1.Location = new System.Drawing.Point(244, 24);
            this.tb_TransmitterPinCode1.MaxLength = 4;
            this.tb_TransmitterPinCode1.Name = "tb_TransmitterPinCode1";
            this.tb_TransmitterPinCode1.Size = new System.Drawing.Size(47, 20);
            this.tb_TransmitterPinCode1.TabIndex = 1;
            // 
            // chk_TransmitterInactiveSIMTest
            // 
            this.chk_TransmitterInactiveSIMTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_TransmitterInactiveSIMTest.AutoSize = true;
            this.chk_TransmitterInactiveSIMTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_TransmitterInactiveSIMTest.Location = new System.Drawing.Point(38, 143);
            this.chk_TransmitterInactiveSIMTest.Name = "chk_TransmitterInactiveSIMTest";
            this.chk_TransmitterInactiveSIMTest.Size = new System.Drawing.Size(138, 17);
            this.chk_TransmitterInactiveSIMTest.TabIndex = 4;
            this.chk_TransmitterInactiveSIMTest.Text = "Test inactive SIM every";
            this.chk_TransmitterInactiveSIMTest.UseVisualStyleBackColor = true;
            this.chk_TransmitterInactiveSIMTest.CheckedChanged += new System.EventHandler(this.chk_TransmitterInactiveSIMTest_CheckedChanged);
            // 
            // chk_TransmitterSIMCard2Enabled
            // 
            this.chk_TransmitterSIMCard2Enabled.AutoSize = true;
            this.chk_TransmitterSIMCard2Enabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_TransmitterSIMCard2Enabled.Location = new System.Drawing.Point(19, 53);
            this.chk_TransmitterSIMCard2Enabled.Name = "chk_TransmitterSIMCard2Enabled";
            this.chk_TransmitterSIMCard2Enabled.Size = new System.Drawing.Size(131, 17);
            this.chk_TransmitterSIMCard2Enabled.TabIndex = 2;
            this.chk_TransmitterSIMCard2Enabled.Text = "Use backup SIM Card";
            this.chk_TransmitterSIMCard2Enabled.UseVisualStyleBackColor = true;
            this.chk_TransmitterSIMCard2Enabled.CheckedChanged += new System.EventHandler(this.chk_TransmitterSIMCard2Enabled_CheckedChanged);
            // 
            // lbl_TransmitterPinCode2
            // 
            this.lbl_TransmitterPinCode2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_TransmitterPinCode2.AutoSize = true;
            this.lbl_TransmitterPinCode2.BackColor = System.Drawing.Color.White;
            this.lbl_TransmitterPinCode2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TransmitterPinCode2.Location = new System.Drawing.Point(35, 119);
            this.lbl_TransmitterPinCode2.MaximumSize = new System.Drawing.Size(190, 0);
            this.lbl_TransmitterPinCode2.Name = "lbl_TransmitterPinCode2";
            this.lbl_TransmitterPinCode2.Size = new System.Drawing.Size(81, 13);
            this.lbl_TransmitterPinCode2.TabIndex = 0;
            this.lbl_TransmitterPinCode2.Text = "SIM Card 2 PIN";
            // 
            // tb_TransmitterPinCode2
            // 
            this.tb_TransmitterPinCode2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_TransmitterPinCode2.Location = new System.Drawing.Point(244, 116);
            this.tb_TransmitterPinCode2.MaxLength = 4;
            this.tb_TransmitterPinCode2.Name = "tb_TransmitterPinCode2";
            this.tb_TransmitterPinCode2.Size = new System.Drawing.Size(47, 20);
            this.tb_TransmitterPinCode2.TabIndex = 3;
            // 
            // doesNotHaveAccess3
            // 
            this.doesNotHaveAccess3.AutoSize = true;
            this.doesNotHaveAccess3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doesNotHaveAccess3.Location = new System.Drawing.Point(3, 3);
            this.doesNotHaveAccess3.Name = "doesNotHaveAccess3";
            this.doesNotHaveAccess3.Size = new System.Drawing.Size(606, 436);
            this.doesNotHaveAccess3.TabIndex = 12;
            // 
            // tabServerConnection
            // 
            this.tabServerConnection.Controls.Add(this.pnl_Apn2);
            this.tabServerConnection.Controls.Add(this.gb_refSingle);
            this.tabServerConnection.Controls.Add(this.tb_Server2Phone);
            this.tabServerConnection.Controls.Add(this.gb_ServersApn1);
            this.tabServerConnection.Controls.Add(this.tb_Server1Phone);
            this.tabServerConnection.Controls.Add(this.lbl_ServersApnScheme);
            this.tabServerConnection.Controls.Add(this.lbl_ServerPhone);
            this.tabServerConnection.Controls.Add(this.lbl_ServersApnUserPass);
            this.tabServerConnection.Controls.Add(this.cb_Server1WorkingMode);
            this.tabServerConnection.Controls.Add(this.lbl_ServersApnUserId);
            this.tabServerConnection.Controls.Add(this.lbl_ServerWorkingMode);
            this.tabServerConnection.Controls.Add(this.lbl_ServerSIMCard);
            this.tabServerConnection.Controls.Add(this.lbl_Apn);
            this.tabServerConnection.Controls.Add(this.lbl_ServerAddress);
            this.tabServerConnection.Controls.Add(this.lbl_ServerPort);
            this.tabServerConnection.Controls.Add(this.gb_Server1);
            this.tabServerConnection.Controls.Add(this.gb_Server2);
            this.tabServerConnection.Controls.Add(this.gb_refDouble);
            this.tabServerConnection.Controls.Add(this.doesNotHaveAccess1);
            this.tabServerConnection.Location = new System.Drawing.Point(4, 22);
            this.tabServerConnection.Name = "tabServerConnection";
            this.tabServerConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tabServerConnection.Size = new System.Drawing.Size(612, 442);
            this.tabServerConnection.TabIndex = 3;
            this.tabServerConnection.Text = "Servers";
            this.tabServerConnection.UseVisualStyleBackColor = true;
            // 
            // pnl_Apn2
            // 
            this.pnl_Apn2.Controls.Add(this.cb_Server2ApnList);
            this.pnl_Apn2.Controls.Add(this.bt_Server2AddApn);
            this.pnl_Apn2.Controls.Add(this.tb_Server2Apn);
            this.pnl_Apn2.Controls.Add(this.bt_Server2DeleteApn);
            this.pnl_Apn2.Controls.Add(this.tb_Server2ApnUserPass);
            this.pnl_Apn2.Controls.Add(this.tb_Server2ApnUserId);
            this.pnl_Apn2.Location = new System.Drawing.Point(329, 223);
            this.pnl_Apn2.Name = "pnl_Apn2";
            this.pnl_Apn2.Size = new System.Drawing.Size(132, 113);
            this.pnl_Apn2.TabIndex = 10;
            // 
            // cb_Server2ApnList
            // 
            this.cb_Server2ApnList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Server2ApnList.FormattingEnabled = true;
            this.cb_Server2ApnList.Location = new System.Drawing.Point(4, 6);
            this.cb_Server2ApnList.Name = "cb_Server2ApnList";
            this.cb_Server2ApnList.Size = new System.Drawing.Size(101, 21);
            this.cb_Server2ApnList.TabIndex = 1;
            this.cb_Server2ApnList.SelectedIndexChanged += new System.EventHandler(this.cboAccAccessPointParamsList_SelectedIndexChanged);
            // 
            // bt_Server2AddApn
            // 
            this.bt_Server2AddApn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bt_Server2AddApn.Location = new System.Drawing.Point(111, 33);
            this.bt_Server2AddApn.Name = "bt_Server2AddApn";
            this.bt_Server2AddApn.Size = new System.Drawing.Size(16, 23);
            this.bt_Server2AddApn.TabIndex = 3;
            this.bt_Server2AddApn.Text = "+";
            this.bt_Server2AddApn.UseVisualStyleBackColor = true;
            this.bt_Server2AddApn.Click += new System.EventHandler(this.btnAccAccessPointAdd_Click);
            // 
            // tb_Server2Apn
            // 
            this.tb_Server2Apn.Location = new System.Drawing.Point(4, 33);
            this.tb_Server2Apn.Name = "tb_Server2Apn";
            this.tb_Server2Apn.Size = new System.Drawing.Size(101, 20);
            this.tb_Server2Apn.TabIndex = 4;
            // 
            // bt_Server2DeleteApn
            // 
            this.bt_Server2DeleteApn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bt_Server2DeleteApn.Location = new System.Drawing.Point(111, 5);
            this.bt_Server2DeleteApn.Name = "bt_Server2DeleteApn";
            this.bt_Server2DeleteApn.Size = new System.Drawing.Size(16, 23);
            this.bt_Server2DeleteApn.TabIndex = 2;
            this.bt_Server2DeleteApn.Text = "-";
            this.bt_Server2DeleteApn.UseVisualStyleBackColor = true;
            this.bt_Server2DeleteApn.Click += new System.EventHandler(this.btnAccessAccessPointRemove_Click);
            // 
            // tb_Server2ApnUserPass
            // 
            this.tb_Server2ApnUserPass.Location = new System.Drawing.Point(4, 85);
            this.tb_Server2ApnUserPass.Name = "tb_Server2ApnUserPass";
            this.tb_Server2ApnUserPass.Size = new System.Drawing.Size(101, 20);
            this.tb_Server2ApnUserPass.TabIndex = 6;
            // 
            // tb_Server2ApnUserId
            // 
            this.tb_Server2ApnUserId.Location = new System.Drawing.Point(4, 59);
            this.tb_Server2ApnUserId.Name = "tb_Server2ApnUserId";
            this.tb_Server2ApnUserId.Size = new System.Drawing.Size(101, 20);
            this.tb_Server2ApnUserId.TabIndex = 5;
            // 
            // gb_refSingle
            // 
            this.gb_refSingle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_refSingle.Location = new System.Drawing.Point(523, 78);
            this.gb_refSingle.Name = "gb_refSingle";
            this.gb_refSingle.Size = new System.Drawing.Size(83, 85);
            this.gb_refSingle.TabIndex = 16;
            this.gb_refSingle.TabStop = false;
            this.gb_refSingle.Text = "wzor Single";
            this.gb_refSingle.Visible = false;
            // 
            // tb_Server2Phone
            // 
            this.tb_Server2Phone.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Server2Phone.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Server2Phone.Location = new System.Drawing.Point(333, 174);
            this.tb_Server2Phone.Name = "tb_Server2Phone";
            this.tb_Server2Phone.Size = new System.Drawing.Size(101, 20);
            this.tb_Server2Phone.TabIndex = 8;
            this.tb_Server2Phone.TextChanged += new System.EventHandler(this.ServerParametersChanged);
            this.tb_Server2Phone.Validating += new System.ComponentModel.CancelEventHandler(this.UpdateAutoCompleteSource);
            // 
            // gb_ServersApn1
            // 
            this.gb_ServersApn1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_ServersApn1.BackColor = System.Drawing.Color.Transparent;
            this.gb_ServersApn1.Controls.Add(this.pnl_Apn1);
            this.gb_ServersApn1.Controls.Add(this.label24);
            this.gb_ServersApn1.Location = new System.Drawing.Point(172, 206);
            this.gb_ServersApn1.Name = "gb_ServersApn1";
            this.gb_ServersApn1.Size = new System.Drawing.Size(140, 136);
            this.gb_ServersApn1.TabIndex = 9;
            this.gb_ServersApn1.TabStop = false;
            this.gb_ServersApn1.Text = "APN Parameters";
            // 
            // pnl_Apn1
            // 
            this.pnl_Apn1.Controls.Add(this.cb_Server1ApnList);
            this.pnl_Apn1.Controls.Add(this.tb_Server1ApnUserId);
            this.pnl_Apn1.Controls.Add(this.bt_Server1AddApn);
            this.pnl_Apn1.Controls.Add(this.tb_Server1ApnUserPass);
            this.pnl_Apn1.Controls.Add(this.bt_Server1DeleteApn);
            this.pnl_Apn1.Controls.Add(this.tb_Server1Apn);
            this.pnl_Apn1.Location = new System.Drawing.Point(2, 17);
            this.pnl_Apn1.Name = "pnl_Apn1";
            this.pnl_Apn1.Size = new System.Drawing.Size(132, 113);
            this.pnl_Apn1.TabIndex = 41;
            // 
            // cb_Server1ApnList
            // 
            this.cb_Server1ApnList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Server1ApnList.FormattingEnabled = true;
            this.cb_Server1ApnList.Location = new System.Drawing.Point(4, 6);
            this.cb_Server1ApnList.Name = "cb_Server1ApnList";
            this.cb_Server1ApnList.Size = new System.Drawing.Size(101, 21);
            this.cb_Server1ApnList.TabIndex = 1;
            this.cb_Server1ApnList.SelectedIndexChanged += new System.EventHandler(this.cboAccAccessPointParamsList_SelectedIndexChanged);
            // 
            // tb_Server1ApnUserId
            // 
            this.tb_Server1ApnUserId.Location = new System.Drawing.Point(4, 59);
            this.tb_Server1ApnUserId.Name = "tb_Server1ApnUserId";
            this.tb_Server1ApnUserId.Size = new System.Drawing.Size(101, 20);
            this.tb_Server1ApnUserId.TabIndex = 5;
            // 
            // bt_Server1AddApn
            // 
            this.bt_Server1AddApn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bt_Server1AddApn.Location = new System.Drawing.Point(111, 32);
            this.bt_Server1AddApn.Name = "bt_Server1AddApn";
            this.bt_Server1AddApn.Size = new System.Drawing.Size(16, 23);
            this.bt_Server1AddApn.TabIndex = 3;
            this.bt_Server1AddApn.Text = "+";
            this.bt_Server1AddApn.UseVisualStyleBackColor = true;
            this.bt_Server1AddApn.Click += new System.EventHandler(this.btnAccAccessPointAdd_Click);
            // 
            // tb_Server1ApnUserPass
            // 
            this.tb_Server1ApnUserPass.Location = new System.Drawing.Point(4, 85);
            this.tb_Server1ApnUserPass.Name = "tb_Server1ApnUserPass";
            this.tb_Server1ApnUserPass.Size = new System.Drawing.Size(101, 20);
            this.tb_Server1ApnUserPass.TabIndex = 6;
            // 
            // bt_Server1DeleteApn
            // 
            this.bt_Server1DeleteApn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bt_Server1DeleteApn.Location = new System.Drawing.Point(111, 5);
            this.bt_Server1DeleteApn.Name = "bt_Server1DeleteApn";
            this.bt_Server1DeleteApn.Size = new System.Drawing.Size(16, 23);
            this.bt_Server1DeleteApn.TabIndex = 2;
            this.bt_Server1DeleteApn.Text = "-";
            this.bt_Server1DeleteApn.UseVisualStyleBackColor = true;
            this.bt_Server1DeleteApn.Click += new System.EventHandler(this.btnAccessAccessPointRemove_Click);
            // 
            // tb_Server1Apn
            // 
            this.tb_Server1Apn.Location = new System.Drawing.Point(4, 33);
            this.tb_Server1Apn.Name = "tb_Server1Apn";
            this.tb_Server1Apn.Size = new System.Drawing.Size(101, 20);
            this.tb_Server1Apn.TabIndex = 4;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(416, 20);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(71, 13);
            this.label24.TabIndex = 32;
            this.label24.Text = "APN Scheme";
            // 
            // tb_Server1Phone
            // 
            this.tb_Server1Phone.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Server1Phone.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Server1Phone.Location = new System.Drawing.Point(176, 174);
            this.tb_Server1Phone.Name = "tb_Server1Phone";
            this.tb_Server1Phone.Size = new System.Drawing.Size(101, 20);
            this.tb_Server1Phone.TabIndex = 7;
            this.tb_Server1Phone.TextChanged += new System.EventHandler(this.ServerParametersChanged);
            this.tb_Server1Phone.Validating += new System.ComponentModel.CancelEventHandler(this.UpdateAutoCompleteSource);
            // 
            // lbl_ServersApnScheme
            // 
            this.lbl_ServersApnScheme.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ServersApnScheme.Location = new System.Drawing.Point(5, 232);
            this.lbl_ServersApnScheme.Name = "lbl_ServersApnScheme";
            this.lbl_ServersApnScheme.Size = new System.Drawing.Size(161, 13);
            this.lbl_ServersApnScheme.TabIndex = 39;
            this.lbl_ServersApnScheme.Text = "APN Scheme";
            // 
            // lbl_ServerPhone
            // 
            this.lbl_ServerPhone.AutoSize = true;
            this.lbl_ServerPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ServerPhone.Location = new System.Drawing.Point(5, 177);
            this.lbl_ServerPhone.Name = "lbl_ServerPhone";
            this.lbl_ServerPhone.Size = new System.Drawing.Size(109, 13);
            this.lbl_ServerPhone.TabIndex = 34;
            this.lbl_ServerPhone.Text = "Server phone number";
            // 
            // lbl_ServersApnUserPass
            // 
            this.lbl_ServersApnUserPass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ServersApnUserPass.Location = new System.Drawing.Point(6, 311);
            this.lbl_ServersApnUserPass.Name = "lbl_ServersApnUserPass";
            this.lbl_ServersApnUserPass.Size = new System.Drawing.Size(160, 13);
            this.lbl_ServersApnUserPass.TabIndex = 29;
            this.lbl_ServersApnUserPass.Text = "User Password";
            // 
            // cb_Server1WorkingMode
            // 
            this.cb_Server1WorkingMode.DisplayMember = "Name";
            this.cb_Server1WorkingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Server1WorkingMode.FormattingEnabled = true;
            this.cb_Server1WorkingMode.Location = new System.Drawing.Point(176, 45);
            this.cb_Server1WorkingMode.Name = "cb_Server1WorkingMode";
            this.cb_Server1WorkingMode.Size = new System.Drawing.Size(128, 21);
            this.cb_Server1WorkingMode.TabIndex = 0;
            this.cb_Server1WorkingMode.ValueMember = "Value";
            this.cb_Server1WorkingMode.SelectedIndexChanged += new System.EventHandler(this.Server1_WorkingMode_Changed);
            // 
            // lbl_ServersApnUserId
            // 
            this.lbl_ServersApnUserId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ServersApnUserId.Location = new System.Drawing.Point(6, 284);
            this.lbl_ServersApnUserId.Name = "lbl_ServersApnUserId";
            this.lbl_ServersApnUserId.Size = new System.Drawing.Size(160, 13);
            this.lbl_ServersApnUserId.TabIndex = 31;
            this.lbl_ServersApnUserId.Text = "User ID";
            // 
            // lbl_ServerWorkingMode
            // 
            this.lbl_ServerWorkingMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ServerWorkingMode.Location = new System.Drawing.Point(6, 43);
            this.lbl_ServerWorkingMode.Name = "lbl_ServerWorkingMode";
            this.lbl_ServerWorkingMode.Size = new System.Drawing.Size(129, 22);
            this.lbl_ServerWorkingMode.TabIndex = 21;
            this.lbl_ServerWorkingMode.Text = "Working Mode";
            this.lbl_ServerWorkingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ServerSIMCard
            // 
            this.lbl_ServerSIMCard.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ServerSIMCard.Location = new System.Drawing.Point(6, 76);
            this.lbl_ServerSIMCard.Name = "lbl_ServerSIMCard";
            this.lbl_ServerSIMCard.Size = new System.Drawing.Size(97, 14);
            this.lbl_ServerSIMCard.TabIndex = 20;
            this.lbl_ServerSIMCard.Text = "SIM Card";
            this.lbl_ServerSIMCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Apn
            // 
            this.lbl_Apn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Apn.Location = new System.Drawing.Point(6, 259);
            this.lbl_Apn.Name = "lbl_Apn";
            this.lbl_Apn.Size = new System.Drawing.Size(160, 13);
            this.lbl_Apn.TabIndex = 30;
            this.lbl_Apn.Text = "APN";
            // 
            // lbl_ServerAddress
            // 
            this.lbl_ServerAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ServerAddress.Location = new System.Drawing.Point(6, 101);
            this.lbl_ServerAddress.Name = "lbl_ServerAddress";
            this.lbl_ServerAddress.Size = new System.Drawing.Size(129, 20);
            this.lbl_ServerAddress.TabIndex = 14;
            this.lbl_ServerAddress.Text = "Server IP Address";
            this.lbl_ServerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ServerPort
            // 
            this.lbl_ServerPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ServerPort.Location = new System.Drawing.Point(6, 127);
            this.lbl_ServerPort.Name = "lbl_ServerPort";
            this.lbl_ServerPort.Size = new System.Drawing.Size(129, 20);
            this.lbl_ServerPort.TabIndex = 13;
            this.lbl_ServerPort.Text = "Server Port";
            this.lbl_ServerPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gb_Server1
            // 
            this.gb_Server1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_Server1.Controls.Add(this.tb_Server1Port);
            this.gb_Server1.Controls.Add(this.lbl_SIM1);
            this.gb_Server1.Controls.Add(this.tb_Server1Address);
            this.gb_Server1.Location = new System.Drawing.Point(170, 23);
            this.gb_Server1.Name = "gb_Server1";
            this.gb_Server1.Size = new System.Drawing.Size(140, 140);
            this.gb_Server1.TabIndex = 10;
            this.gb_Server1.TabStop = false;
            this.gb_Server1.Text = "Main server";
            // 
            // tb_Server1Port
            // 
            this.tb_Server1Port.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Server1Port.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Server1Port.Location = new System.Drawing.Point(6, 105);
            this.tb_Server1Port.Name = "tb_Server1Port";
            this.tb_Server1Port.Size = new System.Drawing.Size(56, 20);
            this.tb_Server1Port.TabIndex = 2;
            this.tb_Server1Port.TextChanged += new System.EventHandler(this.ServerParametersChanged);
            this.tb_Server1Port.Validating += new System.ComponentModel.CancelEventHandler(this.UpdateAutoCompleteSource);
            // 
            // lbl_SIM1
            // 
            this.lbl_SIM1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_SIM1.Location = new System.Drawing.Point(6, 50);
            this.lbl_SIM1.Name = "lbl_SIM1";
            this.lbl_SIM1.Size = new System.Drawing.Size(51, 20);
            this.lbl_SIM1.TabIndex = 41;
            this.lbl_SIM1.Text = "SIM 1";
            this.lbl_SIM1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Server1Address
            // 
            this.tb_Server1Address.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Server1Address.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Server1Address.Location = new System.Drawing.Point(6, 79);
            this.tb_Server1Address.Name = "tb_Server1Address";
            this.tb_Server1Address.Size = new System.Drawing.Size(128, 20);
            this.tb_Server1Address.TabIndex = 1;
            this.tb_Server1Address.TextChanged += new System.EventHandler(this.ServerParametersChanged);
            this.tb_Server1Address.Validating += new System.ComponentModel.CancelEventHandler(this.UpdateAutoCompleteSource);
            // 
            // gb_Server2
            // 
            this.gb_Server2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_Server2.Controls.Add(this.lbl_SIM2);
            this.gb_Server2.Controls.Add(this.tb_Server2Port);
            this.gb_Server2.Controls.Add(this.tb_Server2Address);
            this.gb_Server2.Controls.Add(this.cb_Server2WorkingMode);
            this.gb_Server2.Location = new System.Drawing.Point(327, 23);
            this.gb_Server2.Name = "gb_Server2";
            this.gb_Server2.Size = new System.Drawing.Size(140, 140);
            this.gb_Server2.TabIndex = 11;
            this.gb_Server2.TabStop = false;
            this.gb_Server2.Text = "Backup server";
            // 
            // lbl_SIM2
            // 
            this.lbl_SIM2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_SIM2.Location = new System.Drawing.Point(6, 50);
            this.lbl_SIM2.Name = "lbl_SIM2";
            this.lbl_SIM2.Size = new System.Drawing.Size(51, 20);
            this.lbl_SIM2.TabIndex = 42;
            this.lbl_SIM2.Text = "SIM 2";
            this.lbl_SIM2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Server2Port
            // 
            this.tb_Server2Port.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Server2Port.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Server2Port.Location = new System.Drawing.Point(6, 105);
            this.tb_Server2Port.Name = "tb_Server2Port";
            this.tb_Server2Port.Size = new System.Drawing.Size(56, 20);
            this.tb_Server2Port.TabIndex = 6;
            this.tb_Server2Port.TextChanged += new System.EventHandler(this.ServerParametersChanged);
            this.tb_Server2Port.Validating += new System.ComponentModel.CancelEventHandler(this.UpdateAutoCompleteSource);
            // 
            // tb_Server2Address
            // 
            this.tb_Server2Address.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Server2Address.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Server2Address.Location = new System.Drawing.Point(6, 79);
            this.tb_Server2Address.Name = "tb_Server2Address";
            this.tb_Server2Address.Size = new System.Drawing.Size(128, 20);
            this.tb_Server2Address.TabIndex = 5;
            this.tb_Server2Address.TextChanged += new System.EventHandler(this.ServerParametersChanged);
            this.tb_Server2Address.Validating += new System.ComponentModel.CancelEventHandler(this.UpdateAutoCompleteSource);
            // 
            // cb_Server2WorkingMode
            // 
            this.cb_Server2WorkingMode.DisplayMember = "Name";
            this.cb_Server2WorkingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Server2WorkingMode.FormattingEnabled = true;
            this.cb_Server2WorkingMode.Location = new System.Drawing.Point(6, 22);
            this.cb_Server2WorkingMode.Name = "cb_Server2WorkingMode";
            this.cb_Server2WorkingMode.Size = new System.Drawing.Size(128, 21);
            this.cb_Server2WorkingMode.TabIndex = 0;
            this.cb_Server2WorkingMode.ValueMember = "Value";
            this.cb_Server2WorkingMode.SelectedIndexChanged += new System.EventHandler(this.SetDependencies);
            // 
            // gb_refDouble
            // 
            this.gb_refDouble.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_refDouble.Location = new System.Drawing.Point(523, 23);
            this.gb_refDouble.Name = "gb_refDouble";
            this.gb_refDouble.Size = new System.Drawing.Size(83, 319);
            this.gb_refDouble.TabIndex = 17;
            this.gb_refDouble.TabStop = false;
            this.gb_refDouble.Text = "wzor Double";
            this.gb_refDouble.Visible = false;
            // 
            // doesNotHaveAccess1
            // 
            this.doesNotHaveAccess1.AutoSize = true;
            this.doesNotHaveAccess1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doesNotHaveAccess1.Location = new System.Drawing.Point(3, 3);
            this.doesNotHaveAccess1.Name = "doesNotHaveAccess1";
            this.doesNotHaveAccess1.Size = new System.Drawing.Size(606, 436);
            this.doesNotHaveAccess1.TabIndex = 40;
            // 
            // tabCommunicaton
            // 
            this.tabCommunicaton.Controls.Add(this.gb_CommServer2);
            this.tabCommunicaton.Controls.Add(this.gb_CommServer1);
            this.tabCommunicaton.Controls.Add(this.gb_CommSms);
            this.tabCommunicaton.Controls.Add(this.gb_CommMobileData);
            this.tabCommunicaton.Controls.Add(this.doesNotHaveAccess2);
            this.tabCommunicaton.Location = new System.Drawing.Point(4, 22);
            this.tabCommunicaton.Name = "tabCommunicaton";
            this.tabCommunicaton.Padding = new System.Windows.Forms.Padding(3);
            this.tabCommunicaton.Size = new System.Drawing.Size(612, 442);
            this.tabCommunicaton.TabIndex = 2;
            this.tabCommunicaton.Text = "Communication";
            this.tabCommunicaton.UseVisualStyleBackColor = true;
            // 
            // gb_CommServer2
            // 
            this.gb_CommServer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_CommServer2.Controls.Add(this.lbl_CommServer2Summary);
            this.gb_CommServer2.Controls.Add(this.num_CommInterval2Sec);
            this.gb_CommServer2.Controls.Add(this.lbl_CommDisconnect2Sec);
            this.gb_CommServer2.Controls.Add(this.chk_CommDisconnect2);
            this.gb_CommServer2.Controls.Add(this.num_CommInterval2);
            this.gb_CommServer2.Controls.Add(this.num_CommDisconnect2);
            this.gb_CommServer2.Controls.Add(this.num_CommAttempts2);
            this.gb_CommServer2.Location = new System.Drawing.Point(327, 6);
            this.gb_CommServer2.Name = "gb_CommServer2";
            this.gb_CommServer2.Size = new System.Drawing.Size(140, 201);
            this.gb_CommServer2.TabIndex = 15;
            this.gb_CommServer2.TabStop = false;
            this.gb_CommServer2.Text = "Backup server";
            // 
            // lbl_CommServer2Summary
            // 
            this.lbl_CommServer2Summary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_CommServer2Summary.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl_CommServer2Summary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CommServer2Summary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommServer2Summary.Location = new System.Drawing.Point(0, 24);
            this.lbl_CommServer2Summary.Name = "lbl_CommServer2Summary";
            this.lbl_CommServer2Summary.Size = new System.Drawing.Size(140, 41);
            this.lbl_CommServer2Summary.TabIndex = 14;
            this.lbl_CommServer2Summary.Text = "SIM 1\r\naddress\r\nport:2222\r\n";
            this.lbl_CommServer2Summary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_CommInterval2Sec
            // 
            this.num_CommInterval2Sec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.num_CommInterval2Sec.AutoSize = true;
            this.num_CommInterval2Sec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.num_CommInterval2Sec.Location = new System.Drawing.Point(109, 103);
            this.num_CommInterval2Sec.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.num_CommInterval2Sec.Name = "num_CommInterval2Sec";
            this.num_CommInterval2Sec.Size = new System.Drawing.Size(18, 13);
            this.num_CommInterval2Sec.TabIndex = 7;
            this.num_CommInterval2Sec.Text = "[s]";
            // 
            // lbl_CommDisconnect2Sec
            // 
            this.lbl_CommDisconnect2Sec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_CommDisconnect2Sec.AutoSize = true;
            this.lbl_CommDisconnect2Sec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommDisconnect2Sec.Location = new System.Drawing.Point(109, 174);
            this.lbl_CommDisconnect2Sec.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_CommDisconnect2Sec.Name = "lbl_CommDisconnect2Sec";
            this.lbl_CommDisconnect2Sec.Size = new System.Drawing.Size(18, 13);
            this.lbl_CommDisconnect2Sec.TabIndex = 8;
            this.lbl_CommDisconnect2Sec.Text = "[s]";
            // 
            // chk_CommDisconnect2
            // 
            this.chk_CommDisconnect2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_CommDisconnect2.AutoSize = true;
            this.chk_CommDisconnect2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_CommDisconnect2.Location = new System.Drawing.Point(38, 174);
            this.chk_CommDisconnect2.Name = "chk_CommDisconnect2";
            this.chk_CommDisconnect2.Size = new System.Drawing.Size(15, 14);
            this.chk_CommDisconnect2.TabIndex = 4;
            this.chk_CommDisconnect2.UseVisualStyleBackColor = true;
            this.chk_CommDisconnect2.CheckedChanged += new System.EventHandler(this.chk_CommDisconnect2_CheckedChanged);
            // 
            // num_CommInterval2
            // 
            this.num_CommInterval2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.num_CommInterval2.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommInterval2.CustExceedValueSignalEnabled = true;
            this.num_CommInterval2.CustRoundingEnabled = true;
            this.num_CommInterval2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_CommInterval2.Location = new System.Drawing.Point(59, 101);
            this.num_CommInterval2.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.num_CommInterval2.Minimum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.num_CommInterval2.Name = "num_CommInterval2";
            this.num_CommInterval2.Size = new System.Drawing.Size(50, 20);
            this.num_CommInterval2.TabIndex = 2;
            this.num_CommInterval2.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // num_CommDisconnect2
            // 
            this.num_CommDisconnect2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.num_CommDisconnect2.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommDisconnect2.CustExceedValueSignalEnabled = true;
            this.num_CommDisconnect2.CustRoundingEnabled = true;
            this.num_CommDisconnect2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_CommDisconnect2.Location = new System.Drawing.Point(59, 172);
            this.num_CommDisconnect2.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.num_CommDisconnect2.Name = "num_CommDisconnect2";
            this.num_CommDisconnect2.Size = new System.Drawing.Size(50, 20);
            this.num_CommDisconnect2.TabIndex = 5;
            this.num_CommDisconnect2.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // num_CommAttempts2
            // 
            this.num_CommAttempts2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.num_CommAttempts2.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommAttempts2.CustExceedValueSignalEnabled = true;
            this.num_CommAttempts2.CustRoundingEnabled = false;
            this.num_CommAttempts2.Location = new System.Drawing.Point(59, 137);
            this.num_CommAttempts2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_CommAttempts2.Name = "num_CommAttempts2";
            this.num_CommAttempts2.Size = new System.Drawing.Size(50, 20);
            this.num_CommAttempts2.TabIndex = 3;
            this.num_CommAttempts2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // gb_CommServer1
            // 
            this.gb_CommServer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_CommServer1.Controls.Add(this.lbl_CommServer1Summary);
            this.gb_CommServer1.Controls.Add(this.num_CommInterval1);
            this.gb_CommServer1.Controls.Add(this.num_CommInterval1Sec);
            this.gb_CommServer1.Controls.Add(this.num_CommAttempts1);
            this.gb_CommServer1.Location = new System.Drawing.Point(170, 6);
            this.gb_CommServer1.Name = "gb_CommServer1";
            this.gb_CommServer1.Size = new System.Drawing.Size(140, 201);
            this.gb_CommServer1.TabIndex = 13;
            this.gb_CommServer1.TabStop = false;
            this.gb_CommServer1.Text = "Main server";
            // 
            // lbl_CommServer1Summary
            // 
            this.lbl_CommServer1Summary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_CommServer1Summary.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl_CommServer1Summary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CommServer1Summary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommServer1Summary.Location = new System.Drawing.Point(0, 24);
            this.lbl_CommServer1Summary.Name = "lbl_CommServer1Summary";
            this.lbl_CommServer1Summary.Size = new System.Drawing.Size(140, 41);
            this.lbl_CommServer1Summary.TabIndex = 15;
            this.lbl_CommServer1Summary.Text = "SIM 1\r\naddr\r\nport:3456";
            this.lbl_CommServer1Summary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_CommInterval1
            // 
            this.num_CommInterval1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.num_CommInterval1.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommInterval1.CustExceedValueSignalEnabled = true;
            this.num_CommInterval1.CustRoundingEnabled = true;
            this.num_CommInterval1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_CommInterval1.Location = new System.Drawing.Point(59, 101);
            this.num_CommInterval1.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.num_CommInterval1.Minimum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.num_CommInterval1.Name = "num_CommInterval1";
            this.num_CommInterval1.Size = new System.Drawing.Size(50, 20);
            this.num_CommInterval1.TabIndex = 2;
            this.num_CommInterval1.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // num_CommInterval1Sec
            // 
            this.num_CommInterval1Sec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.num_CommInterval1Sec.AutoSize = true;
            this.num_CommInterval1Sec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.num_CommInterval1Sec.Location = new System.Drawing.Point(109, 103);
            this.num_CommInterval1Sec.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.num_CommInterval1Sec.Name = "num_CommInterval1Sec";
            this.num_CommInterval1Sec.Size = new System.Drawing.Size(18, 13);
            this.num_CommInterval1Sec.TabIndex = 0;
            this.num_CommInterval1Sec.Text = "[s]";
            // 
            // num_CommAttempts1
            // 
            this.num_CommAttempts1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.num_CommAttempts1.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommAttempts1.CustExceedValueSignalEnabled = true;
            this.num_CommAttempts1.CustRoundingEnabled = false;
            this.num_CommAttempts1.Location = new System.Drawing.Point(59, 137);
            this.num_CommAttempts1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_CommAttempts1.Name = "num_CommAttempts1";
            this.num_CommAttempts1.Size = new System.Drawing.Size(50, 20);
            this.num_CommAttempts1.TabIndex = 3;
            this.num_CommAttempts1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // gb_CommSms
            // 
            this.gb_CommSms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_CommSms.Controls.Add(this.lbl_CommSMSModeSwitchInfo);
            this.gb_CommSms.Controls.Add(this.lbl_CommSMSMode);
            this.gb_CommSms.Controls.Add(this.lbl_CommSmsTestEventsMin);
            this.gb_CommSms.Controls.Add(this.chk_CommFastEvents);
            this.gb_CommSms.Controls.Add(this.lbl_CommSMSModeSwitchInfoTemplate);
            this.gb_CommSms.Controls.Add(this.chk_CommSmsTestEvents);
            this.gb_CommSms.Controls.Add(this.num_CommSmsTestEvents);
            this.gb_CommSms.Controls.Add(this.num_ConnSMSModeAfterAttempts);
            this.gb_CommSms.Location = new System.Drawing.Point(6, 291);
            this.gb_CommSms.Name = "gb_CommSms";
            this.gb_CommSms.Size = new System.Drawing.Size(479, 115);
            this.gb_CommSms.TabIndex = 11;
            this.gb_CommSms.TabStop = false;
            this.gb_CommSms.Text = "SMS";
            // 
            // lbl_CommSMSModeSwitchInfo
            // 
            this.lbl_CommSMSModeSwitchInfo.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbl_CommSMSModeSwitchInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommSMSModeSwitchInfo.Location = new System.Drawing.Point(6, 92);
            this.lbl_CommSMSModeSwitchInfo.Name = "lbl_CommSMSModeSwitchInfo";
            this.lbl_CommSMSModeSwitchInfo.Size = new System.Drawing.Size(293, 20);
            this.lbl_CommSMSModeSwitchInfo.TabIndex = 6;
            this.lbl_CommSMSModeSwitchInfo.Text = "Minimum time to switch to SMS Mode: {0}";
            // 
            // lbl_CommSMSMode
            // 
            this.lbl_CommSMSMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommSMSMode.Location = new System.Drawing.Point(6, 19);
            this.lbl_CommSMSMode.Name = "lbl_CommSMSMode";
            this.lbl_CommSMSMode.Size = new System.Drawing.Size(267, 17);
            this.lbl_CommSMSMode.TabIndex = 0;
            this.lbl_CommSMSMode.Text = "SMS Mode after failed connection attempts";
            // 
            // lbl_CommSmsTestEventsMin
            // 
            this.lbl_CommSmsTestEventsMin.AutoSize = true;
            this.lbl_CommSmsTestEventsMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommSmsTestEventsMin.Location = new System.Drawing.Point(329, 46);
            this.lbl_CommSmsTestEventsMin.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_CommSmsTestEventsMin.Name = "lbl_CommSmsTestEventsMin";
            this.lbl_CommSmsTestEventsMin.Size = new System.Drawing.Size(29, 13);
            this.lbl_CommSmsTestEventsMin.TabIndex = 4;
            this.lbl_CommSmsTestEventsMin.Text = "[min]";
            // 
            // chk_CommFastEvents
            // 
            this.chk_CommFastEvents.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_CommFastEvents.Location = new System.Drawing.Point(9, 64);
            this.chk_CommFastEvents.Name = "chk_CommFastEvents";
            this.chk_CommFastEvents.Size = new System.Drawing.Size(264, 20);
            this.chk_CommFastEvents.TabIndex = 5;
            this.chk_CommFastEvents.Text = "Send SMS Events immediately";
            this.chk_CommFastEvents.UseVisualStyleBackColor = true;
            this.chk_CommFastEvents.CheckedChanged += new System.EventHandler(this.SetDependencies);
            // 
            // lbl_CommSMSModeSwitchInfoTemplate
            // 
            this.lbl_CommSMSModeSwitchInfoTemplate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbl_CommSMSModeSwitchInfoTemplate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommSMSModeSwitchInfoTemplate.Location = new System.Drawing.Point(305, 84);
            this.lbl_CommSMSModeSwitchInfoTemplate.Name = "lbl_CommSMSModeSwitchInfoTemplate";
            this.lbl_CommSMSModeSwitchInfoTemplate.Size = new System.Drawing.Size(95, 20);
            this.lbl_CommSMSModeSwitchInfoTemplate.TabIndex = 0;
            this.lbl_CommSMSModeSwitchInfoTemplate.Text = "Minimum time to switch to SMS Mode: {0}";
            // 
            // chk_CommSmsTestEvents
            // 
            this.chk_CommSmsTestEvents.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_CommSmsTestEvents.Location = new System.Drawing.Point(9, 43);
            this.chk_CommSmsTestEvents.Name = "chk_CommSmsTestEvents";
            this.chk_CommSmsTestEvents.Size = new System.Drawing.Size(218, 20);
            this.chk_CommSmsTestEvents.TabIndex = 2;
            this.chk_CommSmsTestEvents.Text = "Test Events Period";
            this.chk_CommSmsTestEvents.UseVisualStyleBackColor = true;
            this.chk_CommSmsTestEvents.CheckedChanged += new System.EventHandler(this.chk_CommSmsTestEvents_CheckedChanged);
            // 
            // num_CommSmsTestEvents
            // 
            this.num_CommSmsTestEvents.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommSmsTestEvents.CustExceedValueSignalEnabled = true;
            this.num_CommSmsTestEvents.CustRoundingEnabled = false;
            this.num_CommSmsTestEvents.Location = new System.Drawing.Point(279, 44);
            this.num_CommSmsTestEvents.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_CommSmsTestEvents.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_CommSmsTestEvents.Name = "num_CommSmsTestEvents";
            this.num_CommSmsTestEvents.Size = new System.Drawing.Size(50, 20);
            this.num_CommSmsTestEvents.TabIndex = 3;
            this.num_CommSmsTestEvents.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // num_ConnSMSModeAfterAttempts
            // 
            this.num_ConnSMSModeAfterAttempts.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_ConnSMSModeAfterAttempts.CustExceedValueSignalEnabled = true;
            this.num_ConnSMSModeAfterAttempts.CustRoundingEnabled = false;
            this.num_ConnSMSModeAfterAttempts.Location = new System.Drawing.Point(279, 17);
            this.num_ConnSMSModeAfterAttempts.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_ConnSMSModeAfterAttempts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_ConnSMSModeAfterAttempts.Name = "num_ConnSMSModeAfterAttempts";
            this.num_ConnSMSModeAfterAttempts.Size = new System.Drawing.Size(50, 20);
            this.num_ConnSMSModeAfterAttempts.TabIndex = 1;
            this.num_ConnSMSModeAfterAttempts.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_ConnSMSModeAfterAttempts.ValueChanged += new System.EventHandler(this.SetDependencies);
            // 
            // gb_CommMobileData
            // 
            this.gb_CommMobileData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_CommMobileData.Controls.Add(this.lbl_CommGprsTestEventsPeriodSec);
            this.gb_CommMobileData.Controls.Add(this.lbl_CommInterval);
            this.gb_CommMobileData.Controls.Add(this.chk_CommAlwaysStartWithPrimary);
            this.gb_CommMobileData.Controls.Add(this.lbl_CommDisconnect);
            this.gb_CommMobileData.Controls.Add(this.lbl_CommAttemptsSwitching);
            this.gb_CommMobileData.Controls.Add(this.lbl_CommGPRSTestEventsPeriod);
            this.gb_CommMobileData.Controls.Add(this.num_CommGprsTestEventsPeriod);
            this.gb_CommMobileData.Location = new System.Drawing.Point(6, 24);
            this.gb_CommMobileData.Name = "gb_CommMobileData";
            this.gb_CommMobileData.Size = new System.Drawing.Size(479, 248);
            this.gb_CommMobileData.TabIndex = 9;
            this.gb_CommMobileData.TabStop = false;
            this.gb_CommMobileData.Text = "Mobile data transmission";
            // 
            // lbl_CommGprsTestEventsPeriodSec
            // 
            this.lbl_CommGprsTestEventsPeriodSec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_CommGprsTestEventsPeriodSec.AutoSize = true;
            this.lbl_CommGprsTestEventsPeriodSec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommGprsTestEventsPeriodSec.Location = new System.Drawing.Point(329, 201);
            this.lbl_CommGprsTestEventsPeriodSec.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_CommGprsTestEventsPeriodSec.Name = "lbl_CommGprsTestEventsPeriodSec";
            this.lbl_CommGprsTestEventsPeriodSec.Size = new System.Drawing.Size(18, 13);
            this.lbl_CommGprsTestEventsPeriodSec.TabIndex = 0;
            this.lbl_CommGprsTestEventsPeriodSec.Text = "[s]";
            // 
            // lbl_CommInterval
            // 
            this.lbl_CommInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_CommInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommInterval.Location = new System.Drawing.Point(6, 78);
            this.lbl_CommInterval.Name = "lbl_CommInterval";
            this.lbl_CommInterval.Size = new System.Drawing.Size(159, 31);
            this.lbl_CommInterval.TabIndex = 11;
            this.lbl_CommInterval.Text = "Interval between subsequent connection attempts";
            // 
            // chk_CommAlwaysStartWithPrimary
            // 
            this.chk_CommAlwaysStartWithPrimary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_CommAlwaysStartWithPrimary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_CommAlwaysStartWithPrimary.Location = new System.Drawing.Point(9, 220);
            this.chk_CommAlwaysStartWithPrimary.Name = "chk_CommAlwaysStartWithPrimary";
            this.chk_CommAlwaysStartWithPrimary.Size = new System.Drawing.Size(320, 20);
            this.chk_CommAlwaysStartWithPrimary.TabIndex = 2;
            this.chk_CommAlwaysStartWithPrimary.Text = "Start with main server after connection failure";
            this.chk_CommAlwaysStartWithPrimary.UseVisualStyleBackColor = true;
            // 
            // lbl_CommDisconnect
            // 
            this.lbl_CommDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_CommDisconnect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommDisconnect.Location = new System.Drawing.Point(6, 155);
            this.lbl_CommDisconnect.Name = "lbl_CommDisconnect";
            this.lbl_CommDisconnect.Size = new System.Drawing.Size(159, 15);
            this.lbl_CommDisconnect.TabIndex = 13;
            this.lbl_CommDisconnect.Text = "Disconnect after";
            this.lbl_CommDisconnect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CommAttemptsSwitching
            // 
            this.lbl_CommAttemptsSwitching.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_CommAttemptsSwitching.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommAttemptsSwitching.Location = new System.Drawing.Point(6, 106);
            this.lbl_CommAttemptsSwitching.Name = "lbl_CommAttemptsSwitching";
            this.lbl_CommAttemptsSwitching.Size = new System.Drawing.Size(159, 42);
            this.lbl_CommAttemptsSwitching.TabIndex = 12;
            this.lbl_CommAttemptsSwitching.Text = "Number of connection attempts before switching to the other server";
            this.lbl_CommAttemptsSwitching.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CommGPRSTestEventsPeriod
            // 
            this.lbl_CommGPRSTestEventsPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_CommGPRSTestEventsPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommGPRSTestEventsPeriod.Location = new System.Drawing.Point(25, 201);
            this.lbl_CommGPRSTestEventsPeriod.Name = "lbl_CommGPRSTestEventsPeriod";
            this.lbl_CommGPRSTestEventsPeriod.Size = new System.Drawing.Size(211, 13);
            this.lbl_CommGPRSTestEventsPeriod.TabIndex = 10;
            this.lbl_CommGPRSTestEventsPeriod.Text = "Test events period";
            // 
            // num_CommGprsTestEventsPeriod
            // 
            this.num_CommGprsTestEventsPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.num_CommGprsTestEventsPeriod.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommGprsTestEventsPeriod.CustExceedValueSignalEnabled = true;
            this.num_CommGprsTestEventsPeriod.CustRoundingEnabled = true;
            this.num_CommGprsTestEventsPeriod.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_CommGprsTestEventsPeriod.Location = new System.Drawing.Point(279, 199);
            this.num_CommGprsTestEventsPeriod.Maximum = new decimal(new int[] {
            259200,
            0,
            0,
            0});
            this.num_CommGprsTestEventsPeriod.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.num_CommGprsTestEventsPeriod.Name = "num_CommGprsTestEventsPeriod";
            this.num_CommGprsTestEventsPeriod.Size = new System.Drawing.Size(50, 20);
            this.num_CommGprsTestEventsPeriod.TabIndex = 1;
            this.num_CommGprsTestEventsPeriod.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // doesNotHaveAccess2
            // 
            this.doesNotHaveAccess2.AutoSize = true;
            this.doesNotHaveAccess2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doesNotHaveAccess2.Location = new System.Drawing.Point(3, 3);
            this.doesNotHaveAccess2.Name = "doesNotHaveAccess2";
            this.doesNotHaveAccess2.Size = new System.Drawing.Size(606, 436);
            this.doesNotHaveAccess2.TabIndex = 16;
            // 
            // doesNotHaveAccess
            // 
            this.doesNotHaveAccess.Location = new System.Drawing.Point(0, 0);
            this.doesNotHaveAccess.Name = "doesNotHaveAccess";
            this.doesNotHaveAccess.Size = new System.Drawing.Size(626, 410);
            this.doesNotHaveAccess.TabIndex = 3;
            // 
            // cgb_TransmitterSim
            // 
            this.cgb_TransmitterSim.ActualBackColor = System.Drawing.Color.Transparent;
            this.cgb_TransmitterSim.BackColor = System.Drawing.Color.Transparent;
            this.cgb_TransmitterSim.BorderColor = System.Drawing.Color.Black;
            this.cgb_TransmitterSim.BorderWidth = 1F;
            this.cgb_TransmitterSim.Location = new System.Drawing.Point(0, 0);
            this.cgb_TransmitterSim.Name = "cgb_TransmitterSim";
            this.cgb_TransmitterSim.Size = new System.Drawing.Size(200, 100);
            this.cgb_TransmitterSim.TabIndex = 0;
            this.cgb_TransmitterSim.TabStop = false;
            // 
            // gb_SmartConnect
            // 
            this.gb_SmartConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_SmartConnect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_SmartConnect.Controls.Add(this.chk_SCEnable);
            this.gb_SmartConnect.Controls.Add(this.cb_SCModel);
            this.gb_SmartConnect.Controls.Add(this.lbl_SCCode);
            this.gb_SmartConnect.Controls.Add(this.lbl_SCModel);
            this.gb_SmartConnect.Controls.Add(this.tb_SCCode);
            this.gb_SmartConnect.Location = new System.Drawing.Point(146, 324);
            this.gb_SmartConnect.Name = "gb_SmartConnect";
            this.gb_SmartConnect.Size = new System.Drawing.Size(320, 100);
            this.gb_SmartConnect.TabIndex = 12;
            this.gb_SmartConnect.TabStop = false;
            this.gb_SmartConnect.Text = "Smart Connect";
            // 
            // lbl_SCCode
            // 
            this.lbl_SCCode.AutoSize = true;
            this.lbl_SCCode.BackColor = System.Drawing.Color.White;
            this.lbl_SCCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_SCCode.Location = new System.Drawing.Point(16, 73);
            this.lbl_SCCode.MaximumSize = new System.Drawing.Size(190, 0);
            this.lbl_SCCode.Name = "lbl_SCCode";
            this.lbl_SCCode.Size = new System.Drawing.Size(137, 13);
            this.lbl_SCCode.TabIndex = 0;
            this.lbl_SCCode.Text = "Control Panel Installer Code";
            // 
            // lbl_SCModel
            // 
            this.lbl_SCModel.AutoSize = true;
            this.lbl_SCModel.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SCModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_SCModel.Location = new System.Drawing.Point(16, 42);
            this.lbl_SCModel.Name = "lbl_SCModel";
            this.lbl_SCModel.Size = new System.Drawing.Size(102, 13);
            this.lbl_SCModel.TabIndex = 0;
            this.lbl_SCModel.Text = "Control Panel Model";
            // 
            // tb_SCCode
            // 
            this.tb_SCCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SCCode.Location = new System.Drawing.Point(218, 70);
            this.tb_SCCode.MaxLength = 8;
            this.tb_SCCode.Name = "tb_SCCode";
            this.tb_SCCode.Size = new System.Drawing.Size(73, 20);
            this.tb_SCCode.TabIndex = 2;
            // 
            // cb_SCModel
            // 
            this.cb_SCModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SCModel.FormattingEnabled = true;
            this.cb_SCModel.Location = new System.Drawing.Point(148, 39);
            this.cb_SCModel.Name = "cb_SCModel";
            this.cb_SCModel.Size = new System.Drawing.Size(143, 21);
            this.cb_SCModel.TabIndex = 14;
            this.cb_SCModel.SelectedIndexChanged += new System.EventHandler(this.cb_SCModel_SelectedIndexChanged);
            // 
            // chk_SCEnable
            // 
            this.chk_SCEnable.AutoSize = true;
            this.chk_SCEnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_SCEnable.Location = new System.Drawing.Point(19, 19);
            this.chk_SCEnable.Name = "chk_SCEnable";
            this.chk_SCEnable.Size = new System.Drawing.Size(65, 17);
            this.chk_SCEnable.TabIndex = 5;
            this.chk_SCEnable.Text = "Enabled";
            this.chk_SCEnable.UseVisualStyleBackColor = true;
            this.chk_SCEnable.CheckedChanged += new System.EventHandler(this.chk_SCEnable_CheckedChanged);
            // 
            // LX20BAccessTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tc_LX20BAccess);
            this.Controls.Add(this.doesNotHaveAccess);
            this.Name = "LX20BAccessTab";
            this.Size = new System.Drawing.Size(620, 468);
            this.tc_LX20BAccess.ResumeLayout(false);
            this.tabTransmitter.ResumeLayout(false);
            this.tabTransmitter.PerformLayout();
            this.gb_TransmitterAccess.ResumeLayout(false);
            this.gb_TransmitterAccess.PerformLayout();
            this.gb_TransmitterSIMCards.ResumeLayout(false);
            this.gb_TransmitterSIMCards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransmitterInactiveSIMTestHours)).EndInit();
            this.tabServerConnection.ResumeLayout(false);
            this.tabServerConnection.PerformLayout();
            this.pnl_Apn2.ResumeLayout(false);
            this.pnl_Apn2.PerformLayout();
            this.gb_ServersApn1.ResumeLayout(false);
            this.gb_ServersApn1.PerformLayout();
            this.pnl_Apn1.ResumeLayout(false);
            this.pnl_Apn1.PerformLayout();
            this.gb_Server1.ResumeLayout(false);
            this.gb_Server1.PerformLayout();
            this.gb_Server2.ResumeLayout(false);
            this.gb_Server2.PerformLayout();
            this.tabCommunicaton.ResumeLayout(false);
            this.tabCommunicaton.PerformLayout();
            this.gb_CommServer2.ResumeLayout(false);
            this.gb_CommServer2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommInterval2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommDisconnect2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts2)).EndInit();
            this.gb_CommServer1.ResumeLayout(false);
            this.gb_CommServer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommInterval1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts1)).EndInit();
            this.gb_CommSms.ResumeLayout(false);
            this.gb_CommSms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommSmsTestEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ConnSMSModeAfterAttempts)).EndInit();
            this.gb_CommMobileData.ResumeLayout(false);
            this.gb_CommMobileData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsTestEventsPeriod)).EndInit();
            this.gb_SmartConnect.ResumeLayout(false);
            this.gb_SmartConnect.PerformLayout();
            this.ResumeLayout(false);

        }

        private TabControl tc_LX20BAccess;
        private TabPage tabTransmitter;
        private TabPage tabCommunicaton;
        /// <summary>
        /// Kept hidden. Its Text is the format string that SetInfo fills into the visible info
        /// label.
        /// </summary>
        private Label lbl_CommSMSModeSwitchInfoTemplate;
        private CheckBox chk_CommFastEvents;
        private CheckBox chk_CommSmsTestEvents;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_TransmitterSim;
        /// <summary>
        /// Its ValueChanged event goes straight to SetDependencies, so the SMS fallback estimate
        /// updates as the threshold changes.
        /// </summary>
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_ConnSMSModeAfterAttempts;
        private Configurator.Forms.Controls.DoesNotHaveAccess doesNotHaveAccess;
        private Label lbl_CommSMSMode;
        private Label lbl_CommSmsTestEventsMin;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommSmsTestEvents;
        private Label lbl_CommSMSModeSwitchInfo;
        private GroupBox gb_CommSms;
        private GroupBox gb_CommServer1;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommDisconnect2;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommAttempts2;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommInterval2;
        private  CheckBox chk_CommDisconnect2;
        private  GroupBox gb_CommMobileData;
        private  ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommAttempts1;
        private  Label num_CommInterval1Sec;
        private  ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommInterval1;
        private  Label lbl_CommGprsTestEventsPeriodSec;
        private  ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommGprsTestEventsPeriod;
        private  CheckBox chk_CommAlwaysStartWithPrimary;
        private  Label lbl_CommInterval;
        private  Label lbl_CommAttemptsSwitching;
        private  Label lbl_CommGPRSTestEventsPeriod;
        private  TabPage tabServerConnection;
        private  GroupBox gb_Server1;
        private  TextBox tb_Server1Port;
        private  TextBox tb_Server1Address;
        private  Label lbl_ServerAddress;
        private  Label lbl_ServerPort;
        private  GroupBox gb_ServersApn1;
        private  TextBox tb_Server2Phone;
        private  Label lbl_ServerPhone;
        private  ComboBox cb_Server2ApnList;
        private  TextBox tb_Server1Phone;
        private  ComboBox cb_Server1ApnList;
        private  Label lbl_ServersApnUserPass;
        private  Button bt_Server1AddApn;
        private  Label lbl_ServersApnUserId;
        private  Button bt_Server1DeleteApn;
        private  Label lbl_Apn;
        private  Button bt_Server2AddApn;
        private  TextBox tb_Server2Apn;
        private  Button bt_Server2DeleteApn;
        private  TextBox tb_Server2ApnUserPass;
        private  TextBox tb_Server2ApnUserId;
        private  TextBox tb_Server1Apn;
        private  TextBox tb_Server1ApnUserPass;
        private  TextBox tb_Server1ApnUserId;
        private  Label num_CommInterval2Sec;
        private  Label lbl_CommDisconnect2Sec;
        private  GroupBox gb_CommServer2;
        private  Label lbl_CommDisconnect;
        private  GroupBox gb_TransmitterSIMCards;
        private  Label lbl_TransmitterHourSymbol;
        private  Label lbl_TransmitterPinCode;
        /// <summary>
        /// A plain spin box limited to 0 to 24 hours. Its value and the inactive-SIM checkbox keep
        /// each other in step through the two handlers above.
        /// </summary>
        private  NumericUpDown num_TransmitterInactiveSIMTestHours;
        private  TextBox tb_TransmitterPinCode1;
        private  CheckBox chk_TransmitterInactiveSIMTest;
        /// <summary>
        /// Its CheckedChanged handler notifies the controller and refreshes the whole layout, since
        /// most of the Servers tab depends on the SIM count.
        /// </summary>
        private  CheckBox chk_TransmitterSIMCard2Enabled;
        private  Label lbl_TransmitterPinCode2;
        private  TextBox tb_TransmitterPinCode2;
        private  GroupBox gb_TransmitterAccess;
        private  Label lbl_TransmitterInstallerCode;
        private  Label lbl_TransmitterServiceCode;
        private  TextBox tb_TransmitterServiceCode;
        private  TextBox tb_TransmitterRestrictedCode;
        /// <summary>
        /// Bound with DisplayMember "Name" and ValueMember "Value". Its SelectedIndexChanged goes
        /// straight to SetDependencies, and its list is rebuilt on each pass that is not skipped.
        /// </summary>
        private  ComboBox cb_Server2WorkingMode;
        /// <summary>
        /// Same binding members as the backup combo. Its handler also notifies the controller
        /// before the refresh.
        /// </summary>
        private  ComboBox cb_Server1WorkingMode;
        private  Label lbl_ServerWorkingMode;
        private  Label lbl_ServerSIMCard;
        private  GroupBox gb_Server2;
        private  TextBox tb_Server2Port;
        private  TextBox tb_Server2Address;
        private  Label lbl_ServersApnScheme;
        private  Label label24;
        /// <summary>
        /// A hidden frame whose top and height set the server frames' layout when two SIMs are in
        /// use.
        /// </summary>
        private  GroupBox gb_refDouble;
        /// <summary>
        /// A hidden frame whose top and height set the server frames' layout with a single SIM.
        /// </summary>
        private  GroupBox gb_refSingle;
        private  Label lbl_SIM1;
        private  Label lbl_SIM2;
        /// <summary>
        /// Shown only with two SIMs, and enabled only while the backup server uses mobile data.
        /// </summary>
        private  Panel pnl_Apn2;
        private  Panel pnl_Apn1;
        /// <summary>
        /// The text is rebuilt by RefreshServersInfo on each tab switch; the designer text only
        /// fills the label until then.
        /// </summary>
        private  Label lbl_CommServer2Summary;
        private Label lbl_CommServer1Summary;
        private Label lbl_TransmitterSim2AvailabilityNote;
        private Label lbl_TransmitterPinCode1;
        private CheckBox chk_TransmitterUserCode;
        private TextBox tb_TransmitterUserCode;
        /// <summary>
        /// Overlay for the Servers tab. SetInstallerViewMode shows it and brings it to the front in
        /// installer view.
        /// </summary>
        private Configurator.Forms.Controls.DoesNotHaveAccess doesNotHaveAccess1;
        private Configurator.Forms.Controls.DoesNotHaveAccess doesNotHaveAccess2;
        private Configurator.Forms.Controls.DoesNotHaveAccess doesNotHaveAccess3;
        private GroupBox gb_SmartConnect;
        private Label lbl_SCCode;
        private Label lbl_SCModel;
        private TextBox tb_SCCode;
        /// <summary>
        /// Bound to the control-panel list in the constructor and rebound in SetLocale. Its value
        /// is a ushort panel type.
        /// </summary>
        private ComboBox cb_SCModel;
        private CheckBox chk_SCEnable;


    }
}
