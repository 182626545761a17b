/*
 * Edits a device's access codes, WiFi/IP network settings and primary/backup server connection
 * parameters through a WX2NBAccessModel. LoadData fills the model from a device, and GetModelData
 * copies it into the controls. SaveData runs SetModelData to copy the controls back into the
 * model, then writes the model to the device. The counter ignoreValueChange is shared by Init,
 * GetModelData and the handlers: while it is above zero, SetDependencies returns at once, so bulk
 * updates cause no repeated enable/visibility passes, and each bulk caller runs SetDependencies
 * once at its end. SetDependencies shows or enables controls by working mode (combo index 1 is
 * WiFi) and by whether server addresses are filled, then reports the mode to the controller.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Configurator.Logic.Device;
using Configurator.Forms;
using Memory;
using ProgramatorLX.Settings;
using Configurator.Logic.Device.Factory.Devices;
using Configurator.Localization;
using Resources;
using System.Threading;
using Configurator.Resources;
using Configurator.Model.WX2NB;

namespace Configurator.Tabs.WX2NB
{
    public partial class WX2NBAccessTab : ConfigurationSection
    {

        /// <summary>
        /// Holds the suggestion histories that AddHistory loads into the server address and port
        /// boxes.
        /// </summary>
        public ProgramatorLX.Konfiguracja.AppSettings _appSettings;
        /// <summary>
        /// The `as` cast leaves this null when the passed device is not an ActiveTrackBP.
        /// </summary>
        private Configurator.Logic.Device.Factory.Devices.ActiveTrackBP device;
        private WX2NBController myController;
        /// <summary>
        /// A nesting counter rather than a flag, so that nested suppressions (Init calling
        /// GetModelData) restore correctly. For example, Init raises it to 1 and GetModelData
        /// raises it to 2 and back to 1, so GetModelData's own SetDependencies call returns early.
        /// </summary>
        private int ignoreValueChange;
         
        /// <summary>
        /// Single model instance that both LoadData/GetModelData and SetModelData/SaveData work
        /// through.
        /// </summary>
        private readonly WX2NBAccessModel Model = new WX2NBAccessModel();


        public WX2NBAccessTab(IDeviceModel device, WX2NBController myController, ref ProgramatorLX.Konfiguracja.AppSettings appSet)
        {
            // Must run first, because AddHistory below works on the text boxes created here.
            InitializeComponent();
            this.device = device as Configurator.Logic.Device.Factory.Devices.ActiveTrackBP;
            this.myController = myController;
            ignoreValueChange = 0;
            // Assigned before AddHistory, which reads the histories from it.
            _appSettings = appSet;
            AddHistory();
        }


        //adds element to suggestion list
        private void AddHistory()
        {
            // Both address boxes draw on the same IP history, and both port boxes on the same port
            // history.
            Functions.AddHistory(ref tb_Server1Address, _appSettings.TabAccess.AccIPHistory);
            Functions.AddHistory(ref tb_Server2Address, _appSettings.TabAccess.AccIPHistory);
            Functions.AddHistory(ref tb_Server1Port, _appSettings.TabAccess.AccServerPortHistory);
            Functions.AddHistory(ref tb_Server2Port, _appSettings.TabAccess.AccServerPortHistory);
        }


        /// <summary>
        /// Writes the current server 1 address and port box contents back into the given history
        /// lists.
        /// </summary>
        public void SaveHistory(ref ProgramatorLX.Settings.TabAccessSettingsHistory history)
        {
            Functions.SaveHistory(ref tb_Server1Address, ref history.AccIPHistory);
            Functions.SaveHistory(ref tb_Server1Port, ref history.AccServerPortHistory);
        }



        /// <summary>
        /// Suppresses SetDependencies for the whole setup and runs it once at the end, after the
        /// counter drops back to zero.
        /// </summary>
        public override void Init(bool setInstallerMode = false, Memory.Device defaultDevice = null)
        {
            ignoreValueChange++;

            // The model is initialised and then pushed into the controls. On the first call the
            // working-mode combo is still empty, so GetModelData skips selecting a mode.
            Model.InitModel();
            GetModelData();
            // Installer mode hides both codes and the whole settings panel, and shows the noAccess
            // overlay in their place.
            tb_TransmitterServiceCode.Visible = !setInstallerMode;
            tb_TransmitterInstallerCode.Visible = !setInstallerMode;
            lbl_ServiceCode.Visible = !setInstallerMode;
            lbl_InstallerCode.Visible = !setInstallerMode;

            gb_Settings.Visible = !setInstallerMode;
            noAccess.Visible = setInstallerMode;

            // Fills the combo in the current language. An unselected combo (-1) ends up on index
            // 0.
            PopulateWorkingMode();

            // Handlers are called directly to sync dependent controls with the loaded values. The
            // real control is passed as sender, because the disconnect handler ignores a sender
            // that is not a NumericUpDown.
            num_CommDisconnect2_ValueChanged(num_CommDisconnect2, null);
            tb_Server2Address_TextChanged(tb_Server2Address, null);

            // The WPS handler reads the checkbox itself, so null arguments are fine.
            chk_WifiWPS_CheckedChanged(null, null);

            ignoreValueChange--;
            SetDependencies();
        }


        /// <summary>
        /// Copies model values into the controls under the suppression counter, then applies
        /// dependencies once.
        /// </summary>
        private void GetModelData()
        {
            ignoreValueChange++;

            //access
            tb_TransmitterServiceCode.Text = Model.Access.ServiceCode;
            tb_TransmitterInstallerCode.Text = Model.Access.InstallerCode;
            // A non-empty stored password means the user-password option is on. An empty or null
            // one turns it off and disables the field.
            chb_userPassword.Checked = !string.IsNullOrEmpty(Model.Access.UserPassword);
            txt_userPassword.Enabled = chb_userPassword.Checked;
            txt_userPassword.Text = Model.Access.UserPassword;

            //network
            chk_WifiWPS.Checked = Model.Network.WiFi_WPS;
            tb_WifiSSID.Text = Model.Network.WiFi_SSID;
            tb_wifiPassword.Text = Model.Network.WiFi_Password;
            rb_IP_DHCP.Checked = Model.Network.DHCP_On;
            rb_IP_DHCP.Checked = Model.Network.DHCP_On;
            tb_IP.Text = Model.Network.NetIP;
            tb_Mask.Text = Model.Network.NetMask;
            tb_Gateway.Text = Model.Network.NetGateway;

            //servers settings
            tb_Server1Address.Text = Model.Servers.Server1.Address;
            tb_Server1Port.Text = Model.Servers.Server1.Port;
            tb_Server2Address.Text = Model.Servers.Server2.Address;
            tb_Server2Port.Text = Model.Servers.Server2.Port;

            // Guarded because setting SelectedIndex on an empty combo throws. Index 1 is WiFi and
            // 0 is serverless, following the order in PopulateWorkingMode.
            if (cb_WorkingMode.Items.Count > 0)
            {
                cb_WorkingMode.SelectedIndex = Model.Servers.ModeWifi ? 1 : 0;
            }

            //communication parameters
            Functions.SafeSetNumericUpDown(num_CommTestEventsPeriod, Model.Communication.TestEventsPeriod.ToSeconds());
            Functions.SafeSetNumericUpDown(num_CommInterval1, Model.Communication.Server1.Interval.ToSeconds());
            Functions.SafeSetNumericUpDown(num_CommInterval2, Model.Communication.Server2.Interval.ToSeconds());
            Functions.SafeSetNumericUpDown(num_CommAttempts1, Model.Communication.Server1.Attempts);
            Functions.SafeSetNumericUpDown(num_CommAttempts2, Model.Communication.Server2.Attempts);
            Functions.SafeSetNumericUpDown(num_CommDisconnect2, Model.Communication.Server2.Disconnect.ToSeconds());
            // Set after the disconnect time. The CheckedChanged it raises reaches SetDependencies,
            // which returns early here.
            chk_CommDisconnect2.Checked = Model.Communication.Server2.DisconnectEnabled;

            //server strategy
            chk_CommAlwaysStartWithPrimary.Checked = Model.Communication.AlwaysStartWithPrimary;

            chk_WifiWPS_CheckedChanged(null, null);

            ignoreValueChange--;
            SetDependencies();
        }

        /// <summary>
        /// Reverse of GetModelData: reads every control into the model without changing any
        /// control.
        /// </summary>
        private void SetModelData()
        {
            //access
            Model.Access.ServiceCode = tb_TransmitterServiceCode.Text;
            Model.Access.InstallerCode = tb_TransmitterInstallerCode.Text;
            // An unchecked option stores an empty string, which GetModelData reads back as
            // unchecked, so the round trip is stable.
            Model.Access.UserPassword = chb_userPassword.Checked ? txt_userPassword.Text : string.Empty;

            //network
            Model.Network.WiFi_WPS = chk_WifiWPS.Checked;
            Model.Network.WiFi_SSID = tb_WifiSSID.Text;
            Model.Network.WiFi_Password = tb_wifiPassword.Text;
            Model.Network.DHCP_On  = rb_IP_DHCP.Checked;
            Model.Network.NetIP = tb_IP.Text;
            Model.Network.NetMask = tb_Mask.Text;
            Model.Network.NetGateway = tb_Gateway.Text;

            //servers settings
            Model.Servers.ModeWifi = (cb_WorkingMode.SelectedIndex == 1);
            Model.Servers.Server1.Address = tb_Server1Address.Text;
            Model.Servers.Server1.Port = tb_Server1Port.Text;
            Model.Servers.Server2.Address = tb_Server2Address.Text;
            Model.Servers.Server2.Port = tb_Server2Port.Text;

            //communication parameters
            Model.Communication.TestEventsPeriod.FromSeconds((int)num_CommTestEventsPeriod.Value);
            Model.Communication.Server1.Interval.FromSeconds((int)num_CommInterval1.Value);
            Model.Communication.Server2.Interval.FromSeconds((int)num_CommInterval2.Value);
            Model.Communication.Server1.Attempts = (int)num_CommAttempts1.Value;
            Model.Communication.Server2.Attempts = (int)num_CommAttempts2.Value;
            Model.Communication.Server2.Disconnect.FromSeconds((int)num_CommDisconnect2.Value);
            Model.Communication.Server2.DisconnectEnabled = chk_CommDisconnect2.Checked;

            //server strategy
            Model.Communication.AlwaysStartWithPrimary = chk_CommAlwaysStartWithPrimary.Checked;
        }


        /// <summary>
        /// After translating the controls, the combo is refilled with translated items and
        /// dependencies are reapplied for the new texts.
        /// </summary>
        public override void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);
            PopulateWorkingMode();
            SetDependencies();
        }


        /// <summary>
        /// Rebuilds the two mode items and sets the label texts from resources.
        /// </summary>
        private void PopulateWorkingMode()
        {
            // The index is saved before clearing so that the selection survives a language change.
            // On the first fill it is -1 and becomes 0 below.
            int savedIndex = cb_WorkingMode.SelectedIndex;
            cb_WorkingMode.Items.Clear();

            cb_WorkingMode.Items.Add(LocalResource.DeviceWorkingModeServerless);
            cb_WorkingMode.Items.Add(LocalResource.DeviceWorkingModeWiFi);
            if(savedIndex < 0) savedIndex = 0;
            cb_WorkingMode.SelectedIndex = savedIndex;


            gb_Access.Text = LocalResource.btnTabAccess;
            lbl_ServiceCode.Text = LocalResource.lblAccServiceCode;
            lbl_InstallerCode.Text = LocalResource.lblAccServiceCodeRestricted;

            
            lbl_DeviceWorkingMode.Text = LocalResource.lblAccDeviceWorkingMode;
            gb_WifiSettings.Text = LocalResource.WifiSettings;
            lbl_WifiSSID.Text = LocalResource.WifiSSID;
            lbl_WifiPassword.Text = LocalResource.WifiPassword;
            chk_WifiWPS.Text = LocalResource.WifiWPS;



            //group Ethernet settings
            gb_NetworkParameters.Text = LocalResource.grpAccessNetParamsEX20;
            lbl_IP.Text = LocalResource.IP;
            rb_IP_DHCP.Text = LocalResource.DHCP;
            rb_IP_Static.Text = LocalResource.Static;
            lbl_Address.Text = LocalResource.Address;
            lbl_Mask.Text = LocalResource.Mask;
            lbl_Gateway.Text = LocalResource.Gate;

            //groups- data transmission
            gb_DataTransmission.Text = LocalResource.DataTransmission;
            gb_Server1.Text = LocalResource.ServerPrimary;
            gb_Server2.Text = LocalResource.ServerSecondary;
            lbl_Server1Address.Text = LocalResource.lblAccIP;
            lbl_Server1Port.Text = LocalResource.lblAccServerPort;
            lbl_CommInterval1.Text = LocalResource.lblAccSMSTimeMode;
            lbl_CommAttempts1.Text = LocalResource.ConnAttemptsSwitchServers;
            lbl_CommTestEventsPeriod.Text = LocalResource.TestEventsPeriod;
            chk_CommAlwaysStartWithPrimary.Text = LocalResource.chkAccTryFromFirstIP;
            chk_CommDisconnect2.Text = LocalResource.lblAccDisconnectAfterSec;

            lbl_CommInterval1Sec.Text = LocalResource.unitSeconds;
            lbl_CommInterval2Sec.Text = LocalResource.unitSeconds;
            lbl_CommTestEventsPeriodSec.Text = LocalResource.unitSeconds;
            lbl_CommDisconnect2Sec.Text = LocalResource.unitSeconds;

            chb_userPassword.Text = Resource.UserCode;
        }

        public override void LoadData(Memory.Device device)
        {
            // The device's data is loaded into the model and then shown in the controls.
            Model.LoadDeviceData(device);
            GetModelData();
        }

        public override void SaveData(Memory.Device device)
        {
            // Must run before SaveDeviceData so the model holds the values currently on screen.
            SetModelData();
            Model.SaveDeviceData(device);
        }


        /// <summary>
        /// Returns the first control that failed validation, or null. Each nested if runs only
        /// while no error has been found, so at most one message is shown.
        /// </summary>
        public override Control ValidateConfig()
        {
            new OtherDefaultCultureComponentResourceManager(GetType());
            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;

            Control errorControl = null;
            // Server and static-IP checks apply only in WiFi mode.
            bool wifiMode = (cb_WorkingMode.SelectedIndex == 1);

            // For the backup server, when not in WiFi mode or the address is blank, the condition
            // is true and the chain goes on without checking its port. For example, in WiFi mode
            // with address "x" and an empty port, CheckEmpty shows a message and returns true,
            // which stops the chain.
            if (!CheckEmpty(tb_TransmitterServiceCode, ref errorControl, LocalResource.ValidateServiceCode))
            if (!CheckEmpty(tb_TransmitterInstallerCode, ref errorControl, LocalResource.ValidateRestrictedUserServiceCode))
            if (wifiMode && !CheckEmpty(tb_Server1Address, ref errorControl, LocalResource.ValidateIPAddress))
            if (wifiMode && !CheckEmpty(tb_Server1Port, ref errorControl, LocalResource.ValidatePort))
            if (!wifiMode || (tb_Server2Address.Text.Trim().Length <= 0) || !CheckEmpty(tb_Server2Port, ref errorControl, LocalResource.ValidatePort))
            if (wifiMode && rb_IP_Static.Checked && !CheckEmpty(tb_IP, ref errorControl, LocalResource.ValidateIPSettings))
            if (wifiMode && rb_IP_Static.Checked && !CheckEmpty(tb_Mask, ref errorControl, LocalResource.ValidateIPSettings))
            if (wifiMode && rb_IP_Static.Checked) CheckEmpty(tb_Gateway, ref errorControl, LocalResource.ValidateIPSettings);

            return errorControl;
        }

        /// <summary>
        /// Whitespace-only text counts as empty. The return value is true whenever errorControl is
        /// set, including by an earlier check.
        /// </summary>
        private bool CheckEmpty(TextBox textBox, ref Control errorControl, string message)
        {
            if (textBox.Text.Trim().Length == 0)
            {
                MessageBox.Show(message);
                errorControl = textBox;
            }

            return errorControl != null;
        }


        private void SetOtherTabs()
        {
            // Lets the controller adapt the other tabs to WiFi versus serverless mode.
            myController.SetOtherTabs(cb_WorkingMode.SelectedIndex == 1);
        }


        /// <summary>
        /// The control argument must be a Control, otherwise the cast gives null and the assignment
        /// throws.
        /// </summary>
        private void SetEnabled(object control, bool enabled)
        {
            (control as Control).Enabled = enabled;
        }

        /// <summary>
        /// The optional parameters allow it to be called directly or used as an event handler.
        /// </summary>
        private void SetDependencies(object sender = null, EventArgs e = null)
        {
            if (ignoreValueChange > 0)
                return;

            bool wifiMode = (cb_WorkingMode.SelectedIndex == 1);
            bool server1Valid = (tb_Server1Address.Text.Trim().Length > 0);
            bool server2Valid = (tb_Server2Address.Text.Trim().Length > 0);

            // Controls are enabled in a chain. WiFi mode enables the server 1 address. A non-empty
            // server 1 address enables its port, its interval, the test period and the server 2
            // address. Both addresses together enable the rest. For example, in WiFi with server 1
            // "a" and server 2 blank, the server 2 address box is enabled but its port is not.
            bool server1Port = wifiMode && server1Valid;
            bool server2 = wifiMode && server1Valid && server2Valid;

            gb_WifiSettings.Visible = wifiMode;
            gb_NetworkParameters.Visible = wifiMode;
            gb_DataTransmission.Visible = wifiMode;

            SetEnabled(gb_Server1, wifiMode);
            SetEnabled(lbl_Server1Address, wifiMode);
            SetEnabled(tb_Server1Address, wifiMode);

            SetEnabled(lbl_Server1Port, server1Port);
            SetEnabled(tb_Server1Port, server1Port);
            SetEnabled(gb_Server2, server1Port);
            SetEnabled(tb_Server2Address, server1Port);

            SetEnabled(tb_Server2Port, server2);
            SetEnabled(chk_CommAlwaysStartWithPrimary, server2);

            SetEnabled(lbl_CommInterval1, server1Port);
            SetEnabled(num_CommInterval1, server1Port);
            SetEnabled(lbl_CommInterval1Sec, server1Port);
            SetEnabled(lbl_CommAttempts1, server2);
            SetEnabled(num_CommAttempts1, server2);

            SetEnabled(num_CommInterval2, server2);
            SetEnabled(lbl_CommInterval2Sec, server2);
            SetEnabled(num_CommAttempts2, server2);
            SetEnabled(chk_CommDisconnect2, server2);
            SetEnabled(chk_CommDisconnect2, server2);

            SetEnabled(num_CommDisconnect2, server2);

            SetEnabled(lbl_CommTestEventsPeriod, server1Port);
            SetEnabled(num_CommTestEventsPeriod, server1Port);
            SetEnabled(lbl_CommTestEventsPeriodSec, server1Port);

            SetEnabled(chk_CommAlwaysStartWithPrimary, server2);

            // Refreshes the enabled state of the static IP fields.
            rb_IP_Static_CheckedChanged(null, null);
            // Overrides the earlier enabling, so the disconnect time is editable only when the
            // backup server is active and its checkbox is ticked.
            SetEnabled(num_CommDisconnect2, server2 && chk_CommDisconnect2.Checked);
            SetEnabled(lbl_CommDisconnect2Sec, server2 && chk_CommDisconnect2.Checked);

            // The controller is told the mode on every pass that is not suppressed.
            SetOtherTabs();
        }

        private void TextBoxOnlyNumeric_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            Functions.TextFormatNumericWithLeadingZeroes(ref textBox);
        }


        private void num_CommDisconnect2_ValueChanged(object sender, EventArgs e)
        {
            // The value is read through sender, so a call with a non-NumericUpDown sender does
            // nothing.
            NumericUpDown num = sender as NumericUpDown;
            if (num != null)
            {
                // A positive value forces the checkbox on, under the counter so that the
                // CheckedChanged it raises skips SetDependencies. Zero or less turns the checkbox
                // off, with no suppression.
                if (num.Value > 0)
                {
                    if (!chk_CommDisconnect2.Checked)
                    {
                        ignoreValueChange++;
                        chk_CommDisconnect2.Checked = true;
                        ignoreValueChange--;
                    }
                }
                else
                {
                    chk_CommDisconnect2.Checked = false;
                }
            }
        }


        private void chk_CommDisconnect2_CheckedChanged(object sender, EventArgs e)
        {
            SetDependencies();
        }


        /// <summary>
        /// Moves the trimmed text to the front of the suggestion list, keeps the other entries in
        /// order without the duplicate, and caps the list at CONST_MAX_HISTORY. For example, with a
        /// maximum of 3, entries [A,B,C] and key B, the result is [B,A,C]. With a new key D, the
        /// result is [D,A,B].
        /// </summary>
        private void UpdateAutoCompleteSource(object sender, EventArgs e)
        {
            if (!(sender is TextBox))
            {
                return;
            }

            TextBox textBox = sender as TextBox;
            string key = textBox.Text.Trim();

            int position = textBox.AutoCompleteCustomSource.IndexOf(key);
            // Blank text leaves the suggestions unchanged.
            if (key.Length > 0)
            {
                AutoCompleteStringCollection source = new AutoCompleteStringCollection();
                source.Add(key);

                int i = 1;
                int j = 0; //index

                foreach (string entry in textBox.AutoCompleteCustomSource)
                {
                    if (i < ProgramatorLX.Konfiguracja.AppSettings.CONST_MAX_HISTORY && j != position)
                    {
                        source.Add(entry);
                        i++;
                    }
                    j++;
                }

                // Paired boxes receive the same new collection, so both servers share one history.
                if (textBox == tb_Server1Address || textBox == tb_Server2Address)
                {
                    tb_Server1Address.AutoCompleteCustomSource = source;
                    tb_Server2Address.AutoCompleteCustomSource = source;
                }
                else if (textBox == tb_Server1Port || textBox == tb_Server2Port)
                {
                    tb_Server1Port.AutoCompleteCustomSource = source;
                    tb_Server2Port.AutoCompleteCustomSource = source;
                }
            }
        }

        private void TextHostIP_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            Functions.TextFormatHostIP(ref textBox);
        }

        private void TextServerPort_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            Functions.TextFormatPort(ref textBox);
        }


        /// <summary>
        /// Keeps the two radios opposite and enables the address, mask and gateway only for static
        /// IP. The paired handlers stop recursing, because the second assignment does not change
        /// the value.
        /// </summary>
        private void rb_IP_Static_CheckedChanged(object sender, EventArgs e)
        {
            bool statice = rb_IP_Static.Checked;
            rb_IP_DHCP.Checked = !statice;

            SetEnabled(lbl_Address, statice);
            SetEnabled(tb_IP, statice);
            SetEnabled(lbl_Mask, statice);
            SetEnabled(tb_Mask, statice);
            SetEnabled(lbl_Gateway, statice);
            SetEnabled(tb_Gateway, statice);
        }

        private void rb_IP_DHCP_CheckedChanged(object sender, EventArgs e)
        {
            rb_IP_Static.Checked = !rb_IP_DHCP.Checked;
        }


        private void TextPIN_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            Functions.TextFormatNumericWithLeadingZeroes(ref textBox);
        }

        /// <summary>
        /// Changing the mode or either server address re-runs the enable chain.
        /// </summary>
        private void cb_WorkingMode_SelectedIndexChanged(object sender, EventArgs e)    { SetDependencies(); }
        private void tb_Server1Address_TextChanged(object sender, EventArgs e) { SetDependencies();    }
        private void tb_Server2Address_TextChanged(object sender, EventArgs e)  { SetDependencies();    }

        private void chk_WifiWPS_CheckedChanged(object sender, EventArgs e)
        {
            // With WPS on, the password field is disabled.
            bool wps = chk_WifiWPS.Checked;
            SetEnabled(lbl_WifiPassword, !wps);
            SetEnabled(tb_wifiPassword, !wps);
        }

        private void chb_userPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Reads the state from sender, so a null sender does nothing.
            CheckBox chbox = sender as CheckBox;
            if (chbox != null)
            {
                txt_userPassword.Enabled = chbox.Checked;
            }
        }
    }
}
