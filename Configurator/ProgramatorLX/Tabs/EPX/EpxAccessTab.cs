/*
 * Shows a device's access and communication settings on three tabs: transmitter codes and SIM,
 * server addresses and network parameters, and per-channel connection timing. It copies values
 * between its controls and an EpxAccessModel. InitModule and LoadData fill the model and push it
 * into the controls, then derive the priority preset from the channel-role combos. SaveData does
 * the reverse: it pulls the control values into the model and writes them to the device. Nested
 * manager classes keep the controls consistent. The availability managers enable or disable
 * Ethernet and GPRS timing controls from the channel role and the typed server addresses. The
 * priority manager converts between the single priority combo and the three role combos. A shared
 * flag stops their handlers from feeding back into each other.
 */
using frmAccessPointHistoryAdd = Configurator.forms.frmAccessPointHistoryAdd;
using Functions = Configurator.Functions;
using ProgramatorLX.forms;
using ProgramatorLX.Settings;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using ProgramatorLX.Konfiguracja;
using System.Globalization;
using System.Threading;
using System.Reflection;
using ProgramatorLX.Model;
using ProgramatorLX.Model.EPX;
using Memory;
using ProgramatorLX.Forms.Controls;

namespace ProgramatorLX.Tabs.EPX
{
    public partial class EpxAccessTab : UserControl, IModule
    {
        #region Constructor and fields

        /// <summary>
        /// InitializeComponent has to run before anything else here, because the parent
        /// reassignments and both managers reach the designer-created controls.
        /// </summary>
        public EpxAccessTab()
        {
            InitializeComponent();

            // zmiana parent'a tylko w designerze widziała sie group'a
            this.gb_ServerNetworkParams.Parent = this.cgb_Ethernet;
            // With both group boxes under the custom group boxes, the SetLocale loops over
            // cgb_Ethernet and cgb_GPRS reach the group boxes themselves. Their children are
            // localized by separate loops.
            this.gb_ServerApnParams.Parent = this.cgb_GPRS;

            // Each manager keeps a reference to this control and reads its control fields on every
            // call. The factory creates the per-channel managers only on first use.
            managerDostepnosciFabryka = new ManagerDostepnosciFabryka(this);
            managerPriorytetow = new ManagerPriorytetow(this);
        }

        private readonly ManagerDostepnosciFabryka managerDostepnosciFabryka;
        private readonly ManagerPriorytetow managerPriorytetow;

        #endregion

        #region IModule interface & fields

        /// <summary>
        /// Tworzy reprezentację dla danych widocznych w tabie.
        /// </summary>
        private readonly EpxAccessModel model = new EpxAccessModel();

        /// <summary>
        /// Holds the application settings whose TabAccess APN history the history combo and the
        /// add, pick and remove handlers use. SetAppSettings must therefore run before InitModule,
        /// which already reads TabAccess.
        /// </summary>
        public AppSettings _appSettings;

        /// <summary>
        /// Stores the passed settings in _appSettings for the APN history features; call it before
        /// InitModule.
        /// </summary>
        public void SetAppSettings(ref AppSettings appSet)
        {
            _appSettings = appSet;
        }

        /// <summary>
        /// Prepares the tab for a fresh session in a fixed order: show the transmitter page,
        /// rebuild the APN history combo, reset the model, copy the model into the controls, and
        /// derive the priority preset. The last step reads the role combos' SelectedIndex values,
        /// which GetModelData has just set, so it must come after it.
        /// </summary>
        public void InitModule()
        {
            //przeskok na tabTransmitter.
            this.tabMainTab.SelectedTab = tabTransmitter;
            // Clears any previous APN selection before the history list is rebuilt from the
            // settings.
            cmb_ServerApnList.SelectedIndex = -1;
            AddHistoryAPNList(ref this.cmb_ServerApnList, ref _appSettings.TabAccess.AccAccessPointParamsListHistory);

            model.InitModel();
            
            // Assigning the role combos inside GetModelData raises their SelectedIndexChanged
            // handlers, which refresh the Ethernet and GPRS availability and the SMS group's
            // enabled state.
            GetModelData();

            // Sets cmb_CommPriority from the loaded roles and locks the role combos unless the
            // result is the advanced preset.
            managerPriorytetow.InicjalizujCmbPriorytetowIBlokadeCmbRol();
        }

        /// <summary>
        /// Gates cmb_CommPriority_SelectedIndexChanged. ManagerPriorytetow clears it while writing
        /// the priority combo from the roles, so that write does not turn around and overwrite the
        /// roles with a preset.
        /// </summary>
        private bool commPriority_SelectedIndexChanged_FireTheEvent = true;

