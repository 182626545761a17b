/*
 * Hosts the main configurator window for many device models, together with the settings file that
 * persists between runs. The constructor builds the EPX pages and the navigator button array,
 * reads the binary settings, creates the device configuration from them and applies the chosen
 * language. Settings are read first because the configuration and the language depend on them, and
 * the configuration and EPX controller must exist before ChangeLanguage, which rebuilds the tabs
 * for the configuration's model. On load, the settings decide which SMS pages, custom groups and
 * menu items appear, and a new configuration is made for the last used device. PrepareTabPages
 * rebuilds the tab list per model, RenameNavigatorButtons numbers one button per page up to the
 * empty marker page, and the _bLoading flag keeps change handlers from overwriting values while
 * the program itself updates controls.
 */
using FocusChanger = Configurator.Common.FocusChanger;
using IWiLessDeviceInfo = Configurator.Devices.Wireless.IWirelessDeviceInfo;
using Functions = Configurator.Functions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ProgramatorLX.Forms.Monitor;
using System.Xml.Serialization;
using ProgramatorLX.Model;
using ProgramatorLX.Model.EPX;
using ProgramatorLX.Common;
using ProgramatorLX.Localization;
using ProgramatorLX.Konfiguracja;
using System.Management;
using ZedGraph;
using System.Windows.Forms.VisualStyles;
using Memory;
using System.Security.Principal;
using System.Media;
using ProgramatorLX.Forms;
using ProgramatorLX.Devices.Wireless;
using System.Collections.Concurrent;

namespace ProgramatorLX
{
    public partial class frmProgLX : System.Windows.Forms.Form
    {
        /// <summary>
        /// The settings file sits next to the executable and is named after it (the program's own
        /// assembly, which holds this window), with a .set extension.
        /// </summary>
        string _strConfigFileName = Application.StartupPath + @"\" + typeof(frmProgLX).Assembly.GetName().Name + ".set";
        bool _bAskForClose = true;

        string _currentFirmware = "";
        string _currentHardware = "";
        string _currentHardwareName = "";

        public List<IWiLessDeviceInfo> WiLessInputs = new List<IWiLessDeviceInfo>();
        public List<IWiLessDeviceInfo> WiLessRemotes = new List<IWiLessDeviceInfo>();

        string _LastGridStringValue = "";

        Byte[] convert_SMS_VP_table = { 0, 1, 2, 5, 11, 23, 71, 143, 167, 173, 255 };

        public int CONST_PROGRESS_TAB_INDEX = 8;
        ENLastOp _lastOperation = ENLastOp.ENLO_WRITE;
        string _FirmwareFile = "";
        Memory.TextBoxBinaryDataHelper txtBoxBinaryHelper = new Memory.TextBoxBinaryDataHelper();

        private string _devCustLastDeviceConnectedToSOLTAZO = "";
        private DateTime _dateTimeDevCustATDCommand = DateTime.UtcNow;
        private string _modemDevCustInputBuffer = "";

        // State of the window, read and set across its pieces.
        Button[] _aryNavigatorButtons;
        /// <summary>
        /// Looks up localized texts by key: ChangeLanguage uses the names of LocalizactionConstans
        /// fields and of this window's control fields as keys.
        /// </summary>
        public ResourceManager _ResourceManager;
        /// <summary>
        /// Created in the constructor from the SMS-ext flag of the settings; its DeviceType decides
        /// which pages PrepareTabPages puts into tabControl.
        /// </summary>
        public ProgramatorLX.Settings.LxConfiguration _lxConfiguration;
        public ENDeviceType _currentDeviceType;
        /// <summary>
        /// Supplies the four EPX pages hosted in the tabEpx* tab pages and is relabelled by
        /// ChangeLanguage through SetLocale.
        /// </summary>
        EPXController epxController;
        FocusChanger focusChangerLX10;
        FocusChanger focusChangerLX20;
        /// <summary>
        /// While true, handlers such as chkAccTestSMS_CheckedChanged only mirror enabled states and
        /// leave values alone, so changes made by the program do not overwrite loaded values; the
        /// menu language handler sets it around ChangeLanguage.
        /// </summary>
        public bool _bLoading;
        bool _bBlockMainForm;
        bool _bCancelAction;
        bool _bIsFirmwareFunctionExecute;
        bool _bIsFirmwareLoading;
        bool _bIsSMSTableChanged;
        bool _isSMSNotificationsChecking;
        public bool _isClosing;
        bool _inPanelButtons_Click;
        bool _intabControl_SelectedIndexChanged;
        /// <summary>
        /// True only between the start of PrepareTabPages and its finally block, so it is reset
        /// even when rebuilding the tabs throws.
        /// </summary>
        bool _inPrepareTabPages;
        bool inDialerEventCellValueChanged;
        bool dgvPhoneNotifyEventsExt_CellValueChanging;
        bool skipTxtRS232TestMessageChangedForEcCounters;
        bool installerViewMode;
        bool desiredInstallerViewMode;
        int _intLastUsedTab;
        int _DevCustRingCount;
        string _strLastPINCode = "";
        object _ConnSettings;
        Functions.ConnType _connType;
        ProgramatorLX.Connection.MODEM.GSMModem _modem;
        ProgramatorLX.Connection.MODEM.GSMModem _modemDevCust;
        TCPServer _tcpServer;
        Thread _thread_tcpserver;
        DraveTra.Driver.Connection.SOLTAZOConnection _soltazoConn;
        DraveTra.Driver.Helpers.SOLTAZOConnector[] _soltazoConnectors;
        SerializablePrinterSettings _DevCustPrinterSettings;
        ProgramatorLX.Settings.LxConfiguration.SPhoneRing _LastPhoneAndRing;
        TreeNode _SMS_LastNode;
        DataGridViewTextBoxEditingControl editingControl;
        Configurator.Tabs.IConfigurationTab _lastTab;
        // The choices of the grid combo columns: an output follows an input ("don't activate",
        // "don't change", "combined", "active (high)", see SetMaskWhen); an event drives an output
        // with mask 0, 0x2, 0x3 or 0x1; the AG signalling volume is off or 1 to 9.
        BindingSource bsOutputs = new BindingSource { DataSource = new List<string> { "Don't activate", "Don't change", "Combined", "Active (high)" } };
        BindingSource _bsOutputsControl = new BindingSource { DataSource = new List<string> { "0x0", "0x2", "0x3", "0x1" } };
        BindingSource _bsVolume = new BindingSource { DataSource = new List<string> { "-", "1", "2", "3", "4", "5", "6", "7", "8", "9" } };
        public Memory.CPX_EVENT_OPTIONS _CPXoptions;

