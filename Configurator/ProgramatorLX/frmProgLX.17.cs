/*
 * Reads a device's whole configuration over a serial link and loads it into the form, and also
 * handles the form's left-menu buttons and saving the Access tab's input history. ReadMemoryRS232
 * opens the port, checks the PIN, then queries device info to choose the device type and build the
 * matching Device object. It reads the memory map, optionally reads an extra user or SMS data
 * region, and passes the result to the matching PopulateGUI method. Each protocol step's result
 * goes through IsRSOperationReadWriteTerminatedOrRaiseError, which decides whether to abort. The
 * menu-button helpers tie each button's Tag to a tab index and restyle the buttons when the
 * selected tab changes.
 */
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using Functions = Configurator.Functions;
using System;
using System.IO.Ports;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using ProgramatorLX.Common;
using ZedGraph;
using System.Security;
using Memory;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        /// <summary>
        /// Passes each Access-tab text box to Functions.SaveHistory together with the history list
        /// in the settings that belongs to it. Where a txtAG… box exists, it goes in as well, so
        /// both boxes share one list. The installer service code has only one box.
        /// </summary>
        private void SaveAllHistory()
        {
            // Both the settings object and its TabAccess section must exist, because the history
            // lists are passed by ref from TabAccess. If either is missing, nothing is saved.
            if ((_appSettings != null) && (_appSettings.TabAccess != null))
            {
                Functions.SaveHistory(ref this.txtAccIP, ref this.txtAGAccIP, ref _appSettings.TabAccess.AccIPHistory);
                Functions.SaveHistory(ref this.txtAccServerPort, ref this.txtAGAccServerPort, ref _appSettings.TabAccess.AccServerPortHistory);
                Functions.SaveHistory(ref this.txtAccServerPhoneNumber, ref this.txtAGAccServerPhoneNumber, ref _appSettings.TabAccess.AccServerPhoneNumberHistory);
                Functions.SaveHistory(ref this.txtAccServiceCode, ref this.txtAGAccServiceCode, ref _appSettings.TabAccess.AccServiceCodeHistory);
                Functions.SaveHistory(ref this.txtAccServiceCodeInstaller, ref _appSettings.TabAccess.AccServiceCodeInstallerHistory);
                Functions.SaveHistory(ref this.txtAccAPN, ref this.txtAGAccAPN, ref _appSettings.TabAccess.AccAPNHistory);
                Functions.SaveHistory(ref this.txtAccUserID, ref this.txtAGAccUserID, ref _appSettings.TabAccess.AccUserIDHistory);
                Functions.SaveHistory(ref this.txtAccUserPassword, ref this.txtAGAccUserPassword, ref _appSettings.TabAccess.AccUserPassHistory);
                Functions.SaveHistory(ref this.txtAccDNS1, ref this.txtAGAccDNS1, ref _appSettings.TabAccess.AccDNS1History);
                Functions.SaveHistory(ref this.txtAccDNS2, ref this.txtAGAccDNS2, ref _appSettings.TabAccess.AccDNS2History);
            }
        }

        /// <summary>
        /// Turns off both save entries and both write entries, on the menu and on the toolbar, so
        /// the form starts with those actions unavailable.
        /// </summary>
        private void SetMenuDefaultView()
        {
            this.mFileSave.Enabled = false;
            this.toolSave.Enabled = false;
            this.toolWrite.Enabled = false;
            this.mConnectionWrite.Enabled = false;
        }
 

        /// <summary>
        /// Copies the caption of the chosen device-type radio button into the status-strip device
        /// label.
        /// </summary>
        private void ActionChooseDevice_Click(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            this.tsDeviceType.Text = rb.Text;
        }

        /// <summary>
        /// Gives a left-menu button its unselected look. In the normal branch it is gray with no
        /// border, turns light gray on hover and uses btnTab01's pressed color, so every unselected
        /// button reacts to the mouse the same way.
        /// </summary>
        private void ButtonNormal(Button button)
        {
            if (isLeftMenuButtonDisabled(button))
            {
                button.ForeColor = Color.DimGray;
                button.FlatAppearance.MouseOverBackColor = button.BackColor;
                button.FlatAppearance.MouseDownBackColor = button.BackColor;
                button.BackColor = Color.Gray;
                button.FlatAppearance.BorderSize = 0;
            }
            else
            {
                button.BackColor = Color.Gray;
                button.FlatAppearance.BorderSize = 0;
                button.FlatAppearance.MouseOverBackColor = Color.FromArgb(224, 224, 224);
                button.FlatAppearance.MouseDownBackColor = btnTab01.FlatAppearance.MouseDownBackColor;
                button.ForeColor = Color.Black;
            }
        }

        private Boolean isLeftMenuButtonDisabled(Button button)
        {
            return false;
        }

        /// <summary>
        /// Gives a button its selected look: a dark background, a 1-pixel black border and white
        /// text. The hover color is set to the same dark background, so hovering over the current
        /// tab does not change it.
        /// </summary>
        private void ButtonSelectMe(Button button)
        {

            if (isLeftMenuButtonDisabled(button))
            {
                button.ForeColor = Color.DimGray;
                button.FlatAppearance.MouseOverBackColor = button.BackColor;
                button.BackColor = Color.Gray;
                button.FlatAppearance.BorderSize = 0;
            }
            else
            {
                button.BackColor = Color.FromArgb(64, 64, 64);
                button.FlatAppearance.BorderColor = Color.Black;
                button.FlatAppearance.BorderSize = 1;
                button.FlatAppearance.MouseOverBackColor = button.BackColor;
                button.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Clears every button highlight, then selects the starting tab. Installer view mode, which
        /// ReadMemoryRS232 takes from the PIN check, opens btnTab03's tab. Otherwise btnTab01's tab
        /// opens.
        /// </summary>
        private void PrepareMenuButtonForTabs()
        {
            ButtonClearSelected();
            //page dispatcher
            if (desiredInstallerViewMode == false)
            {        
                Button_Select(this.btnTab01);
            }
            else
            {          
                Button_Select(this.btnTab03);
            }
        }

        /// <summary>
        /// Resets the style of the form's direct child controls whose exact type is Button. Buttons
        /// nested inside panels, and subclasses of Button, are not reached by this loop.
        /// </summary>
        private void ButtonClearSelected()
        {
            Control control = null;
            for (int i = 0; i < this.Controls.Count; i++)
            {
                control = this.Controls[i];
                if (control.GetType() == typeof(Button))
                {
                    ButtonNormal((Button)control);
                }
            }
        }

        /// <summary>
        /// A menu button's Tag holds the tab index as text. The method switches the tab control to
        /// that index, then highlights the button only if the control really shows that tab. For
        /// example, Tag "3" sets SelectedIndex to 3, and "3".Equals("3") is true.
        /// </summary>
        private void Button_Select(Button button)
        {
            tabControl.SelectedIndex = int.Parse(button.Tag.ToString());
            // SelectedIndex is compared as text with the Tag object. This is true only when the
            // Tag is a string that matches the index now shown.
            if (tabControl.SelectedIndex.ToString().Equals(button.Tag))
            {
                ButtonSelectMe(button);
            }
        }

        /// <summary>
        /// Handles a click on a left-menu button. For a CPX220NWB it first refreshes the input data
        /// and event names. Then it selects the clicked button's tab, and for tab "5" it also
        /// refreshes the SMS table.
        /// </summary>
        private void PanelButtons_Click(object sender, EventArgs e)
        {
            // This CPX220NWB refresh comes before the re-entry guard, so it runs on every click,
            // even a nested one.
            if (_currentDeviceType == ENDeviceType.CPX220NWB)
            {
                cpxInputsOutputs.SetInputData(_lxConfiguration.DeviceType, this);
                ChangeEventNames(_currentDeviceType);
            }
            // The flag blocks nested handling while a click is being handled, for example when
            // changing the tab raises more events that come back here.
            if (_inPanelButtons_Click)
            {
                return;
            }
            _inPanelButtons_Click = true;
            if (!isLeftMenuButtonDisabled(sender as Button))
            {
                ButtonClearSelected();
                Button_Select((Button)sender);
                switch (((Button)sender).Tag.ToString())
                {
                    case "5":
                        RefreshSMSTableNew();
                        break;
                    default:
                        break;
                }
            }
            _inPanelButtons_Click = false;
        }

        #region Save and load

        /// <summary>
        /// Decides, after each serial protocol step, whether the caller must stop. It returns true
        /// after it has logged the reason and called CancelActions. It returns false only when the
        /// step reported OK or TERMINATE and no user cancel is pending.
        /// </summary>
        public bool IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.ReceivedError recErrMsg, string strError)
        {
            // OK and TERMINATE count as success. Here an abort happens only if the user asked to
            // stop, through the _bTerminate flag.
            if ((recErrMsg == RSSnap.ReceivedError.OK) || (recErrMsg == RSSnap.ReceivedError.TERMINATE))
            {
                if (_bTerminate == true)
                {
                    DelegateAddMessage(ResourceConstans.OPERATION_CANCELED, Functions.StatusType.FAIL);
                    CancelActions();
                    return true;
                }
            }
            else
            {
                // On any other result, the caller's error text is preferred. The generic NAK
                // message is used only when no text was passed in. Either way the operation is
                // then cancelled.
                if(strError != null)
                {
                    DelegateAddMessage(strError);
                }
                else if (recErrMsg == RSSnap.ReceivedError.NAK)
                {
                    DelegateAddMessage(ResourceConstans.RS_WRONG_RESPONSE);
                }
                DelegateAddMessage(ResourceConstans.OPERATION_CANCELED, Functions.StatusType.FAIL);
                CancelActions();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the full configuration from a device over the serial port named in rs. It uses the
        /// PIN when one is given, and ends by filling the GUI and archiving the read data. Every
        /// failing step returns early. The finally block always closes the port and unblocks the
        /// form, whatever path is taken.
        /// </summary>
        private void ReadMemoryRS232(RS232 rs, string strPIN)
        {
            try
            {
                // The port may still be open from an earlier operation. It must be closed before
                // its PortName can be changed.
                if (serialPort.IsOpen) serialPort.Close();

                DelegateAddMessage(ResourceConstans.RS_CONNECT_TO_PORT);
                serialPort.PortName = rs.PortName;
                bool bDesiredInstallerMode = false;

                string errMsgRet = "";

                SNAPInputOutputAdapter snapIO = new SNAPInputOutputAdapter(serialPort, false);

                string productIDRead = "";

                // The MINIPROG path needs extra work: it may have to take the port over from the
                // device monitor, and it must put the device into programming mode before it will
                // answer.
                if (rs.MINIPROG)
                {
                    serialPort.ReadTimeout = 4000;
                    Int32 retryCnt;
                    // Makes up to three attempts to open the port and stops as soon as it is open.
                    // An access-denied error means another user holds the port. If that user is
                    // the device monitor on the same port name, this code adopts the monitor's
                    // open port object, calls its StartStop, and waits 5 seconds. Any other
                    // access-denied error is rethrown and ends in the UnauthorizedAccessException
                    // handler. Other exceptions are only logged, and the loop tries again.
                    for (retryCnt = 0; retryCnt < 3 && serialPort.IsOpen == false; ++retryCnt)
                    {
                        try
                        {
                            serialPort.Open();
                        }
                        catch (System.UnauthorizedAccessException)
                        {
                            if (currentDeviceMonitor.getPortGroupBox().serialPort.IsOpen == true
                                && currentDeviceMonitor.getPortGroupBox().serialPort.PortName == serialPort.PortName)
                            {
                                //take over
                                DelegateAddMessage(ResourceConstans.RS_BT_TAKEOVER);
                                serialPort = currentDeviceMonitor.getPortGroupBox().serialPort;
                                currentDeviceMonitor.StartStop(true);
                                Thread.Sleep(5000);
                            }
                            else
                            {
                                throw;
                            }
                        }
                        catch (System.Exception)
                        {
                            DelegateAddMessage(ResourceConstans.RS_BT_SWITCH);
                        }
                    }

                    // The adapter is built again because serialPort may now be the monitor's port
                    // object, not the one the first adapter wrapped.
                    snapIO = new SNAPInputOutputAdapter(serialPort, false);

                    RSSnap.Send_SetProgrammingModeRequest(ref snapIO, ref errMsgRet);

                    //read device info, up to 10 attempts
                    retryCnt = 0;
                    DelegateAddMessage(ResourceConstans.RS_BT_SWITCH);
                    // Polls the device up to ten times, about one second apart, by sending the PIN
                    // check and a product-ID query. A non-empty product ID sets the counter to 10,
                    // and the increment that follows makes it 11, which ends the loop. _bTerminate
                    // is cleared after each pass, so a timeout in one attempt is not taken as a
                    // user cancel.
                    while (retryCnt < 10) //each 1sec ends with an timeout
                    {

                        /****** PIN *****/
                        RSSnap.SnapCommand_CheckPIN(ref snapIO, strPIN, ref errMsgRet, ref _bTerminate, out bDesiredInstallerMode);
                        /***** GET DEVICE INFO *****/
                        RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapIO, ref productIDRead, ref errMsgRet,
                            ref _bTerminate);

                        if (productIDRead != "")
                        {
                            //we are in
                            retryCnt = 10;
                        }
                        retryCnt++;
                        _bTerminate = false;
                        Thread.Sleep(1000);
                    }
                }
                else
                {

                    // The standard cable needs no mode switch. The port is opened directly with a
                    // 5-second read timeout.
                    serialPort.ReadTimeout = 5000;
                    serialPort.Open();
                    snapIO = new SNAPInputOutputAdapter(serialPort, false);
                }

                // This is the PIN check that counts. Its result decides whether the read
                // continues, and it sets bDesiredInstallerMode. With no PIN, the mode keeps the
                // value from the MINIPROG polling, or false on the standard cable.
                if (strPIN != null)
                {
                    DelegateAddMessage(ResourceConstans.StepCheckPIN);
                    
                    if (IsRSOperationReadWriteTerminatedOrRaiseError(
                        RSSnap.SnapCommand_CheckPIN(ref snapIO, strPIN, ref errMsgRet, ref _bTerminate, out bDesiredInstallerMode), 
                        errMsgRet)
                        )
                        return;
                }

                // Stores the installer flag reported by the device. PrepareMenuButtonForTabs later
                // uses it to choose which tab opens first.
                desiredInstallerViewMode = bDesiredInstallerMode;

                /***** GET DEVICE INFO *****/
                DelegateAddMessage(ResourceConstans.StepGetDeviceInfo);
                // The device-info queries use a shorter 2.4-second timeout than the one used to
                // open the port.
                serialPort.ReadTimeout = 2400;
                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                    RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapIO, ref productIDRead, ref errMsgRet,
                    ref _bTerminate), 
                    errMsgRet))
                {
                    return;
                }
                
                string fwVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                    RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref snapIO, ref fwVer, ref errMsgRet,
                    ref _bTerminate),
                    errMsgRet))
                {
                    return;
                }

                //allways first
                string softSystem = "0";
                // The soft-modules and flash-size queries are not checked for errors. If a query
                // fails, soft modules stay "0" and flash size stays null, and type detection goes
                // on with those defaults.
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref snapIO, ref softSystem, ref errMsgRet,
                    ref _bTerminate);
                string flashSize = null;
                //no error, maybe not implemted on all devices and flashsize nver zero
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref snapIO, ref flashSize, ref errMsgRet,
                    ref _bTerminate);

                //decode softsystem variable
                int iSoftSys = GPRSXMLCmd.ConvertHexToInt(softSystem);

                //fill Type
                ENDeviceType deviceType = LxDevice.getDeviceTypeUsingProdIDAndProdVer(productIDRead, fwVer, softSystem, flashSize);
                // An unknown type ends the read before any memory is read, because no Device
                // subclass can be chosen.
                if (deviceType == ENDeviceType.NONE)
                {
                    DelegateAddMessage(ResourceConstans.DeviceUnknown, Functions.StatusType.FAIL);
                    DelegateAddMessage(ResourceConstans.StepReadWasCanceled, Functions.StatusType.FAIL);
                    return;
                }
                DelegateSetDeviceType(deviceType);

                //firmware version
                string firmwareVersion = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                    RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FVERSION, ref snapIO, ref firmwareVersion, ref errMsgRet,
                    ref _bTerminate),
                    errMsgRet))
                {
                    return;
                }

                string boardVersion = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                    RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_BOARD_VER, ref snapIO, ref boardVersion, ref errMsgRet,
                    ref _bTerminate),
                    errMsgRet))
                {
                    return;
                }

                // The board version comes back as hex and is parsed to a number before formatting.
                // For example, "0102" becomes 258, and that number is passed to GetFirmware.
                boardVersion = RSSnap.GetFirmware(uint.Parse(boardVersion, NumberStyles.HexNumber));

                string boardDescription = "";                

                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                    RSSnap.SnapCommand_DeviceInfoFromBuffer(
                        DeviceInfo.SCMD_ID_BOARD_DESC, 
                        ref snapIO, 
                        ref boardDescription, 
                        ref errMsgRet,
                        2000,
                        ref _bTerminate),
                    errMsgRet))
                {
                    return;
                }

                setFirmwareAndHardwareVersion(firmwareVersion, boardVersion, boardDescription);

                //max size
                string sizeRead = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                    RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_MAP_BLOCK_SIZE, ref snapIO, ref sizeRead, ref errMsgRet,
                    ref _bTerminate),
                    errMsgRet))
                {
                    return;
                }
                // An empty size reply leaves 0, and the Device keeps its own default memory size,
                // because SetMemorySize is called only for values above 0.
                uint dwDevSize = 0;
                if(sizeRead.Length > 0)
                {
                    dwDevSize = uint.Parse(sizeRead, System.Globalization.NumberStyles.HexNumber);
                }

                string snRead = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                    RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SERIAL, ref snapIO, ref snRead, ref errMsgRet,
                    ref _bTerminate),
                    errMsgRet))
                {
                    return;
                }
                tsDeviceSerial.Text = ResourceConstans.SN + ": " + snRead;
                uint iSnRead;
                // The serial is shown before this check. It must parse as an unsigned decimal
                // number, because that numeric form is passed to parseExtraData later.
                if (!uint.TryParse(snRead, out iSnRead))
                {
                    DelegateAddMessage(ResourceConstans.StepWriteWasCanceled, Functions.StatusType.FAIL);
                    return;
                }
                DelegateAddMessage(ResourceConstans.StepGetDeviceConfig);

                string encodeRestult = "";
                // If the encoded-configuration query fails, reading goes on with "0", which means
                // the configuration is treated as not encoded.
                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                    RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_CONFIG_ENCODED, ref snapIO, ref encodeRestult, ref errMsgRet, ref _bTerminate), errMsgRet))
                {
                    encodeRestult = "0";
                }
                // Any non-zero decimal reply enables decoding with the serial number. Text that is
                // not a number throws, and the general exception handler reports it.
                bool bEncodeDecode = !(uint.Parse(encodeRestult) == 0);

                Device adam = null;

                // Chooses the Device implementation for the detected type. Types not listed here,
                // including every CPX model, get an LxDevice, so the later "adam is LxDevice"
                // tests hold for them.
                switch(deviceType)
                {
                    case ENDeviceType.RPX:
                        {
                            adam = new AGDevice(_appSettings._AGAllEvents, deviceType, false);
                            _lxConfiguration.hasFingerprintDisabled = true;
                            _lxConfiguration.hasRFIDDisabled = false;
                            break;
                        }
                    case ENDeviceType.FPX:
                        {
                            adam = new AGDevice(_appSettings._AGAllEvents, deviceType, false);
                            _lxConfiguration.hasRFIDDisabled = false;
                            break;
                        }
                    case ENDeviceType.ActiveGuard:
                    case ENDeviceType.ActiveTrack:
                    case ENDeviceType.ActiveTrack2:
                        {
                            // For the guard and track types, bit 0x4000 of the soft-modules value
                            // decides whether RFID is disabled, both in the device model and in
                            // the shared configuration.
                            bool rfidDisabled = (GPRSXMLCmd.ConvertHexToInt(softSystem) & 0x04000) != 0;
                            adam = new AGDevice(_appSettings._AGAllEvents, deviceType, rfidDisabled);
                            _lxConfiguration.hasRFIDDisabled = rfidDisabled;
                            break;
                        }
                    case ENDeviceType.GD30:
                        {
                            adam = new GD30Device();
                            break;
                        }
                    case ENDeviceType.GD30v2:
                        {
                            adam = new GD30v2Device();
                            break;
                        }
                    default:
                        {
                            adam = new LxDevice(deviceType);
                            break;
                        }
                }

                if (dwDevSize > 0)
                {
                    adam.SetMemorySize(dwDevSize);
                }

                //call phase II
                if (bEncodeDecode)
                {
                    adam.setEncodeDecodeMap(snRead);
                }

                // Extended SMS data is read only if the device reports the feature, the user
                // setting is on, and the device model is an LxDevice.
                bool canReadExtraData = LxDevice.isExtSMSEnabled(iSoftSys) ? this._appSettings._isSMSExtOn && (adam is LxDevice) : false;
                EX20_1PVExtraData ex20_1pvExtraData = null;
                bool is20_1PVExtraDataOn = false;
                // When the EX20 1PV setting is on but bit 64 is clear, an empty extra-data object
                // is still created with its flag off. This way PopulateGUI gets an object rather
                // than null. If the setting is off, the object stays null.
                if (_appSettings._isEX201PV && adam is LxDevice)
                {
                    is20_1PVExtraDataOn = (iSoftSys & (int)64) != 0;//harware ok, hope server do it
                    if (!is20_1PVExtraDataOn)
                    {
                        ex20_1pvExtraData = new EX20_1PVExtraData(new byte[] { }, is20_1PVExtraDataOn);
                    }
                }
                CPXUsers cpxUsers = null;
                bool canCPXReadExtraData = false;
                // Every CPX model has a user table to read. An empty CPXUsers object is created
                // first, and the read replaces it later.
                if (deviceType.Equals(ENDeviceType.CPX200N)
                    || deviceType.Equals(ENDeviceType.CPX200NB)
                    || deviceType.Equals(ENDeviceType.CPX200NW)
                    || deviceType.Equals(ENDeviceType.CPX200NWB)
                    || deviceType.Equals(ENDeviceType.CPX220NWB))
                {
                    canCPXReadExtraData = true;
                    cpxUsers = new CPXUsers(new byte[] { });
                }
                else
                {
                    canCPXReadExtraData = false;
                }

                //read WiLess remotes
                if(deviceType.Equals(ENDeviceType.CPX200NW) 
                    || deviceType.Equals(ENDeviceType.CPX200NWB) 
                    || deviceType.Equals(ENDeviceType.CPX220NWB))
                {
                    if (IsRSOperationReadWriteTerminatedOrRaiseError(
                        RSSnap.SnapCommand_GetWiLessInputsList(out WiLessInputs, ref snapIO, ref errMsgRet, ref _bTerminate),
                        errMsgRet))
                    {
                        return;
                    }

                    if (IsRSOperationReadWriteTerminatedOrRaiseError(
                        RSSnap.SnapCommand_GetRemotesList(out WiLessRemotes, ref snapIO, ref errMsgRet, ref _bTerminate),
                        errMsgRet))
                    {
                        return;
                    }
                }

                // Extra data is read only for LxDevice models, whichever source flagged it.
                // readDataType is 90 in that case, and it is passed to both memory reads.
                bool readExtraData = (canReadExtraData || is20_1PVExtraDataOn || canCPXReadExtraData) && (adam is LxDevice);
                int readDataType = readExtraData ? 90 : CONST_NAVTAB_EMPTY;
                /***** LOAD IN MEMORY *****/
                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                    RSSnap.SnapCommand_G(ref snapIO, ref errMsgRet, strPIN, ref adam,
                        ref _bTerminate, this, DelegateChangeProgress, 0,
                        readDataType),
                    errMsgRet))
                {
                    return;
                }

                if (readExtraData)
                {
                    DelegateAddMessage(ResourceConstans.StepReadingExtraData);
                    // The newer CPX models with the B suffix send their 144-byte user table
                    // through a dedicated command. A failure here is only logged and does not stop
                    // the read.
                    if (adam.getDeviceType() == ENDeviceType.CPX200NB
                        || adam.getDeviceType() == ENDeviceType.CPX200NWB
                        || adam.getDeviceType() == ENDeviceType.CPX220NWB)
                    {
                        
                        //read users from EE
                        byte[] readDataCPXUsers = new byte[144];

                        if (RSSnap.SnapCommand_GetCpxUsers(ref snapIO, ref errMsgRet, ref _bTerminate, ref readDataCPXUsers) == RSSnap.ReceivedError.OK)
                        {
                            adam.CpxUsersData = new CPXUsers(readDataCPXUsers, true);
                        }
                        else
                        {
                            DelegateAddMessage("Error reading memory info attributes from device.");
                        }
                    }
                    else
                    {
                        string strNVVersion = null;
                        string strUserBegin = null;
                        string strUserEnd = null;
                        int iMapFileVersion = 0;
                        int iUserBegin = 0;
                        int iUserEnd = 0;
                        
                        // These three queries are optional. A failed query leaves the value 0. The
                        // table version is decimal, while the user begin and end addresses are
                        // hex.
                        if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_NVTABLE_VERSION, ref snapIO, ref strNVVersion,
                            ref errMsgRet, ref _bTerminate) == RSSnap.ReceivedError.OK
                            && strNVVersion != null)
                        {
                            iMapFileVersion = int.Parse(strNVVersion);
                        }
                        if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_USERS_BEGIN, ref snapIO, ref strUserBegin,
                            ref errMsgRet, ref _bTerminate) == RSSnap.ReceivedError.OK
                            && strUserBegin != null)
                        {
                            iUserBegin = int.Parse(strUserBegin, NumberStyles.HexNumber);
                        }

                        if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_USERS_END, ref snapIO, ref strUserEnd, 
                            ref errMsgRet, ref _bTerminate) == RSSnap.ReceivedError.OK
                            && strUserEnd != null)
                        {
                            iUserEnd = int.Parse(strUserEnd, NumberStyles.HexNumber);
                        }
                        int readUserBegin = iUserBegin;
                        int readUserEnd = iUserEnd;
                        //check if using versioning, 0:no 1:yes
                        if (iMapFileVersion == 0) // old version no file versioning
                        {
                            if(iUserBegin == 0 || iUserEnd == 0)//try to recalculate for old FW
                            {
                                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                                    RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref snapIO, ref strUserBegin, 
                                        ref errMsgRet, ref _bTerminate),
                                    errMsgRet))
                                {
                                    return;
                                }

                                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                                    RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_LX_EFIFO_BEGIN, ref snapIO, ref strUserEnd, 
                                        ref errMsgRet, ref _bTerminate),
                                    errMsgRet))
                                {
                                    return;
                                }
                                if (strUserBegin != null && strUserEnd != null && strUserBegin.Length > 0 && strUserEnd.Length > 0)
                                {
                                    // Begin is twice the flash-size value, and end is the FIFO
                                    // start. For example, flash "4000" gives 0x4000 = 16384, so
                                    // begin is 32768. A FIFO value of "10000" gives an end of
                                    // 65536. That leaves 32768 bytes.
                                    iUserBegin = 2 * int.Parse(strUserBegin, NumberStyles.HexNumber);
                                    iUserEnd = int.Parse(strUserEnd, NumberStyles.HexNumber);

                                    //read extraData, modif for 20.1GPRSSMS
                                    int iDataSpace = iUserEnd - iUserBegin;
                                    //16384 splitted
                                    if(canReadExtraData && iDataSpace >= 16384)
                                    {
                                        int iFlashPrimConfigAddrType = adam.GetPrimaryConfigHeaderAddress();
                                        if(iFlashPrimConfigAddrType == (int)Configurator.Logic.Device.Memory.EFLASH.FIRST_BLOCK_ADDR)
                                        {
                                            readUserBegin = iUserBegin;
                                            readUserEnd = iUserBegin + iDataSpace / 2;
                                        }
                                        else
                                        {
                                            readUserBegin = iUserBegin + iDataSpace / 2;
                                            readUserEnd = iUserEnd;
                                        }
                                    }
                                    else
                                    {
                                        readUserBegin = iUserBegin;
                                        readUserEnd = iUserEnd;
                                    }
                                }
                                else
                                {
                                    DelegateAddMessage(ResourceConstans.StepReadWriteErrorEmptyRange + strUserBegin + " - " + strUserEnd);
                                }
                            }
                            //read gsmdatapart for 3.02 FW /!\ serialNumber check needed
                            if (readUserBegin > 0 && readUserEnd > 0 && readUserBegin < readUserEnd && readUserEnd - readUserBegin <= 16777216)
                            {
                                DelegateAddMessage(ResourceConstans.StepReadingFrom + readUserBegin + " - " + readUserEnd);
                                byte[] readDataExtra = new byte[readUserEnd - readUserBegin];
                                /***** READ EXTRA PART *****/
                                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                                    RSSnap.SnapCommand_G_READMEM(ref snapIO, ref errMsgRet, strPIN, ref readDataExtra, readUserBegin,
                                            false,
                                            0, ref _bTerminate, this,
                                            DelegateChangeProgress, readDataType, CONST_NAVTAB_EMPTY),
                                    errMsgRet))
                                {
                                    return;
                                }

                                //after read
                                if (canReadExtraData)
                                {
                                    adam.parseExtraData(readDataExtra, iSnRead, readUserBegin, bEncodeDecode);

                                }
                                else if (is20_1PVExtraDataOn)// only smsExtOn alone
                                {
                                    readDataExtra = adam.decodeData(snRead, readDataExtra, readUserBegin);
                                    ex20_1pvExtraData = new EX20_1PVExtraData(readDataExtra, is20_1PVExtraDataOn);
                                }
                                else if(canCPXReadExtraData)
                                {
                                    readDataExtra = adam.decodeData(snRead, readDataExtra, readUserBegin);
                                    cpxUsers = new CPXUsers(readDataExtra);
                                    adam.CpxUsersData = cpxUsers;
                                }
                            }
                            else
                            {
                                DelegateAddMessage(ResourceConstans.StepReadWriteErrorRange + readUserBegin + " - " + readUserEnd);
                            }
                        }
                        else if(iMapFileVersion != 0 && iUserBegin != 0 && iUserEnd != 0 ) //read using file versioning 1:yes
                        {
                            //read gsmdatapart for 3.02 FW /!\ serialNumber check needed
                            if (readUserBegin > 0 && readUserEnd > 0 && readUserBegin < readUserEnd && readUserEnd - readUserBegin <= 16777216)
                            {
                                DelegateAddMessage(ResourceConstans.StepReadingFrom + readUserBegin + " - " + readUserEnd);
                                byte[] readDataExtra = new byte[readUserEnd - readUserBegin];
                                /***** READ EXTRA PART *****/
                                if (IsRSOperationReadWriteTerminatedOrRaiseError(
                                        RSSnap.SnapCommand_G_READMEM(ref snapIO, ref errMsgRet, strPIN, ref readDataExtra, readUserBegin,
                                        false,
                                        0, ref _bTerminate, this, DelegateChangeProgress, readDataType, CONST_NAVTAB_EMPTY),
                                    errMsgRet))
                                {
                                    return;
                                }


                                if(canCPXReadExtraData)
                                {
                                    // The versioned table is filtered first and decoded after, so
                                    // decodeData sees only the user payload.
                                    readDataExtra = CPXUsers.FilterNVTableV1(readDataExtra);
                                    readDataExtra = adam.decodeData(snRead, readDataExtra, readUserBegin);
                                    cpxUsers = new CPXUsers(readDataExtra);
                                    adam.CpxUsersData = cpxUsers;
                                }

                            }
                            else
                            {
                                DelegateAddMessage(ResourceConstans.StepReadWriteErrorRange + readUserBegin + " - " + readUserEnd);
                            }
                        }
                        else
                        {
                            DelegateAddMessage("Error reading memory info attributes from device.");
                        }
                    }

                    // After the extra read, the device is sent the diagnostic-mode request.
                    RSSnap.Send_SetDiagnosticModeRequest(ref snapIO, ref errMsgRet);
                }

                // The port is closed before the map is decoded, because decoding works only on the
                // data already read.
                serialPort.Close();
                DelegateAddMessage(ResourceConstans.StepCloseConnection);

                if (bEncodeDecode)
                {
                    adam.decodeMap(snRead);
                }

                DelegateAddMessage(ResourceConstans.StepReadSUCCESSFUL, Functions.StatusType.SUCCESS);

                // Fills the GUI that matches the device type. The CPX220NWB also renames its
                // events after its CPX controls are filled.
                switch (deviceType)
                {
                    case ENDeviceType.ActiveGuard:
                    case ENDeviceType.ActiveTrack:
                    case ENDeviceType.FPX:
                    case ENDeviceType.RPX:
                    case ENDeviceType.ActiveTrack2:
                        PopulateGUI_ActiveGuard(adam as AGDevice);
                        break;
                    case ENDeviceType.GD30:
                        PopulateGUI_GD30(adam as GD30Device);
                        break;
                    case ENDeviceType.GD30v2:
                        PopulateGUI_GD30v2(adam as GD30v2Device);
                        break;
                    case ENDeviceType.CPX200N:
                    case ENDeviceType.CPX200NW:
                    case ENDeviceType.CPX200NWB:
                    case ENDeviceType.CPX200NB:
                        PopulateGUI_CPX200N(adam);
                        break;
                    case ENDeviceType.CPX220NWB:
                        PopulateGUI_CPX200N(adam);
                        ChangeEventNames(ENDeviceType.CPX220NWB);
                        break;
                    default:
                        PopulateGUI(adam as LxDevice, ex20_1pvExtraData);
                        break;
                }
                // Archives the read configuration under the device serial, with "RS232" given as
                // the connection type.
                makeArchivizationStep(adam, snRead, true, "RS232");
            }
            catch (UnauthorizedAccessException ex)
            {
                DelegateAddMessage(ex.Message, Functions.StatusType.FAIL);
                DelegateAddMessage(ResourceConstans.CheckMonitor, Functions.StatusType.FAIL);
                DelegateAddMessage(ResourceConstans.StepReadWasCanceled, Functions.StatusType.FAIL);
            }
            catch (ArgumentException ex)
            {
                DelegateAddMessage(ex.Message, Functions.StatusType.FAIL);
                DelegateAddMessage(ResourceConstans.StepReadWasCanceled, Functions.StatusType.FAIL);
            }
            catch (Exception ex)
            {
                DelegateAddMessage(ex.StackTrace, Functions.StatusType.FAIL);
                DelegateAddMessage(ex.Message, Functions.StatusType.FAIL);
                DelegateAddMessage(ResourceConstans.StepReadWasCanceled, Functions.StatusType.FAIL);
            }
            finally
            {
                // Closes the port on every path, including early returns, and unblocks the form
                // after it was blocked for the read.
                if (serialPort.IsOpen) serialPort.Close();
                BlockForm(false);
            }
        }

        public void PopulateGUI_CPX200N(Device device)
        {
            // The controls of the newer generation read the device being edited from here.
            Memory.Device.ActiveInstance = device;
            try
            {
                // _bLoading stays true while the controls are filled. The finally block always
                // clears it and unblocks the form, even if population throws.
                _bLoading = true;
                device.checkDeviceType();
                // The configuration is reset for the device type before any values are loaded, so
                // the controls start from that type's defaults.
                ResetConfiguration(device.getDeviceType());

                uint devCaps = 0;
                Configurator.Logic.Device.DeviceCapsFactory.GetDeviceCaps(device.getDeviceType());

                PopulateGUIAccessCPX(device, ref devCaps);

                CPX_GPRS_KEY keyGprs = new CPX_GPRS_KEY("");
                // A key is shown only when the device holds that parameter. The matching "default"
                // box is ticked whenever the key text box is empty after trimming.
                if (device.GetParam(keyGprs))
                {
                    this.txtSecureKeyGPRS.Text = Configurator.Logic.Security.SecurityKey.ConvertToGUI(keyGprs.Get());
                }
                this.chkGPRSKeyDefault.Checked = this.txtSecureKeyGPRS.Text.Trim().Length == 0;
                CPX_SMS_KEY keySMS = new CPX_SMS_KEY("");
                if (device.GetParam(keySMS))
                {
                    this.txtSecureKeySMS.Text = Configurator.Logic.Security.SecurityKey.ConvertToGUI(keySMS.Get());
                }
                this.chkSMSKeyDefault.Checked = this.txtSecureKeySMS.Text.Trim().Length == 0;

                this.cpxInputsOutputs.PopulateGUI(device);
                this.cpxMonitoring.PopulateGUI(device);
                this.cpxSystemOptions.PopulateGUI(device);
                this.PopulateGUIRestrictionsCPX(device);
                this.cpxSmsNotification.PopulateGUI(device);  
                this.cpxUsers.PopulateGUI(device);

                // The two watchdog timeouts fill the numeric boxes. The enabled check boxes below
                // are derived from those values, so these calls must come first.
                PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new CPX_GPRS_WATCHDOG_TIMEOUT((uint)0), this.nudAdvWatchGPRSReset);
                PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new CPX_GSM_WATCHDOG_TIMEOUT((uint)0), this.nudAdvWatchGSMReset);

                CPX_GPRS_WATCHDOG_OPTIONS ui_CPX_GPRS_WATCHDOG_OPTIONS = new CPX_GPRS_WATCHDOG_OPTIONS((uint)0);
                // The GPRS watchdog option bits, if the device holds them, are spread over the two
                // reset radio buttons and the output check boxes.
                if (device.GetParam(ui_CPX_GPRS_WATCHDOG_OPTIONS))
                {
                    this.WatchDogOptionToGUI_CPX(
                            rbAdvWatchGPRSResetModem,
                            rbAdvWatchGPRSResetDevice,
                            chkAdvWatchGPRSWyjSab,
                            chkAdvWatchGPRSWyjDod,
                            chkAdvWatchGPRSWyjDod2,                        
                            chkIOOutputSabNoServ,
                            chkIOOutputAux1NoServ,
                            chkIOOutputAux2NoServ,
                            ui_CPX_GPRS_WATCHDOG_OPTIONS.Get());
                }
                CPX_GSM_WATCHDOG_OPTIONS ui_CPX_GSM_WATCHDOG_OPTIONS = new CPX_GSM_WATCHDOG_OPTIONS((uint)0);
                if (device.GetParam(ui_CPX_GSM_WATCHDOG_OPTIONS))
                {
                    this.WatchDogOptionToGUI_CPX(
                        rbAdvWatchGSMResetModem,
                        rbAdvWatchGSMResetDevice,
                       chkAdvWatchGSMWyjSab,
                       chkAdvWatchGSMWyjDod,
                       chkAdvWatchGSMWyjDod2,  
                       chkIOOutputSabNoGSM,
                       chkIOOutputAux1NoGSM,
                       chkIOOutputAux2NoGSM,
                       ui_CPX_GSM_WATCHDOG_OPTIONS.Get());
                }
                // A watchdog counts as enabled when its timeout is above zero. For example, a GSM
                // timeout of 0 leaves the GSM watchdog unchecked.
                this.chkAdvWatchGSMEnabled.Checked = (this.nudAdvWatchGSMReset.Value > new decimal(0));
                this.chkAdvWatchGPRSEnabled.Checked = (this.nudAdvWatchGPRSReset.Value > new decimal(0));
            }
            finally
            {
                BlockForm(false);
                _bLoading = false;
            }
        }

        #endregion
    }
}