        /// <summary>
        /// Copies every model property into its control, one to one. Many assignments raise change
        /// handlers that adjust enabled states and linked checkboxes as a side effect.
        /// </summary>
        private void GetModelData()
        {
            // Transmitter
            tb_TransmitterServiceCode.Text = model.TransmitterCode;
            tb_TransmitterRestrictedCode.Text = model.TransmitterResttrictedCode;
            tb_TransmitterPinCode.Text = model.TransmitterPin;

            tb_TransmitterPinCodeBackup.Text = model.TransmitterPin2;
            cb_TransmitterBackupSimEnable.Checked = model.BackupSimEnable;
            // This checkbox's CheckedChanged is wired in the designer to
            // cb_TransmitterBackupSimEnable_CheckedChanged. Changing it re-applies the backup PIN
            // enablement from the backup SIM box.
            cb_TransmitterHttpEnabled.Checked = model.HttpEnable;

            // Set explicitly because CheckedChanged fires only when the state changes. If the
            // loaded value equals the current one, no handler would update the backup PIN label
            // and box.
            this.lbl_TransmitterPinCodeBackup.Enabled = cb_TransmitterBackupSimEnable.Checked;
            this.tb_TransmitterPinCodeBackup.Enabled = cb_TransmitterBackupSimEnable.Checked;

            //Server connection
            //EthServerParams
            tb_ServerEthBackupAddress.Text = model.ServerEthBackupAddress;
            tb_ServerEthBackupPort.Text = model.ServerEthBackupPort;
            tb_ServerEthPrimaryAddress.Text = model.ServerEthPrimaryAddress;
            tb_ServerEthPrimaryPort.Text = model.ServerEthPrimaryPort;
            tb_ServerEthAddress.Text = model.ServerEthNetworkAddress;
            // Setting both buttons keeps the pair consistent. rb_ServerDHCP's CheckedChanged, when
            // it fires, enables the address, mask, gateway and DNS boxes only for static
            // addressing.
            rb_ServerDHCP.Checked = model.ServerEthNetworkDhcp;
            rb_ServerStatic.Checked = !model.ServerEthNetworkDhcp;
            tb_ServerEthDns1.Text = model.ServerEthNetworkDns1;
            tb_ServerEthDns2.Text = model.ServerEthNetworkDns2;
            tb_ServerEthGate.Text = model.ServerEthNetworkGate;
            tb_ServerEthMask.Text = model.ServerEthNetworkMask;

            //GprsServerParams
            tb_ServerApn.Text = model.ServerGprsAPN;
            tb_ServerGprsBackupAddress.Text = model.ServerGprsBackupAddress;
            tb_ServerGprsBackupPort.Text = model.ServerGprsBackupPort;
            tb_ServerGprsPrimaryAddress.Text = model.ServerGprsPrimaryAddress;
            tb_ServerGprsPrimaryPort.Text = model.ServerGprsPrimaryPort;
            tb_ServerGprsUserId.Text = model.ServerGprsUserId;
            tb_ServerGprsUserPass.Text = model.ServerGprsUserPass;
            tb_ServerGprsDns1.Text = model.ServerGprsNetworkDns1;
            tb_ServerGprsDns2.Text = model.ServerGprsNetworkDns2;

            //SmsServerParams
            tb_ServerSmsNumber.Text = model.ServerSmsPhoneNumber;

            // Communication
            // eth
            this.cb_CommEthTryToConnect.Checked = model.CommEthAlwaysPrimary;
            // The designer limits these controls. Ethernet attempts start at 1, Ethernet intervals
            // run from 10 to 1275 in steps of 5, and the disconnect time runs from 0 to 1275.
            this.num_CommEthAttemptsPrimary.Value = model.CommEthConnAttemptsPrimary;
            this.num_CommEthAttemptsSecondary.Value = model.CommEthConnAttemptsSecondary;
            this.num_CommEthIntervalPrimary.Value = model.CommEthIntervalPrimary;
            this.num_CommEthIntervalSecondary.Value = model.CommEthIntervalSecondary;
            // A changed value runs num_CommEthDisconnect_ValueChanged, which ticks the disconnect
            // checkbox for 1 or more and unticks it for 0. The checkbox handler then enables or
            // disables this box.
            this.num_CommEthDisconnect.Value = model.CommEthSecondaryDisconnectAfter;
            this.num_CommEthTestEventsPeriod.Value = model.CommEthTestEvent;
            // Role indices follow ChanellRole: 0 unused, 1 main, 2 backup, 3 emergency. The combo
            // has four items, and the change refreshes Ethernet availability.
            this.cmb_CommEthChannelRole.SelectedIndex = model.CommEthPriority;
            // gprs
            this.cb_CommFastEvents.Checked = model.CommFastEvents;
            this.cb_CommGprsTryToConnect.Checked = model.CommGprsAlwaysPrimary;
            this.num_CommGprsAttemptsPrimary.Value = model.CommGprsConnAttemptsPrimary;
            this.num_CommGprsAttemptsSecondary.Value = model.CommGprsConnAttemptsSecondary;
            // The GPRS intervals have a higher floor than Ethernet in the designer: 70 to 1275 in
            // steps of 5. The GPRS test period runs from 20 to 259200.
            this.num_CommGprsIntervalPrimary.Value = model.CommGprsIntervalPrimary;
            this.num_CommGprsIntervalSecondary.Value = model.CommGprsIntervalSecondary;
            this.num_CommGprsDisconnect.Value = model.CommGprsSecondaryDisconnectAfter;
            this.num_CommGprsTestEventsPeriod.Value = model.CommGprsTestEvent;
            this.cmb_CommGprsChannelRole.SelectedIndex = model.CommGprsPriority;

            //sms
            this.num_CommSmsTestEventsPeriod.Value = model.CommSmsTestEvent;
            // The SMS role handler enables or disables the rest of the SMS group according to this
            // index.
            this.cmb_CommSmsChannelRole.SelectedIndex = model.CommSmsPriority;

            this.cb_CommSmsAlternate.Checked = model.CommAlternateEthGprs;
        }

         /// <summary>
         /// Reads every control back into the model, mirroring GetModelData. No checks are made
         /// here: role indices can be -1 when nothing is selected, and ValidateConfig is a separate
         /// call.
         /// </summary>
         private void SetModelData()
        {
            // Transmitter
            model.TransmitterCode = tb_TransmitterServiceCode.Text;
            model.TransmitterResttrictedCode = tb_TransmitterRestrictedCode.Text;
            model.TransmitterPin = tb_TransmitterPinCode.Text;

            // se - Sim 2
            model.TransmitterPin2 = tb_TransmitterPinCodeBackup.Text;
            model.BackupSimEnable = cb_TransmitterBackupSimEnable.Checked;
            model.HttpEnable = cb_TransmitterHttpEnabled.Checked;

            //Server connection
            //EthServerParams
            model.ServerEthBackupAddress = tb_ServerEthBackupAddress.Text;
            model.ServerEthBackupPort = tb_ServerEthBackupPort.Text;

            model.ServerEthPrimaryAddress = tb_ServerEthPrimaryAddress.Text;
            model.ServerEthPrimaryPort = tb_ServerEthPrimaryPort.Text;
            model.ServerEthNetworkAddress = tb_ServerEthAddress.Text;
            // Only the DHCP button is stored; static addressing is taken as its complement when
            // loading.
            model.ServerEthNetworkDhcp = rb_ServerDHCP.Checked;
            model.ServerEthNetworkDns1 = tb_ServerEthDns1.Text;
            model.ServerEthNetworkDns2 = tb_ServerEthDns2.Text;
            model.ServerEthNetworkGate = tb_ServerEthGate.Text;
            model.ServerEthNetworkMask = tb_ServerEthMask.Text;

            //GprsServerParams
            model.ServerGprsAPN = tb_ServerApn.Text;
            model.ServerGprsBackupAddress = tb_ServerGprsBackupAddress.Text;
            model.ServerGprsBackupPort = tb_ServerGprsBackupPort.Text;
            model.ServerGprsPrimaryAddress = tb_ServerGprsPrimaryAddress.Text;
            model.ServerGprsPrimaryPort = tb_ServerGprsPrimaryPort.Text;
            model.ServerGprsUserId = tb_ServerGprsUserId.Text;
            model.ServerGprsUserPass = tb_ServerGprsUserPass.Text;
            model.ServerGprsNetworkDns1 = tb_ServerGprsDns1.Text;
            model.ServerGprsNetworkDns2 = tb_ServerGprsDns2.Text;

            //SmsServerParams
            model.ServerSmsPhoneNumber = tb_ServerSmsNumber.Text;

            // CommEth
            model.CommEthAlwaysPrimary = this.cb_CommEthTryToConnect.Checked;
            model.CommEthConnAttemptsPrimary = this.num_CommEthAttemptsPrimary.Value;
            model.CommEthConnAttemptsSecondary = this.num_CommEthAttemptsSecondary.Value;
            model.CommEthIntervalPrimary = this.num_CommEthIntervalPrimary.Value;
            model.CommEthIntervalSecondary = this.num_CommEthIntervalSecondary.Value;
            model.CommEthSecondaryDisconnectAfter = this.num_CommEthDisconnect.Value;
            model.CommEthTestEvent = this.num_CommEthTestEventsPeriod.Value;
            model.CommEthPriority = this.cmb_CommEthChannelRole.SelectedIndex;

            // ---- CommGprs
            model.CommFastEvents = this.cb_CommFastEvents.Checked;
            model.CommGprsAlwaysPrimary = this.cb_CommGprsTryToConnect.Checked;
            model.CommGprsConnAttemptsPrimary = this.num_CommGprsAttemptsPrimary.Value;
            model.CommGprsConnAttemptsSecondary = this.num_CommGprsAttemptsSecondary.Value;
            model.CommGprsIntervalPrimary = this.num_CommGprsIntervalPrimary.Value;
            model.CommGprsIntervalSecondary = this.num_CommGprsIntervalSecondary.Value;
            model.CommGprsSecondaryDisconnectAfter = this.num_CommGprsDisconnect.Value;
            model.CommGprsTestEvent = this.num_CommGprsTestEventsPeriod.Value;
            model.CommGprsPriority = this.cmb_CommGprsChannelRole.SelectedIndex;
            model.CommSmsTestEvent = this.num_CommSmsTestEventsPeriod.Value;
            model.CommAlternateEthGprs = this.cb_CommSmsAlternate.Checked;
            model.CommSmsPriority = this.cmb_CommSmsChannelRole.SelectedIndex;
        }