        /// <summary>Column indexes of the grid of phones allowed to call (dgvAGPhonesPhonesToReceivedAutCall).</summary>
        enum ColumnsDataGridPhonesPhonesToReceivedAutCall { PHONE, RINGS }

        public frmProgLX()
        {
            // Must run first: the designer creates every control that the following lines fill,
            // including the tab pages that receive the EPX pages.
            InitializeComponent();

            // Each EPX page is placed once into its own tab page here; PrepareTabPages later only
            // decides whether those tab pages are part of tabControl.
            epxController = new EPXController();
            tabEpxAccess.Controls.Add(epxController.Access);
            tabEpxLinkControl.Controls.Add(epxController.LinkControl);
            tabEpxMonitoring.Controls.Add(epxController.Monitoring);
            tabEpxTransmission.Controls.Add(epxController.Transmission);

            // Index i of this array is the button for tab page i in RenameNavigatorButtons, which
            // labels it with number i + 1. At most eleven pages may precede tabPageEmpty01; LX20G
            // builds exactly eleven and so uses every button.
            Button[] buttons = { btnTab01, btnTab02, btnTab03, btnTab04, btnTab05, btnTab06, btnTab07, btnTab08, btnTab09, btnTab10, btnTab11 };
            _aryNavigatorButtons = new Button[11];
            for (int i = 0; i < buttons.Length; i++)
            {
                _aryNavigatorButtons[i] = buttons[i];
            }

            // Resources are read from the LXResource resources embedded in this window's own
            // assembly.
            _ResourceManager = new ResourceManager("ProgramatorLX.LXResource", this.GetType().Assembly);

            // The four file-access error texts are set in English here, before the settings file
            // is read and so before the chosen language is known; ChangeLanguage later sets the
            // constants it finds in the resources for the chosen culture.
            ResourceConstans = new LocalizactionConstans();
            // These defaults stay in use when no settings file exists or reading it fails, because
            // ReadSettingsBinary only replaces the object after a successful read.
            _appSettings = new AppSettings();

            CultureInfo culR = new System.Globalization.CultureInfo("en-GB");
            ResourceConstans.FileAccessSecurityErrorRead = _ResourceManager.GetString("FileAccessSecurityErrorRead", culR);
            ResourceConstans.FileAccessSecurityErrorWrite = _ResourceManager.GetString("FileAccessSecurityErrorWrite", culR);
            ResourceConstans.FileAccessGeneralErrorRead = _ResourceManager.GetString("FileAccessGeneralErrorRead", culR);
            ResourceConstans.FileAccessGeneralErrorWrite = _ResourceManager.GetString("FileAccessGeneralErrorWrite", culR);

            // Must precede the next line and ChangeLanguage: the configuration takes the SMS-ext
            // flag and the language comes from these settings.
            ReadSettingsBinary(ref _appSettings);
            _lxConfiguration = new ProgramatorLX.Settings.LxConfiguration(_appSettings._isSMSExtOn);

            // When the man-down sensitivity control signals that man-down is disabled, the
            // man-down checkbox is cleared; the argument it passes is not used.
            agMandownSensitivityControl1.SignalDisableManDown = (ob) =>
            {
                chkAGDeviceParamsAkcelerometrMANDOWN.Checked = false;
            };

            //Init language
            ChangeLanguage();
            epxController.Access.SetAppSettings(ref _appSettings);

            RefreshRemainingCharacters();


            // One focus changer per model family, each built over that family's input controls.
            var inputsLX10 = GetInputControlsLX10();
            var inputsLX20 = GetInputControlsLX20();
            focusChangerLX10 = new FocusChanger(inputsLX10, 7);
            focusChangerLX20 = new FocusChanger(inputsLX20, 7);
        }

        private void frmProgLX_Load(object sender, EventArgs e)
        {
            try
            {

                // Both dialer event-generation menus get the same fixed size.
                cmnDialerEventsGenerate1.Size = new Size(246, 92);
                cmnDialerEventsGenerate2.Size = new Size(246, 92);
                // The three I/O group boxes are all placed at the same top-left spot, so they
                // occupy the same area of their container.
                grpIOConfiguration.Left = 4;
                grpIOConfiguration.Top = 4;
                grpIOConfigurationLX20.Left = 4;
                grpIOConfigurationLX20.Top = 4;
                grpIOConfigurationL2N.Left = 4;
                grpIOConfigurationL2N.Top = 4;
                // The control is clipped to the rectangle of a page's bounds, which in
                // tabControl's coordinates excludes the header strip; the tab headers are
                // therefore not drawn and pages are reached through the navigator buttons.
                tabControl.Region = new System.Drawing.Region(new RectangleF(tabAccess.Left, tabAccess.Top, tabAccess.Width, tabAccess.Height));
                tsTime.Text = DateTime.Now.ToLongTimeString();
                // The two archivization menu items are kept opposite to each other, following the
                // stored setting.
                if (_appSettings._isFileArchivizationOn)
                {
                    mFileArchivizationOn.Checked = true;
                    mFileArchivizationOff.Checked = false;
                }
                else
                {
                    mFileArchivizationOff.Checked = true;
                    mFileArchivizationOn.Checked = false;
                }

                // Exactly one set of SMS pages remains: with SMS-ext on, the three plain pages are
                // removed; otherwise the five Ext pages are removed. The same flag was given to
                // _lxConfiguration in the constructor.
                if (_appSettings._isSMSExtOn)
                {
                    tabControlSMS.TabPages.Remove(tabSMSTelefony);
                    tabControlSMS.TabPages.Remove(tabSMSDataset);
                    tabControlSMS.TabPages.Remove(tabSMSForward);
                }
                else
                {
                    tabControlSMS.TabPages.Remove(tabSMSTelefonyExt);
                    tabControlSMS.TabPages.Remove(tabSMSGrupyExt);
                    tabControlSMS.TabPages.Remove(tabSMSDatasetExt);
                    tabControlSMS.TabPages.Remove(tabSMSForwardExt);
                    tabControlSMS.TabPages.Remove(tabSMS_RS232Ext);
                }

                chkRS232EnableCommandSendingAndReception.Visible = _appSettings._isAllowRS232SendReceiveComands;

                // The custom menu and its groups appear only when custom options are on; when they
                // are off the groups keep their designer state.
                mCustom.Visible = mCustom.Enabled = _appSettings.isCustomOn();
                if (_appSettings.isCustomOn())
                {

                    // Visible groups are stacked from the top with 6 pixels between them; a hidden
                    // group takes no space. For example, with counters 100 high and Texecom on,
                    // counters sit at 6 and Texecom at 6 + 100 + 6 = 112.
                    int padding = 6;
                    int nTop = padding;

                    if (_appSettings._isECCountersOn)
                    {
                        grpCounters.Visible = grpCounters.Enabled = true;
                        grpCounters.Top = nTop;
                        nTop += grpCounters.Height + padding;
                    }
                    else
                    {
                        grpCounters.Visible = grpCounters.Enabled = false;
                    }
                    if (_appSettings._isTexecomOn)
                    {
                        grpTex.Visible = grpTex.Enabled = true;
                        grpTex.Top = nTop;
                        nTop += grpTex.Height + padding;
                    }
                    else
                    {
                        grpTex.Visible = grpTex.Enabled = false;
                    }
                    if (_appSettings._isEX201PV)
                    {
                        grpEX201PV.Visible = grpEX201PV.Enabled = true;
                        grpEX201PV.Top = nTop;
                        nTop += grpEX201PV.Height + padding;
                    }
                    else
                    {
                        grpEX201PV.Visible = grpEX201PV.Enabled = false;
                    }
                }

                // Device customization appears in the menu and toolbar only when its setting is
                // on, while the device monitor is always offered.
                mConnectionDeviceCust.Visible = toolDeviceCustomization.Visible = _appSettings._isDeviceCustOn;

                mConnectionDeviceMonitor.Visible = toolDeviceMonitor.Visible = true;

                // One warning bitmap is shared by all nine pictures that mark hidden settings.
                Bitmap bmpWarningIcon = (Bitmap)SystemIcons.Warning.ToBitmap();
                picAccessHidden.Image = bmpWarningIcon;
                picAccessHiddenEX20.Image = bmpWarningIcon;
                picTransmissionHidden.Image = bmpWarningIcon;
                picRestrictionHidden.Image = bmpWarningIcon;
                picAdvancedHidden.Image = bmpWarningIcon;
                picSMSHidden.Image = bmpWarningIcon;
                picRS232Hidden.Image = bmpWarningIcon;
                picPhoneHidden.Image = bmpWarningIcon;
                picDialerHidden.Image = bmpWarningIcon;

                //Create new configuration
                ActionNewTemplate(sender, e, _appSettings.LastUsedDevice);

                // A stored value of 0 is treated as 30 days, so a fresh settings object still has
                // a checked interval.
                int update_check_days = _appSettings.getUpdateCheckDays();
                if (update_check_days == 0)
                    update_check_days = 30;

                String my_string_value = update_check_days.ToString();
                // An item is checked when its Tag equals the day count as text;
                // string.Equals(object) is true only for a string Tag with the same characters, so
                // for 0 stored the item tagged "30" is checked.
                foreach (var my_item in updatesToolStripMenuItem.DropDownItems)
                {
                    if (my_item is ToolStripMenuItem)
                        ((ToolStripMenuItem)my_item).Checked = my_string_value.Equals(((ToolStripMenuItem)my_item).Tag);
                }
            }
            catch (Exception ex)
            {
                // An exception in any step skips the steps after it; it is reported through
                // Functions.ShowError and not passed on from Load.
                Functions.ShowError(ex, "Init Main Form");
            }
        }