        /// <summary>
        /// Reapplies localized resources for the given culture.
        /// ComponentResourceManager.ApplyResources affects only the object passed to it and not its
        /// children, so each container level is walked separately. Combo items are not covered by
        /// ApplyResources, which is why they are redone with LocalizeComboBox. Layout is suspended
        /// so the many property changes relayout once.
        /// </summary>
        public void SetLocale(CultureInfo cul)
        {
            var res = new System.ComponentModel.ComponentResourceManager(GetType());

            this.SuspendLayout();

            res.ApplyResources(this, "$this", cul);
            // Replaces the priority combo's item texts in place. The selected index is the value
            // the priority logic uses, so changing the texts does not change the preset.
            LocalizeComboBox(this.cmb_CommPriority, res);

            foreach (Control x in Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (TabPage p in tabMainTab.TabPages)
            {
                res.ApplyResources(p, p.Name, cul);
            }

            foreach (Control x in tabServerConnection.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in tabTransmitter.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in tabCommunicaton.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in this.gb_CommChannelRole.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in this.gb_CommPrimaryServer.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in this.gb_CommSecondaryServer.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in this.gb_ServerApnParams.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in this.gb_ServerNetworkParams.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in this.cgb_CommEth.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }
            LocalizeComboBox(this.cmb_CommEthChannelRole, res);

            foreach (Control x in this.cgb_CommGprs.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in this.cgb_CommSms.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }
            LocalizeComboBox(this.cmb_CommSmsChannelRole, res);

            foreach (Control x in this.cgb_Ethernet.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in this.cgb_GPRS.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }
            LocalizeComboBox(this.cmb_CommGprsChannelRole, res);

            foreach (Control x in this.cgb_SMS.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in this.cgb_TransmitterAccess.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            foreach (Control x in this.cgb_TransmitterSim.Controls)
            {
                res.ApplyResources(x, x.Name, cul);
            }

            // Runs the Ethernet and GPRS availability managers again after the resources have been
            // reapplied to the controls. This brings the enabled states and link labels back into
            // line with the current roles and addresses.
            OdswiezLinkiAdresowSerwerow(LinkiAdresowSerwerow.Ethernet | LinkiAdresowSerwerow.GPRS);

            this.ResumeLayout();
        }

        /// <summary>
        /// Rewrites each item text with the resource string named after the combo and the item
        /// position, the same keys the designer used when filling the items.
        /// </summary>
        private static void LocalizeComboBox(ComboBox c, ComponentResourceManager res)
        {
            PropertyInfo pinfo = c.GetType().GetProperty("Name"); //nie chcialo mi sie pisac wlasnej funkcji wiec skorzystalem z refleksji
            for (int i = 0; i < c.Items.Count; i++)
            {
                c.Items[i] = res.GetString(GetItemName(c, pinfo, i));
            }
        }

        /// <summary>
        /// Builds the resource key for item i. Index 0 has no suffix and later items append the
        /// index: for cmb_CommPriority, i=0 gives "cmb_CommPriority.Items" and i=3 gives
        /// "cmb_CommPriority.Items3".
        /// </summary>
        private static string GetItemName(Object o, PropertyInfo objNameProp, int i)
        {
            var name = String.Format("{0}.{1}", objNameProp.GetValue(o, null).ToString(), "Items");
            if (i != 0)
                name = String.Format("{0}{1}", name, i);
            return name;
        }

        #endregion

        #region funckje umożliwiające pokazanie zdefiniowanych parametrów sieci

        /// <summary>
        /// Flags, so callers can combine channels: Ethernet | GPRS is 0x3 and refreshes both.
        /// </summary>
        [Flags]
        enum LinkiAdresowSerwerow { Ethernet = 0x1, GPRS = 0x2 }

        /// <summary>
        /// Tests each bit on its own and runs the matching manager's Process. Both bits set runs
        /// Ethernet first, then GPRS, inside a single suspended layout pass.
        /// </summary>
        private void OdswiezLinkiAdresowSerwerow(LinkiAdresowSerwerow ktoreOdswiezac)
        {
            this.SuspendLayout();
            if ((ktoreOdswiezac & LinkiAdresowSerwerow.Ethernet) != 0)
            {
                managerDostepnosciFabryka.TworzDlaEthernet().Process();
            }
            if ((ktoreOdswiezac & LinkiAdresowSerwerow.GPRS) != 0)
            {
                managerDostepnosciFabryka.TworzDlaGPRS().Process();
            }
            this.ResumeLayout();
        }

        #endregion

        #region public callbacks for LoadData, SaveData and Validate

        /// <summary>
        /// Same sequence as the end of InitModule, but the model is filled from the device instead
        /// of reset. The priority preset is derived only after the role combos hold the device's
        /// values.
        /// </summary>
        public void LoadData(Device device)
        {            
            model.LoadDeviceData(device);
            GetModelData();

            managerPriorytetow.InicjalizujCmbPriorytetowIBlokadeCmbRol();
        }

        /// <summary>
        /// Controls are copied into the model first, so the device gets what is on screen.
        /// Validation is not run here.
        /// </summary>
        public void SaveData(Device device)
        {            
            SetModelData();
            model.SaveDeviceData(device);
        }

        /// <summary>
        /// Delegates to the model, which computes the options from its current state. Call SaveData
        /// or LoadData first so the model matches the controls.
        /// </summary>
        public uint GetGlobalOptions()
        {
            return model.GetGlobalOptions();
        }

        /// <summary>
        /// Checks only channels whose role index is above 0, in the order Ethernet, GPRS, SMS, and
        /// stops at the first failure. On failure it shows a localized message, switches to the
        /// server connection tab and returns false. Fields are trimmed, so an address of only
        /// spaces counts as missing. Example: Ethernet role Main with port "502" but address "  "
        /// fails with invalidEthMain.
        /// </summary>
        public bool ValidateConfig()
        {
            var res = new ComponentResourceManager(GetType());
            System.Globalization.CultureInfo cul = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // check eth
            if (cmb_CommEthChannelRole.SelectedIndex > 0)
            {
                if (tb_ServerEthPrimaryAddress.Text.Trim().Length == 0 || tb_ServerEthPrimaryPort.Text.Trim().Length == 0)
                {
                    MessageBox.Show(res.GetString("invalidEthMain", cul));
                    tabMainTab.SelectedTab = tabServerConnection;
                    return false;
                }
                // Static addressing additionally needs address, gateway and mask; the DNS fields
                // are never required.
                if (rb_ServerStatic.Checked)
                {
                    if (tb_ServerEthAddress.Text.Trim().Length == 0 || tb_ServerEthGate.Text.Trim().Length == 0 || tb_ServerEthMask.Text.Trim().Length == 0)
                    {
                        MessageBox.Show(res.GetString("invalidEthStatic", cul));
                        tabMainTab.SelectedTab = tabServerConnection;
                        return false;
                    }
                }
            }

            // chceck Gprs
            if (cmb_CommGprsChannelRole.SelectedIndex > 0)
            {
                if (tb_ServerGprsPrimaryAddress.Text.Trim().Length == 0 || tb_ServerGprsPrimaryPort.Text.Trim().Length == 0)
                {
                    MessageBox.Show(res.GetString("invalidGprsMain", cul));
                    tabMainTab.SelectedTab = tabServerConnection;
                    return false;
                }
            }

            // Check SMS
            if (cmb_CommSmsChannelRole.SelectedIndex > 0)
            {
                if (tb_ServerSmsNumber.Text.Trim().Length == 0)
                {
                    MessageBox.Show(res.GetString("invalidPhoneNumber", cul));
                    tabMainTab.SelectedTab = tabServerConnection;
                    return false;
                }
            }

            return true;
        }

        #endregion
        #region Event handling

        #region ServerConnection GUI

        /// <summary>
        /// Wired only to the DHCP button. Its CheckedChanged fires both when it gets checked and
        /// when selecting the static button unchecks it, so this one handler covers both
        /// directions.
        /// </summary>
        private void rb_ServerDHCP_CheckedChanged(object sender, EventArgs e)
        {
            tb_ServerEthAddress.Enabled = !rb_ServerDHCP.Checked;
            tb_ServerEthDns1.Enabled = !rb_ServerDHCP.Checked;
            tb_ServerEthDns2.Enabled = !rb_ServerDHCP.Checked;
            tb_ServerEthGate.Enabled = !rb_ServerDHCP.Checked;
            tb_ServerEthMask.Enabled = !rb_ServerDHCP.Checked;
        }
        #endregion
        #region Communication GUI

        /// <summary>
        /// Keeps the checkbox in step with the value. Ticking or unticking runs
        /// cb_CommEthDisconnectAfter_CheckedChanged, which disables the box at 0. For example,
        /// typing 0 unticks the box and its handler writes 0 again; that is no change, so no
        /// further event fires.
        /// </summary>
        private void num_CommEthDisconnect_ValueChanged(object sender, EventArgs e)
        {
            if (num_CommEthDisconnect.Value >= 1)
            {
                cb_CommEthDisconnectAfter.Checked = true;
            }
            else
            {
                cb_CommEthDisconnectAfter.Checked = false;
            }
        }

        /// <summary>
        /// GPRS twin of the Ethernet handler above: 1 or more ticks cb_CommGprsDisconnectAfter, and
        /// 0 unticks it.
        /// </summary>
        private void num_CommGprsDisconnect_ValueChanged(object sender, EventArgs e)
        {
            if (num_CommGprsDisconnect.Value >= 1)
            {
                cb_CommGprsDisconnectAfter.Checked = true;
            }
            else
            {
                cb_CommGprsDisconnectAfter.Checked = false;
            }
        }

        /// <summary>
        /// Checking the box here runs its CheckedChanged handler, which keeps any value of 1 or
        /// more as it is when it ticks the box from an unticked state.
        /// </summary>
        private void num_CommSmsTestEventsPeriod_ValueChanged(object sender, EventArgs e)
        {
            if (num_CommSmsTestEventsPeriod.Value >= 1)
            {
                cb_CommSmsTestEventsPeriod.Checked = true;
            }
            else
            {
                // Unticking runs the checkbox handler, which writes 0 and disables the period box.
                cb_CommSmsTestEventsPeriod.Checked = false;
            }
        }

        /// <summary>
        /// Also runs for the HTTP checkbox through the designer wiring. In both cases only the
        /// backup SIM box's state decides whether the backup PIN label and box are enabled.
        /// </summary>
        private void cb_TransmitterBackupSimEnable_CheckedChanged(object sender, EventArgs e)
        {
            this.lbl_TransmitterPinCodeBackup.Enabled = cb_TransmitterBackupSimEnable.Checked;
            this.tb_TransmitterPinCodeBackup.Enabled = cb_TransmitterBackupSimEnable.Checked;
        }

        /// <summary>
        /// Ticking sets the period to 1 when it is below 1, and unticking sets it to 0. Together with the value
        /// handler, the checkbox and a non-zero value stay in step.
        /// </summary>
        private void cb_CommSmsTestEventsPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_CommSmsTestEventsPeriod.Checked)
            {
                if (num_CommSmsTestEventsPeriod.Value < 1)
                    num_CommSmsTestEventsPeriod.Value = 1;
                num_CommSmsTestEventsPeriod.Enabled = true;
            }
            else
            {
                // Writing 0 re-enters the value handler, which sets Checked to false; it already
                // is, so the chain stops.
                num_CommSmsTestEventsPeriod.Value = 0;
                num_CommSmsTestEventsPeriod.Enabled = false;
            }
        }