        /*********************************
         * Update Notification Methods Block
         ********************************/
        void HiderTimerOnTick(object source, EventArgs e)
        {
            ((System.Windows.Forms.Timer)source).Stop();
            // Stopping the timer that fired first makes it act once per start; the cast requires
            // the sender to be a Windows Forms timer.
            bTTipUpdate.Hide(tacUpdate);
            tacUpdate.Running = false;
        }

        private void timerTime_Tick(object sender, EventArgs e)
        {
            tsTime.Text = DateTime.Now.ToLongTimeString();
            //PRSS-5746
            if (isConnectedWithDevice())
            {
                // The monitor's last event time is compared with UtcNow, so it must be stored in
                // UTC. With the last event at 12:00:00, the no-connection panel appears on the
                // first tick after 12:01:00; this handler never hides it again.
                if (currentDeviceMonitor != null)
                {
                    DateTime last = currentDeviceMonitor._deviceMonitorLastEventDate;

                    if (last.AddSeconds(60).CompareTo(DateTime.UtcNow) < 0)
                    {
                        currentDeviceMonitor.getNoConnectionPanel().Visible = true;
                    }
                }
                // PRSS-5898
                if (currentDeviceMonitor != null && currentDeviceMonitor.getKeyboardGroupBox() != null)
                {
                    // Each right-hand keypad button whose time has elapsed is returned to its
                    // released state and marked as not triggered by an event.
                    foreach (Button button in currentDeviceMonitor.getKeyboardGroupBox().getRightButtons())
                    {
                        if (isDeviceMonitorGD30KeypadTimeElapsed(button))
                        {
                            Forms.Monitor.MonitorFunc.setButtonStateGD30Keypad(button, false);
                            Forms.Monitor.MonitorFunc.setButtonTriggeredByEvent(button, false);
                        }

                    }
                }
            }

        }

        #region IO

        /// <summary>
        /// Replaces settings only when the file exists and deserializes; a missing file or any
        /// error leaves the caller's object unchanged. The file must hold an AppSettings written by
        /// SaveSettingsBinary, since the result is cast to that type.
        /// </summary>
        public void ReadSettingsBinary(ref AppSettings settings)
        {
            try
            {
                if (File.Exists(_strConfigFileName))
                {
                    IFormatter formatterR = new BinaryFormatter();
                    Stream streamR = new FileStream(_strConfigFileName, FileMode.Open);
                    try
                    {
                        settings = (AppSettings)formatterR.Deserialize(streamR);
                        // Files with no modem list get an empty one, so later code can enumerate
                        // the list without a null check.
                        if (settings.Connection.MODEM == null)
                        {
                            settings.Connection.MODEM = new ArrayList();
                        }
                    }
                    finally
                    {
                        // Closed in finally so the file is released even when deserialization or
                        // the cast throws.
                        streamR.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                // Every failure, from opening to casting, is reported with the file name; the flag
                // is true here and false in SaveSettingsBinary.
                Functions.ShowFileAccesException(exception, _strConfigFileName, true);
            }
        }

        /// <summary>
        /// Writes the whole settings object as one binary graph to the .set file next to the
        /// executable; the settings parameter is not reassigned.
        /// </summary>
        public void SaveSettingsBinary(ref AppSettings settings)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                // FileMode.Create empties an existing file before anything is written.
                Stream stream = new FileStream(_strConfigFileName, FileMode.Create);
                try
                {
                    formatter.Serialize(stream, settings);
                }
                finally
                {
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                Functions.ShowFileAccesException(ex, _strConfigFileName, false);
            }
        }

        #endregion IO

        #region Event handling

        /// <summary>
        /// The interval box and its unit follow the checkbox. Only when the user changes it is the
        /// value set: checking gives 10, clearing gives 0, while during loading the value read from
        /// the configuration is kept.
        /// </summary>
        private void chkAccTestSMS_CheckedChanged(object sender, EventArgs e)
        {
            nudAccTestSMS.Enabled = lblAccTestSMSUnit.Enabled = chkAccTestSMS.Checked;
            if (!_bLoading)
            {
                if (chkAccTestSMS.Checked)
                {
                    nudAccTestSMS.Value = 10;
                }
                else
                {
                    nudAccTestSMS.Value = 0;
                }
            }
        }

        #endregion

        #region ZarzadzanieForm

        /// <summary>
        /// Maps the stored language to a culture name and, as a side effect, checks the language's
        /// menu and toolbar items. Any value not listed, Polish included, gives pl-PL; callers
        /// uncheck the other items first, as ChangeLanguage does.
        /// </summary>
        public CultureInfo GetCultureInfo()
        {
            string cul = "";
            switch (_appSettings.Language)
            {
                case ProgramatorLX.Common.Language.English:
                    cul = "en-GB"; mFileLanguageEnglish.Checked = toolLanguageEnglish.Checked = true;
                    break;
                case ProgramatorLX.Common.Language.Chinese:
                    cul = "zh-CN"; mFileLanguageChinese.Checked = toolLanguageChinese.Checked = true;
                    break;
                case ProgramatorLX.Common.Language.Spanish:
                    cul = "es-ES"; mFileLanguageSpanish.Checked = toolLanguageSpanish.Checked = true;
                    break;
                case ProgramatorLX.Common.Language.Russian:
                    cul = "ru-RU"; mFileLanguageRussian.Checked = toolLanguageRussian.Checked = true;
                    break;
                case ProgramatorLX.Common.Language.Czech:
                    cul = "cs-CZ"; mFileLanguageCzech.Checked = toolLanguageCzech.Checked = true;
                    break;
                default:
                    cul = "pl-PL"; mFileLanguagePolish.Checked = toolLanguagePolish.Checked = true;
                    break;
            }
            return new CultureInfo(cul);
        }

        /// <summary>
        /// The culture argument is not read. Unless skipTabsInitialization is set, the pages are
        /// rebuilt for the current model first, so the buttons follow the new page list.
        /// </summary>
        void RenameNavigatorButtons(CultureInfo cul, bool skipTabsInitialization)
        {
            if (!skipTabsInitialization)
                PrepareTabPages(_lxConfiguration.DeviceType);

            int i;
            for (i = 0; i < tabControl.TabPages.Count; i++)
            {
                // tabPageEmpty01 marks the end of the numbered pages; PrepareTabPages always adds
                // it after the model's pages, so the pages after it get no button. For an LX10,
                // nine pages come first, buttons 1 to 9 read "1. …" to "9. …", and buttons 10 and
                // 11 are hidden.
                if (tabControl.TabPages[i] == tabPageEmpty01) break;
                _aryNavigatorButtons[i].Text = (i + 1) + ". " + tabControl.TabPages[i].Text;
                _aryNavigatorButtons[i].Visible = true;
            }
            for (int j = i; j < _aryNavigatorButtons.Length; j++)
                _aryNavigatorButtons[j].Visible = false;
        }

        private void PrepareTabPages(ENDeviceType eNDeviceType)
        {
            // Repainting of the window is held off while pages are removed and added, and released
            // in finally by passing IntPtr.Zero.
            Memory.Common.LockWindowUpdate(this.Handle);
            try
            {
                // While the pages are removed and added, tabControl_Selecting does not check the
                // page being left: the program, not the user, changes the page.
                _inPrepareTabPages = true;
                // These six watch-output checkboxes are made visible again at every rebuild.
                chkAdvWatchGSMWyjSab.Visible = true;
                chkAdvWatchGSMWyjDod.Visible = true;

                chkAdvWatchGPRSWyjSab.Visible = true;
                chkAdvWatchGPRSWyjDod.Visible = true;

                chkAdvWatchGSMWyjDod2.Visible = true;
                chkAdvWatchGPRSWyjDod2.Visible = true;

                // Remembered so that the same page can be selected again if the new model's list
                // still contains it.
                TabPage selectedTab = tabControl.SelectedTab;

                // The tab list is rebuilt from scratch for each model. Its order is the order of
                // the calls below, and the navigator numbers follow that order. The focus is moved
                // off the pages first: Mono's TabControl throws when a page holding it is removed.
                // Under Mono the same holds for the window's active control while the window has
                // no focus (e.g. the device monitor's log, with another window active).
                if (tabControl.ContainsFocus) tabControl.Focus();
                else if (Type.GetType("Mono.Runtime") != null && tabControl.Contains(ActiveControl)) ActiveControl = tabControl;
                if (tabControl.TabPages.Count > 0) tabControl.TabPages.Clear();
                // The page list for each model is added in navigator order; a device type with no
                // case gets only the trailing pages added after the switch.
                switch (eNDeviceType)
                {
                    case ENDeviceType.LX10:
                    case ENDeviceType.PX100N:
                        showHideTabs(tabControl, tabAccess, true);
                        showHideTabs(tabControl, tabSecurity, true);
                        showHideTabs(tabControl, tabInputOutput, true);
                        showHideTabs(tabControl, tabMonitoring, true);
                        showHideTabs(tabControl, tabRestriction, true);
                        showHideTabs(tabControl, tabSMS, true);
                        showHideTabs(tabControl, tabAdvanced, true);
                        showHideTabs(tabControl, tabRS232, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    case ENDeviceType.LX20:
                    case ENDeviceType.PX200N:
                    case ENDeviceType.LX20S:
                    case ENDeviceType.PX200NB:
                    case ENDeviceType.LX20B:
                        showHideTabs(tabControl, tabAccess, true);
                        showHideTabs(tabControl, tabSecurity, true);
                        showHideTabs(tabControl, tabInputOutput, true);
                        showHideTabs(tabControl, tabMonitoring, true);
                        showHideTabs(tabControl, tabRestriction, true);
                        showHideTabs(tabControl, tabSMS, true);
                        showHideTabs(tabControl, tabAdvanced, true);
                        showHideTabs(tabControl, tabRS232, true);
                        showHideTabs(tabControl, tabPhoneLine, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;

                    case ENDeviceType.LX2N:
                    case ENDeviceType.LX2NB:
                        showHideTabs(tabControl, tabAccess, true);
                        showHideTabs(tabControl, tabSecurity, true);
                        showHideTabs(tabControl, tabInputOutput, true);
                        showHideTabs(tabControl, tabMonitoring, true);
                        showHideTabs(tabControl, tabRestriction, true);
                        showHideTabs(tabControl, tabSMS, true);
                        showHideTabs(tabControl, tabAdvanced, true);
                        showHideTabs(tabControl, tabPhoneLine, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    case ENDeviceType.LX1NB:
                        showHideTabs(tabControl, tabAccess, true);
                        showHideTabs(tabControl, tabSecurity, true);
                        showHideTabs(tabControl, tabInputOutput, true);
                        showHideTabs(tabControl, tabMonitoring, true);
                        showHideTabs(tabControl, tabRestriction, true);
                        showHideTabs(tabControl, tabSMS, true);
                        showHideTabs(tabControl, tabAdvanced, true);
                        showHideTabs(tabControl, tabPhoneLine, false);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    case ENDeviceType.CPX200N:
                    case ENDeviceType.CPX200NW:
                    case ENDeviceType.CPX200NWB:
                    case ENDeviceType.CPX200NB:
                    case ENDeviceType.CPX220NWB:
                        showHideTabs(tabControl, tabAccess, true);
                        showHideTabs(tabControl, tabSecurity, true);
                        showHideTabs(tabControl, tabCPXIO, true);
                        showHideTabs(tabControl, tabCPXSystemOptions, true);
                        showHideTabs(tabControl, tabCPXUsers, true);
                        showHideTabs(tabControl, tabCPXMonitoring, true);
                        showHideTabs(tabControl, tabRestriction, true);
                        showHideTabs(tabControl, tabCPXSMS, true);
                        showHideTabs(tabControl, tabAdvanced, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    case ENDeviceType.PX100D:
                        showHideTabs(tabControl, tabAccess, true);
                        showHideTabs(tabControl, tabSecurity, true);
                        showHideTabs(tabControl, tabInputOutput, true);
                        showHideTabs(tabControl, tabMonitoring, true);
                        showHideTabs(tabControl, tabRestriction, true);
                        showHideTabs(tabControl, tabSMS, true);
                        showHideTabs(tabControl, tabAdvanced, true);
                        showHideTabs(tabControl, tabRS232, true);
                        showHideTabs(tabControl, tabPageDialer, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    // LX20G has the most pages of any model, eleven, which fills all the navigator
                    // buttons.
                    case ENDeviceType.LX20G:
                        showHideTabs(tabControl, tabAccess, true);
                        showHideTabs(tabControl, tabSecurity, true);
                        showHideTabs(tabControl, tabInputOutput, true);
                        showHideTabs(tabControl, tabMonitoring, true);
                        showHideTabs(tabControl, tabRestriction, true);
                        showHideTabs(tabControl, tabSMS, true);
                        showHideTabs(tabControl, tabAdvanced, true);
                        showHideTabs(tabControl, tabRS232, true);
                        showHideTabs(tabControl, tabPhoneLine, true);
                        showHideTabs(tabControl, tabPageDialer, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    // EPX400 uses the pages hosted from epxController in place of the common
                    // access, transmission and monitoring pages, plus its link-control page.
                    case ENDeviceType.EPX400:
                        showHideTabs(tabControl, tabEpxAccess, true);
                        showHideTabs(tabControl, tabEpxTransmission, true);
                        showHideTabs(tabControl, tabInputOutput, true);
                        showHideTabs(tabControl, tabEpxMonitoring, true);
                        showHideTabs(tabControl, tabRestriction, true);
                        showHideTabs(tabControl, tabSMS, true);
                        showHideTabs(tabControl, tabRS232, true);
                        showHideTabs(tabControl, tabEpxLinkControl, true);
                        showHideTabs(tabControl, tabPhoneLine, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    case ENDeviceType.LX20GL:
                        showHideTabs(tabControl, tabAccess, true);
                        showHideTabs(tabControl, tabInputOutput, true);
                        showHideTabs(tabControl, tabMonitoring, true);
                        showHideTabs(tabControl, tabRestriction, true);
                        showHideTabs(tabControl, tabSMS, true);
                        showHideTabs(tabControl, tabAdvanced, true);
                        showHideTabs(tabControl, tabRS232, true);
                        showHideTabs(tabControl, tabPhoneLine, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    case ENDeviceType.EX10:
                        showHideTabs(tabControl, tabEX20Access, true);
                        showHideTabs(tabControl, tabSecurity, true);
                        showHideTabs(tabControl, tabInputOutput, true);
                        showHideTabs(tabControl, tabMonitoring, true);
                        showHideTabs(tabControl, tabAdvanced, true);
                        showHideTabs(tabControl, tabRS232, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    case ENDeviceType.EX20:
                        showHideTabs(tabControl, tabEX20Access, true);
                        showHideTabs(tabControl, tabSecurity, true);
                        showHideTabs(tabControl, tabInputOutput, true);
                        showHideTabs(tabControl, tabMonitoring, true);
                        showHideTabs(tabControl, tabAdvanced, true);
                        showHideTabs(tabControl, tabRS232, true);
                        showHideTabs(tabControl, tabPhoneLine, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    // ActiveGuard, ActiveTrack, FPX and RPX share the AG page set; the tracking
                    // models add the GPS page.
                    case ENDeviceType.ActiveGuard:
                        showHideTabs(tabControl, tabAGAccess, true);
                        showHideTabs(tabControl, tabAGTransmision, true);
                        showHideTabs(tabControl, tabAGDeviceParams, true);
                        showHideTabs(tabControl, tabAGMonitoring, true);
                        showHideTabs(tabControl, tabAGRestrictions, true);
                        showHideTabs(tabControl, tabAGSMSNotification, true);
                        showHideTabs(tabControl, tabAGLineControl, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    case ENDeviceType.ActiveTrack:
                    case ENDeviceType.ActiveTrack2:
                        showHideTabs(tabControl, tabAGAccess, true);
                        showHideTabs(tabControl, tabAGTransmision, true);
                        showHideTabs(tabControl, tabAGDeviceParams, true);
                        showHideTabs(tabControl, tabGPSParams, true);
                        showHideTabs(tabControl, tabAGMonitoring, true);
                        showHideTabs(tabControl, tabAGRestrictions, true);
                        showHideTabs(tabControl, tabAGSMSNotification, true);
                        showHideTabs(tabControl, tabAGLineControl, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    case ENDeviceType.FPX:
                    case ENDeviceType.RPX:
                        showHideTabs(tabControl, tabAGAccess, true);
                        showHideTabs(tabControl, tabAGTransmision, true);
                        showHideTabs(tabControl, tabAGDeviceParams, true);
                        showHideTabs(tabControl, tabGPSParams, false);
                        showHideTabs(tabControl, tabAGMonitoring, true);
                        showHideTabs(tabControl, tabAGRestrictions, true);
                        showHideTabs(tabControl, tabAGSMSNotification, true);
                        showHideTabs(tabControl, tabAGLineControl, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    case ENDeviceType.GD30:
                        showHideTabs(tabControl, tabGD30Phones, true);
                        showHideTabs(tabControl, tabGD30InputOutput, true);
                        showHideTabs(tabControl, tabGD30SMS, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                    // GD30v2 combines its own pages with the AG transmission and line-control
                    // pages.
                    case ENDeviceType.GD30v2:
                        showHideTabs(tabControl, tabGD30v2Access, true);
                        showHideTabs(tabControl, tabAGTransmision, true);
                        showHideTabs(tabControl, tabAGLineControl, true);
                        showHideTabs(tabControl, tabGD30v2Phones, true);
                        showHideTabs(tabControl, tabGD30v2InputOutput, true);
                        showHideTabs(tabControl, tabGD30v2SMS, true);
                        showHideTabs(tabControl, tabGD30v2Users, true);
                        showHideTabs(tabControl, tabGD30v2VoiceCalls, true);
                        showHideTabs(tabControl, tabFirmware, true);
                        break;
                }

                // These pages always follow the model's pages; tabPageEmpty01 is the marker where
                // RenameNavigatorButtons stops numbering.
                showHideTabs(tabControl, tabPageEmpty01, true);
                showHideTabs(tabControl, tabPageCustomAdv, true);
                showHideTabs(tabControl, tabPageDeviceCustomization, true);
                showHideTabs(tabControl, tabProgress, true);
                showHideTabs(tabControl, tabPageLast, true);
                // If the previous page is not part of the new model, tabControl keeps whatever
                // page it selects after the rebuild.
                if (selectedTab != null && tabControl.TabPages.Contains(selectedTab))
                    tabControl.SelectedTab = selectedTab;
            }
            finally
            {
                _inPrepareTabPages = false;
                Memory.Common.LockWindowUpdate(IntPtr.Zero);
            }
        }

        /// <summary>
        /// Handles the menu and toolbar language items, which share names in pairs; the sender must
        /// be a ToolStripMenuItem. A name not listed leaves the language as it was, and the texts
        /// are still reapplied; the settings are not saved here.
        /// </summary>
        private void ChangeLanguage(object sender, EventArgs e)
        {
            ToolStripMenuItem ms = sender as ToolStripMenuItem;
            switch (ms.Name)
            {
                case "mFileLanguagePolish":
                case "toolLanguagePolish":
                    _appSettings.Language = ProgramatorLX.Common.Language.Polish; break;
                case "mFileLanguageEnglish":
                case "toolLanguageEnglish":
                    _appSettings.Language = ProgramatorLX.Common.Language.English; break;
                case "mFileLanguageChinese":
                case "toolLanguageChinese":
                    _appSettings.Language = ProgramatorLX.Common.Language.Chinese; break;
                case "mFileLanguageSpanish":
                case "toolLanguageSpanish":
                    _appSettings.Language = ProgramatorLX.Common.Language.Spanish; break;
                case "mFileLanguageRussian":
                case "toolLanguageRussian":
                    _appSettings.Language = ProgramatorLX.Common.Language.Russian; break;
                case "mFileLanguageCzech":
                case "toolLanguageCzech":
                    _appSettings.Language = ProgramatorLX.Common.Language.Czech; break;
            }
            // Set during relabelling so that change handlers fired by control updates treat them
            // as loading and keep values.
            _bLoading = true;
            ChangeLanguage();
            _bLoading = false;
        }

        /// <summary>
        /// Applies the chosen language: the texts of ResourceConstans (each field named after its
        /// key) and every control, menu item and grid column of the window whose name is a key of
        /// the resources take that text, the configuration tabs relabel themselves; then the
        /// navigator buttons are relabelled for the current model's tabs.
        /// </summary>
        private void ChangeLanguage()
        {
            // GetCultureInfo checks the chosen language's items; the others are unchecked here.
            mFileLanguagePolish.Checked = mFileLanguageEnglish.Checked = mFileLanguageChinese.Checked = mFileLanguageSpanish.Checked = mFileLanguageRussian.Checked = mFileLanguageCzech.Checked = false;
            toolLanguagePolish.Checked = toolLanguageEnglish.Checked = toolLanguageChinese.Checked = toolLanguageSpanish.Checked = toolLanguageRussian.Checked = toolLanguageCzech.Checked = false;
            CultureInfo cul = GetCultureInfo();
            // A key missing from the resources (null) keeps the constant's previous text, either
            // the English set in the constructor or the last language's.
            foreach (FieldInfo constant in typeof(LocalizactionConstans).GetFields())
            {
                string text = _ResourceManager.GetString(constant.Name, cul);
                if (text != null) constant.SetValue(ResourceConstans, text);
            }
            // Every instance field of this window is examined, so a designer control whose field
            // is btnChoose takes the text stored under the key btnChoose. Controls and menu items
            // get Text, grid columns get HeaderText; fields of other types and keys without a text
            // are skipped.
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                object item = field.GetValue(this);
                if (!(item is Control) && !(item is ToolStripItem) && !(item is DataGridViewColumn)) continue;
                string text = _ResourceManager.GetString(field.Name, cul);
                if (text == null) continue;
                if (item is Control) ((Control)item).Text = text;
                else if (item is ToolStripItem) ((ToolStripItem)item).Text = text;
                else ((DataGridViewColumn)item).HeaderText = text;
            }
            // The configuration tabs relabel themselves (and fill their lists) for the culture.
            foreach (Configurator.Tabs.IConfigurationTab tab in new Configurator.Tabs.IConfigurationTab[] {
                gd30v2Access1, gd30v2InputsOutputs, gd30v2SMS, atGPSParams, cpxInputsOutputs, cpxMonitoring, cpxUsers })
                tab.InitLocale(cul);
            // The EPX pages take the culture as well, since they are not fields of this window.
            epxController.SetLocale(cul);
            // Passing false rebuilds the tab list after the page texts have been set, so the
            // navigator buttons take the new page names.
            RenameNavigatorButtons(cul, false);
        }

        #endregion

        #region Wybór Centrali

        /// <summary>
        /// Starts over with an empty configuration for the model already chosen; errors are shown,
        /// not passed on.
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            try
            {
                ResetConfiguration(_lxConfiguration.DeviceType);
            }
            catch (Exception ex)
            {
                Functions.ShowError(ex, "Choose Device Type");
            }
        }

        public void ResetConfiguration(ENDeviceType devType)
        {
            // The configuration is cleared before the device type is set, so the new model starts
            // from empty values.
            _lxConfiguration.Clear();
            setDeviceType(devType, false);
            // Saving and writing to the device are enabled on both the menu and the toolbar once a
            // configuration exists.
            toolSave.Enabled = mFileSave.Enabled = mConnectionWrite.Enabled = toolWrite.Enabled = true;
            ActionCreateNewDeviceConfiguration();
            // Runs after the new configuration exists, so the SMS character count reflects the new
            // values.
            checkSMSNotifyCharsLeft();
        }

        #endregion
    }
}