        /// <summary>
        /// Ticking applies a 300 default when the value is below 1, and unticking stores 0, which the model treats as no
        /// disconnect. Setting the value re-enters the value handler, but the checked state already
        /// matches, so it stops there.
        /// </summary>
        private void cb_CommEthDisconnectAfter_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_CommEthDisconnectAfter.Checked)
            {
                if (num_CommEthDisconnect.Value < 1)
                    num_CommEthDisconnect.Value = 300;
                num_CommEthDisconnect.Enabled = true;
            }
            else
            {
                num_CommEthDisconnect.Value = 0;
                num_CommEthDisconnect.Enabled = false;
            }
        }

        /// <summary>
        /// Same rules as the Ethernet version. Ticking with a value below 1 applies 300, which lies
        /// inside the 0–1275 range and on the step of 5. Unticking stores 0 and disables the box.
        /// </summary>
        private void cb_CommGprsDisconnectAfter_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_CommGprsDisconnectAfter.Checked)
            {
                if (num_CommGprsDisconnect.Value < 1)
                    num_CommGprsDisconnect.Value = 300;
                num_CommGprsDisconnect.Enabled = true;
            }
            else
            {
                num_CommGprsDisconnect.Value = 0;
                num_CommGprsDisconnect.Enabled = false;
            }
        }

        /// <summary>
        /// The server address boxes have no change handlers of their own, so the link labels and
        /// availability are refreshed here. Switching back to the communication tab therefore
        /// reflects addresses just typed on the server tab.
        /// </summary>
        private void tabMainTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            OdswiezLinkiAdresowSerwerow(LinkiAdresowSerwerow.Ethernet | LinkiAdresowSerwerow.GPRS);
        }

        /// <summary>
        /// Only the Ethernet group depends on this role, so only its manager runs.
        /// </summary>
        private void cmb_CommEthChannelRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            OdswiezLinkiAdresowSerwerow(LinkiAdresowSerwerow.Ethernet);
        }

        private void cmb_CommGprsChannelRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            OdswiezLinkiAdresowSerwerow(LinkiAdresowSerwerow.GPRS);
        }

        /// <summary>
        /// The SMS group has no availability manager; this handler fills that role. When the role
        /// is above 0, every control except the role combo is enabled. The test-period box
        /// additionally needs a value above 0, matching the checkbox handler that disables it at 0.
        /// </summary>
        private void cmb_CommSmsChannelRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (Control x in this.cgb_CommSms.Controls)
            {
                if (x != cmb_CommSmsChannelRole)
                {
                    if (x.Name == num_CommSmsTestEventsPeriod.Name)
                    {
                        x.Enabled = (cmb_CommSmsChannelRole.SelectedIndex > 0 && ((NumericUpDown)x).Value > 0);
                    }
                    else
                    {
                        x.Enabled = (cmb_CommSmsChannelRole.SelectedIndex > 0);
                    }
                }
            }
            cb_CommFastEvents.Enabled = (cmb_CommSmsChannelRole.SelectedIndex > 0);
        }

        /// <summary>
        /// Skipped while ManagerPriorytetow is writing the priority combo itself. Otherwise a
        /// preset chosen by the user is pushed into the role combos.
        /// </summary>
        private void cmb_CommPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (commPriority_SelectedIndexChanged_FireTheEvent)
                managerPriorytetow.UstawCmbRolNaPodstawieCmbPriorytetow();
        }

        #region History AccessPoint params

        /// <summary>
        /// Rebuilds the combo from the history array. It stops at the shorter of the array length
        /// and CONST_MAX_HISTORY and skips entries whose ItemName the helper rejects, so unnamed
        /// slots never appear.
        /// </summary>
        private void AddHistoryAPNList(ref ComboBox cbo, ref SAccessPoint[] accessPointList)
        {
            cbo.Items.Clear();
            //Dodanie zawartości tablicy do ComboBoxa
            for (int i = 0; i < accessPointList.Length && i < AppSettings.CONST_MAX_HISTORY; i++)
            {
                if (Functions.TextIsNotNull(accessPointList[i].ItemName))
                {
                    cbo.Items.Add(accessPointList[i].ItemName);
                }
            }
        }

        /// <summary>
        /// Asks for a name and, if one is given, stores the current APN, user, password and DNS
        /// fields as the newest history entry. Entries are pushed one slot down, so the entry in
        /// the last slot is lost. An empty name leaves the history unchanged.
        /// </summary>
        private void btnAccAccessPointAdd_Click(object sender, EventArgs e)
        {
            frmAccessPointHistoryAdd frmAccessPointHistoryAdd = new frmAccessPointHistoryAdd();
            frmAccessPointHistoryAdd.Init(this.ParentForm);
            frmAccessPointHistoryAdd.SetMessage(ref _appSettings.TabAccess.AccAccessPointParamsListHistory);
            frmAccessPointHistoryAdd.ShowDialog();
            //Jeżeli w okienku były podane argumenty, będą one wpisane do tablicy.
            if (frmAccessPointHistoryAdd.AccessPointName.Length > 0)
            {
                //Przsuwanie wartości o miejsce dalej.
                for (int i = AppSettings.CONST_MAX_HISTORY - 1; i > 0; i--)
                {
                    // Runs from the last slot down to 1, so each slot is copied onward before it
                    // is overwritten. With N slots, slot N-1 takes slot N-2, and so on down to
                    // slot 1 taking slot 0.
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].APN;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].UserID;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].UserPass;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS1 = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].DNS1;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS2 = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].DNS2;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].ItemName;
                }
                //wpisanie wartości do tablicy
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].APN = tb_ServerApn.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserID = tb_ServerGprsUserId.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserPass = tb_ServerGprsUserPass.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].DNS1 = tb_ServerGprsDns1.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].DNS2 = tb_ServerGprsDns2.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].ItemName = frmAccessPointHistoryAdd.AccessPointName;
                // The combo is rebuilt from the updated array, which also clears its selection.
                cmb_ServerApnList.Items.Clear();
                for (int i = 0; i < AppSettings.CONST_MAX_HISTORY; i++)
                {
                    if (Functions.TextIsNotNull(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName))
                    {
                        cmb_ServerApnList.Items.Add(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first history entry whose ItemName equals the combo text, compared exactly and
        /// case-sensitively, and copies its fields into the APN boxes. If names repeat, the
        /// earliest slot wins because of the break.
        /// </summary>
        private void cboAccAccessPointParamsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Functions.TextIsNotNull(this.cmb_ServerApnList.Text))
            {
                for (int i = 0; i < AppSettings.CONST_MAX_HISTORY; i++)
                {
                    if (Functions.TextIsNotNull(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName))
                    {
                        if (_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName.Equals(this.cmb_ServerApnList.Text))
                        {
                            tb_ServerApn.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN;
                            tb_ServerGprsUserId.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID;
                            tb_ServerGprsUserPass.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass;
                            tb_ServerGprsDns1.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS1;
                            tb_ServerGprsDns2.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS2;
                            break;
                        }
                    }
                }
            }
        }

        private void btnAccessAccessPointRemove_Click(object sender, EventArgs e)
        {
            // The combo index is used directly as the array slot. With nothing selected it is -1
            // and nothing happens.
            int removeIndex = this.cmb_ServerApnList.SelectedIndex;
            if (removeIndex > -1 && removeIndex < AppSettings.CONST_MAX_HISTORY)
            {
                int i = 0;
                // Shifts every entry after the removed one up a slot. For N=5, removing index 1
                // copies slots 2, 3 and 4 into 1, 2 and 3.
                for (; i < AppSettings.CONST_MAX_HISTORY - 1; i++)
                {
                    if (i >= removeIndex)
                    {
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].APN;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].UserID;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].UserPass;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS1 = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].DNS1;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS2 = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].DNS2;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].ItemName;
                    }
                }
                // The loop leaves i at CONST_MAX_HISTORY - 1. Clearing that slot's name hides it
                // from the combo; its other fields stay as they were.
                _appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName = null;

                this.cmb_ServerApnList.Items.Clear();
                for (i = 0; i < AppSettings.CONST_MAX_HISTORY; i++)
                {
                    if (Functions.TextIsNotNull(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName))
                    {
                        cmb_ServerApnList.Items.Add(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName);
                    }
                }
            }
        }

        #endregion

        #endregion
        #endregion

        #region Logic managers

        #region Dostępność zabawy z łączami i dostępnością GUI

        /// <summary>
        /// Hands out one cached manager per channel, so repeated refreshes reuse the same
        /// instances.
        /// </summary>
        private class ManagerDostepnosciFabryka
        {
            private readonly EpxAccessTab context;
            private ManagerDostepnosciEthernet eth;
            private ManagerDostepnosciGPRS gprs;

            public ManagerDostepnosciFabryka(EpxAccessTab context)
            {
                this.context = context;
            }

            public virtual ManagerDostepnosciEthernet TworzDlaEthernet()
            {
                return eth ?? (eth = new ManagerDostepnosciEthernet(context));
            }

            public virtual ManagerDostepnosciGPRS TworzDlaGPRS()
            {
                return gprs ?? (gprs = new ManagerDostepnosciGPRS(context));
            }
        }

        /// <summary>
        /// Template for the per-channel enablement rules. Subclasses supply the checks and control
        /// updates, and Process fixes the order in which they run.
        /// </summary>
        private abstract class AManagerDostepnosci
        {
            protected abstract bool CzyKanalUzywany();

            protected abstract bool CzyPrzypisanoAdresIPortSerweraGlownego();

            protected abstract void UstawDostepnoscParametrowSerweraGlownego(bool glownyPrzypisanoDane);

            protected abstract void AktywujUstawianieAdresuIPortuDlaSerweraGlownego();

            protected abstract bool CzyPrzypisanoAdresSerweraZapasowego();

            protected abstract void UstawDostepnoscParametrowSerweraZapasowego(bool zapasowyPrzypisanoDane);

            protected abstract void AktywujUstawianieAdresuIPortuDlaSerweraZapasowego();

            protected abstract void UstawDostepnoscParametrowGdyPrzypisanoDowolny(bool glownyLubZapasowyPrzypisanoDane);

            protected abstract void ZablokujWszystkie();

            /// <summary>
            /// If the channel is used, the primary timing controls are enabled only when the
            /// primary address and port are both filled, and the backup controls likewise. The test
            /// period is enabled when either server is filled. Example: Ethernet as Main with only
            /// a backup address and port gives disabled primary attempts, interval and retry,
            /// enabled secondary controls and an enabled test period. An unused channel has
            /// everything blocked.
            /// </summary>
            public virtual void Process()
            {
                if (CzyKanalUzywany())
                {
                    var glownyPrzypisanoDane = CzyPrzypisanoAdresIPortSerweraGlownego();
                    UstawDostepnoscParametrowSerweraGlownego(glownyPrzypisanoDane);
                    AktywujUstawianieAdresuIPortuDlaSerweraGlownego();

                    var zapasowyPrzypisanoDane = CzyPrzypisanoAdresSerweraZapasowego();
                    UstawDostepnoscParametrowSerweraZapasowego(zapasowyPrzypisanoDane);
                    AktywujUstawianieAdresuIPortuDlaSerweraZapasowego();

                    UstawDostepnoscParametrowGdyPrzypisanoDowolny(glownyPrzypisanoDane || zapasowyPrzypisanoDane);
                }
                else
                {
                    ZablokujWszystkie();
                }
            }
        }

        private class ManagerDostepnosciEthernet : AManagerDostepnosci
        {
            private readonly EpxAccessTab context;

            public ManagerDostepnosciEthernet(EpxAccessTab context)
            {
                this.context = context;
            }

            /// <summary>
            /// Runs the shared rules, then calls Trigger on both Ethernet link labels with whether
            /// the channel is used. This happens after the enabled states are set.
            /// </summary>
            public override void Process()
            {
                base.Process();
                context.cll_ServerEthPrimaryConnParamsSet.Trigger(context.cmb_CommEthChannelRole.SelectedIndex > 0);
                context.cll_ServerEthSecondaryConnParamsSet.Trigger(context.cmb_CommEthChannelRole.SelectedIndex > 0);
            }

            protected override bool CzyKanalUzywany()
            {
                // Index 0 means unused, and -1 means nothing is selected; both count as not used.
                return context.cmb_CommEthChannelRole.SelectedIndex > 0;
            }

            protected override bool CzyPrzypisanoAdresIPortSerweraGlownego()
            {
                // Reads the server connection tab's Ethernet primary fields; both must be
                // non-empty.
                var ret = !string.IsNullOrEmpty(context.tb_ServerEthPrimaryAddress.Text) &&
                          !string.IsNullOrEmpty(context.tb_ServerEthPrimaryPort.Text);
                return ret;
            }

            protected override void UstawDostepnoscParametrowSerweraGlownego(bool glownyPrzypisanoDane)
            {
                // The chained assignment gives all three controls the same flag.
                context.num_CommEthAttemptsPrimary.Enabled = context.num_CommEthIntervalPrimary.Enabled =
                    context.cb_CommEthTryToConnect.Enabled = glownyPrzypisanoDane;
            }

            protected override void AktywujUstawianieAdresuIPortuDlaSerweraGlownego()
            {
                context.cll_ServerEthPrimaryConnParamsSet.Enabled = true;
            }

            protected override bool CzyPrzypisanoAdresSerweraZapasowego()
            {
                var ret = !string.IsNullOrEmpty(context.tb_ServerEthBackupAddress.Text) &&
                          !string.IsNullOrEmpty(context.tb_ServerEthBackupPort.Text);
                return ret;
            }

            protected override void UstawDostepnoscParametrowSerweraZapasowego(bool zapasowyPrzypisanoDane)
            {
                context.num_CommEthAttemptsSecondary.Enabled = context.num_CommEthIntervalSecondary.Enabled =
                context.cb_CommEthDisconnectAfter.Enabled = zapasowyPrzypisanoDane;
                // The disconnect box also needs a value above 0, matching the checkbox handler
                // that disables it at 0.
                context.num_CommEthDisconnect.Enabled = (zapasowyPrzypisanoDane && context.num_CommEthDisconnect.Value > 0);
            }

            protected override void AktywujUstawianieAdresuIPortuDlaSerweraZapasowego()
            {
                context.cll_ServerEthSecondaryConnParamsSet.Enabled = true;
            }

            protected override void UstawDostepnoscParametrowGdyPrzypisanoDowolny(bool glownyLubZapasowyPrzypisanoDane)
            {
                context.num_CommEthTestEventsPeriod.Enabled = glownyLubZapasowyPrzypisanoDane;
            }

            /// <summary>
            /// Disables the whole group except the role combo and the link labels. The role combo
            /// must stay usable so the channel can be turned back on, and the link labels are
            /// handled by Trigger in Process.
            /// </summary>
            protected override void ZablokujWszystkie()
            {
                foreach (Control x in this.context.cgb_CommEth.Controls)
                {
                    if (x != context.cmb_CommEthChannelRole && !(x is CustomLinkLabelDrivingExternalControls))
                    {
                        x.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the Ethernet manager, applied to the GPRS group and the GPRS server
        /// fields.
        /// </summary>
        private class ManagerDostepnosciGPRS : AManagerDostepnosci
        {
            private readonly EpxAccessTab context;

            public ManagerDostepnosciGPRS(EpxAccessTab context)
            {
                this.context = context;
            }

            public override void Process()
            {
                base.Process();
                context.cll_ServerGprsPrimaryConnParamsSet.Trigger(context.cmb_CommGprsChannelRole.SelectedIndex > 0);
                context.cll_ServerGprsSecondaryConnParamsSet.Trigger(context.cmb_CommGprsChannelRole.SelectedIndex > 0);
            }

            protected override bool CzyKanalUzywany()
            {
                return context.cmb_CommGprsChannelRole.SelectedIndex > 0;
            }

            protected override bool CzyPrzypisanoAdresIPortSerweraGlownego()
            {
                var ret = !string.IsNullOrEmpty(context.tb_ServerGprsPrimaryAddress.Text) &&
                          !string.IsNullOrEmpty(context.tb_ServerGprsPrimaryPort.Text);
                return ret;
            }

            protected override void UstawDostepnoscParametrowSerweraGlownego(bool glownyPrzypisanoDane)
            {
                context.num_CommGprsAttemptsPrimary.Enabled = context.num_CommGprsIntervalPrimary.Enabled =
                    context.cb_CommGprsTryToConnect.Enabled = glownyPrzypisanoDane;
            }

            protected override void AktywujUstawianieAdresuIPortuDlaSerweraGlownego()
            {
                context.cll_ServerGprsPrimaryConnParamsSet.Enabled = true;
            }

            protected override bool CzyPrzypisanoAdresSerweraZapasowego()
            {
                var ret = !string.IsNullOrEmpty(context.tb_ServerGprsBackupAddress.Text) && !string.IsNullOrEmpty(context.tb_ServerGprsBackupPort.Text);
                return ret;
            }

            protected override void UstawDostepnoscParametrowSerweraZapasowego(bool zapasowyPrzypisanoDane)
            {
                context.num_CommGprsAttemptsSecondary.Enabled = context.num_CommGprsIntervalSecondary.Enabled =
                context.cb_CommGprsDisconnectAfter.Enabled = zapasowyPrzypisanoDane;
                // As for Ethernet, the disconnect box stays disabled while its value is 0, even
                // when the backup server is set.
                context.num_CommGprsDisconnect.Enabled = (zapasowyPrzypisanoDane && context.num_CommGprsDisconnect.Value > 0);
            }

            protected override void AktywujUstawianieAdresuIPortuDlaSerweraZapasowego()
            {
                context.cll_ServerGprsSecondaryConnParamsSet.Enabled = true;
            }

            protected override void UstawDostepnoscParametrowGdyPrzypisanoDowolny(bool glownyLubZapasowyPrzypisanoDane)
            {
                context.num_CommGprsTestEventsPeriod.Enabled = glownyLubZapasowyPrzypisanoDane;
            }

            protected override void ZablokujWszystkie()
            {
                foreach (Control x in this.context.cgb_CommGprs.Controls)
                {
                    if (x != context.cmb_CommGprsChannelRole && !(x is CustomLinkLabelDrivingExternalControls))
                    {
                        x.Enabled = false;
                    }
                }
            }
        }

        #endregion

        #region Manager priorytetów

        /// <summary>
        /// Converts between cmb_CommPriority and the three role combos. Fixed presets set the roles
        /// and lock their combos. Any other combination of roles shows as the advanced preset,
        /// which unlocks the combos for manual choice.
        /// </summary>
        private class ManagerPriorytetow
        {
            private readonly EpxAccessTab context;

            public ManagerPriorytetow(EpxAccessTab context)
            {
                this.context = context;
            }

            #region inicjalizacja cmbPriorytetow na podstawie zmienionyćh wartości w cmbRolek

            /// <summary>
            /// Example: roles Ethernet 1, GPRS 2, SMS 0 give ETH_GPRS, index 1, and the role combos
            /// are locked. The flag is cleared around the assignment so the priority handler does
            /// not rewrite the roles.
            /// </summary>
            public void InicjalizujCmbPriorytetowIBlokadeCmbRol()
            {
                var wynik = PobierzPriorytetZCmbRol();
                int indeks = (int)wynik;

                context.commPriority_SelectedIndexChanged_FireTheEvent = false;
                context.cmb_CommPriority.SelectedIndex = indeks;
                context.commPriority_SelectedIndexChanged_FireTheEvent = true;

                OdblokujCmbRolJesliPriorytetZaawansowany(wynik);
            }

            /// <summary>
            /// Matches the exact role tuples of the four presets. Anything else, including a -1
            /// index or Ethernet as backup with GPRS as main, gives Zaawansowane. Every branch
            /// assigns, so the Nil start value is never returned.
            /// </summary>
            private Priorytet PobierzPriorytetZCmbRol()
            {
                var chanelRoleEth = GetChanelRole(context.cmb_CommEthChannelRole.SelectedIndex);
                var chanelRoleGprs = GetChanelRole(context.cmb_CommGprsChannelRole.SelectedIndex);
                var chanelRoleSms = GetChanelRole(context.cmb_CommSmsChannelRole.SelectedIndex);

                var tmp = Priorytet.Nil;
                if (chanelRoleEth == ChanellRole.Unused & chanelRoleGprs == ChanellRole.Unused & chanelRoleSms == ChanellRole.Unused)
                {
                    tmp = Priorytet.Bezserwerowy;
                }
                else if (chanelRoleEth == ChanellRole.Main & chanelRoleGprs == ChanellRole.Unused & chanelRoleSms == ChanellRole.Unused)
                {
                    tmp = Priorytet.ETH;
                }
                else if (chanelRoleEth == ChanellRole.Main & chanelRoleGprs == ChanellRole.Backup & chanelRoleSms == ChanellRole.Unused)
                {
                    tmp = Priorytet.ETH_GPRS;
                }
                else if (chanelRoleEth == ChanellRole.Main & chanelRoleGprs == ChanellRole.Backup & chanelRoleSms == ChanellRole.Emergency)
                {
                    tmp = Priorytet.ETH_GPRS_SMS;
                }
                else
                {
                    tmp = Priorytet.Zaawansowane;
                }

                return tmp;
            }

            /// <summary>
            /// The cast relies on the role combo indices equaling the ChanellRole values: -1 is
            /// None, and 0 to 3 are Unused through Emergency.
            /// </summary>
            private static ChanellRole GetChanelRole(int index)
            {
                return (ChanellRole)index;
            }

            #endregion

            #region inicjalizacja cmbRole na podstawie zmienionych wturtości w cmbPriorytety

            /// <summary>
            /// Locks or unlocks the role combos for the chosen preset, then writes the preset's
            /// roles. Those writes raise the role combos' handlers, which refresh availability for
            /// each channel.
            /// </summary>
            public void UstawCmbRolNaPodstawieCmbPriorytetow()
            {
                var wynik = PobierzPriorytetZCmbPriorytetow();
                OdblokujCmbRolJesliPriorytetZaawansowany(wynik);
                WybierzIndeksyCmbRolWgPriorytetu(wynik);
            }

            private Priorytet PobierzPriorytetZCmbPriorytetow()
            {
                // The cast relies on the priority combo's five items being in the order of the
                // Priorytet values 0 to 4.
                return (Priorytet)context.cmb_CommPriority.SelectedIndex;
            }

            private void WybierzIndeksyCmbRolWgPriorytetu(Priorytet priorytet)
            {
                var eth = context.cmb_CommEthChannelRole;
                var gprs = context.cmb_CommGprsChannelRole;
                var sms = context.cmb_CommSmsChannelRole;

                // Only the four fixed presets have a case. For Zaawansowane, or None when nothing
                // is selected, the roles keep their current values.
                switch (priorytet)
                {
                    case Priorytet.Bezserwerowy:
                        eth.SelectedIndex = gprs.SelectedIndex = sms.SelectedIndex = 0;
                        break;
                    case Priorytet.ETH:
                        eth.SelectedIndex = 1;
                        gprs.SelectedIndex = sms.SelectedIndex = 0;
                        break;
                    case Priorytet.ETH_GPRS:
                        eth.SelectedIndex = 1;
                        gprs.SelectedIndex = 2;
                        sms.SelectedIndex = 0;
                        break;
                    case Priorytet.ETH_GPRS_SMS:
                        eth.SelectedIndex = 1;
                        gprs.SelectedIndex = 2;
                        sms.SelectedIndex = 3;
                        break;
                }
            }

            #endregion

            #region tryb umożliwiający ręczną zmianę priorytetów eth i gprs jeżeli wybranao opcje sie usatwienia priorytetów "zaawansowane"

            /// <summary>
            /// Only the advanced preset leaves the three role combos editable; every other preset
            /// locks them.
            /// </summary>
            private void OdblokujCmbRolJesliPriorytetZaawansowany(Priorytet priorytet)
            {
                bool odblokuj = priorytet == Priorytet.Zaawansowane;
                context.cmb_CommEthChannelRole.Enabled = context.cmb_CommGprsChannelRole.Enabled = context.cmb_CommSmsChannelRole.Enabled = odblokuj;
            }

            #endregion



            /// <summary>
            /// Unused to Emergency equal the role combo item indices 0 to 3, and None equals the -1
            /// SelectedIndex of an empty selection.
            /// </summary>
            private enum ChanellRole
            {
                Nil = -0xFF,
                None = -1,
                Unused = 0,
                Main = 1,
                Backup = 2,
                Emergency = 3
            }

            /// <summary>
            /// ETH_GPRS_SMS to Zaawansowane equal cmb_CommPriority item indices 0 to 4. The cast in
            /// InicjalizujCmbPriorytetowIBlokadeCmbRol stays in range because
            /// PobierzPriorytetZCmbRol returns only these values.
            /// </summary>
            private enum Priorytet
            {
                Nil = -0xFF,
                None = -1,
                ETH_GPRS_SMS = 0,
                ETH_GPRS = 1,
                ETH = 2,
                Bezserwerowy = 3,
                Zaawansowane = 4
            }
        }

        #endregion

        #endregion
    }
}
