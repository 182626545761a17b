/*
 * Handlers for the form's customer-device tab. Over a serial port, using SNAP commands, they
 * identify devices, then write a new PIN, service code and SIM phone number while keeping the
 * matching SOLTAZO record in step. A GSM modem listens for caller ID to learn a device's phone
 * number, and phone stickers are printed. Other handlers set the device clock, open the event
 * history and apply an input preset. The handlers share serialPort, the _bTerminate cancel flag,
 * _modemDevCust and its input buffer. A write expects a prior read, because it compares the
 * connected serial against txtDevCustCurrSN.
 */
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ProgramatorLX;
using ProgramatorLX.Common;
using ProgramatorLX.Connection;
using ProgramatorLX.Connection.MODEM;
using ProgramatorLX.Forms;
using ZedGraph;
using DraveTra.Driver.Helpers;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        private void btnDevCustWrite_Click(object sender, EventArgs e)
        {
            // The three action buttons stay disabled until the finally block, so a second read or
            // write cannot start while this one pumps messages through Application.DoEvents.
            Cursor = Cursors.WaitCursor;
            btnDevCustRead.Enabled = false;
            btnDevCustWrite.Enabled = false;
            btnDevCustRandom.Enabled = false;
            // Cleared up front, so a failed write leaves no stale device associated with SOLTAZO.
            _devCustLastDeviceConnectedToSOLTAZO = "";
            // The write mark shows a question mark from here on. It changes to OK only after both
            // SOLTAZO and the device accept the data.
            DevCustWriteStatusUnk();
            Application.DoEvents();

            try
            {
                // Nothing is written, not even to the device, unless an SOLTAZO connection exists and
                // an SOLTAZO serial is entered.
                if ((_soltazoConn != null) && (txtDevCustOSMSN.Text.Trim().Length > 0))
                {
                    // SOLTAZO is updated first, and its previous record is kept. If the serial write
                    // fails below, that record is written back, so SOLTAZO and the device do not end
                    // up with different PIN or phone data.
                    SOLTAZODevice oldSOLTAZODevice = WriteDeviceConfigToSOLTAZO(null);
                    DelegateAddMessageDevCust("Zapisano nowe dane w SOLTAZO");
                    
                    // WriteDeviceConfigToRS232 catches its own exceptions and returns false. A
                    // serial exception therefore still leads to the rollback below rather than to
                    // the outer catch.
                    if (!WriteDeviceConfigToRS232())
                    {
                        // A non-null record skips the construction branch, so the saved record is
                        // written back as it was. The record this call returns is discarded.
                        WriteDeviceConfigToSOLTAZO(oldSOLTAZODevice);
                        DelegateAddMessageDevCust("Wycofano zmiany w SOLTAZO");
                    }
                    else
                    {
                        // tylko to zalogowac co sluzy do relacji serial numer modemu SN -> numer telefonu/SCmd PIN/SCmd 3XX
                        String sn = txtDevCustCurrSN.Text;
                        String num = txtDevCustCurrPhone.Text;
                        String pin = chkDevCustWriteGenPIN.Checked ? txtDevCustCurrNewPIN.Text : "";
                        String code = chkDevCustWriteGenPIN.Checked ? txtDevCustCurrNewCode.Text : "";
                        appendDevCustToChanges(sn, num, pin, code);

                        DevCustWriteStatusOK();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Parse failures also land here, for example a non-numeric SOLTAZO serial in
                // WriteDeviceConfigToSOLTAZO. They are only reported in the message log, and the
                // write mark stays at the question mark.
                DelegateAddMessageDevCust(ex.Message);
            }
            finally
            {
                // This runs on success, failure and exception alike, so the buttons are never left
                // disabled.
                Cursor = Cursors.Default;
                btnDevCustRead.Enabled = true;
                btnDevCustWrite.Enabled = true;
                btnDevCustRandom.Enabled = true;
                btnDevCustRead.Focus();
            }
        }

        // gdy device == null device jest konstruowany dla potrzeb SOLTAZO z uzyciem parametrow zapisywanych do modemu
        private SOLTAZODevice WriteDeviceConfigToSOLTAZO(SOLTAZODevice device)
        {
            // Reached on the first call from the write handler. The rollback call passes the saved
            // record and skips this branch.
            if (device == null)
            {
                device = new SOLTAZODevice();
                device.DeviceType = DraveTra.Driver.Helpers.SOLTAZODeviceType.MODEM;
                // uint.Parse throws on an empty or non-numeric serial. The exception propagates to
                // the click handler before anything in SOLTAZO changes.
                device.SerialNumber = uint.Parse(txtDevCustOSMSN.Text.Trim());
                // The phone number is copied only when non-blank, so an empty field leaves
                // PhoneNumber unset rather than sending an empty string to SOLTAZO.
                if (txtDevCustCurrPhone.Text.Trim().Length > 0)
                {
                    device.PhoneNumber = txtDevCustCurrPhone.Text.Trim();
                }
                device.FullAccessCode = txtDevCustCurrNewPIN.Text.Trim();
                device.FullCIDName = txtDevCustCurrCIDName.Text.Trim();
                device.FullSIAName = txtDevCustCurrSIAName.Text.Trim();
                // An item must be selected in the combo box. If the selected item is not a string,
                // or is blank, the decode value becomes null.
                String strDecode = cmbDevCustWriteOSMDTMF.Items[cmbDevCustWriteOSMDTMF.SelectedIndex] as String;
                device.FullDataDecode = strDecode == null || strDecode.Trim().Length == 0 ? null : strDecode;
                // With the checkbox ticked the object number is taken as "MSG", otherwise as "SN".
                device.FullDataObjNum = chkDevCustWriteOSMDTMF.Checked ? "MSG" : "SN";
            }

            // This uses the reader of the shared _soltazoConn, which the caller has already
            // checked is not null.
            SOLTAZOCommandHelper helper = new SOLTAZOCommandHelper(_soltazoConn.Reader);
            // The current record is read before the update and returned, so the caller can restore
            // it. It is keyed by the SOLTAZO serial from the text box, not by the device passed in.
            SOLTAZODevice oldSOLTAZODevice = helper.queryDevice(SOLTAZODeviceType.MODEM, uint.Parse(txtDevCustOSMSN.Text.Trim()), true);
            helper.addOrUpdateDevice(device);
            // The SOLTAZO view is refreshed after every update, including the rollback.
            DevCustRefreshSOLTAZO();
            return oldSOLTAZODevice;
        }

        /// <summary>
        /// Runs the full device write over the serial port and returns true only when the map has
        /// been sent. Steps in order: check the service code, identify the device, confirm it is
        /// the same serial that was read earlier, and obtain its configuration. Then unlock the SIM
        /// and change its PIN, store the phone number, and send the updated map. Every early return
        /// yields false, which makes the caller roll back SOLTAZO.
        /// </summary>
        private bool WriteDeviceConfigToRS232()
        {
            // Clearing the shared cancel flag keeps an earlier cancellation from aborting this
            // run. Each RSSnap call receives the flag by reference.
            _bTerminate = false;

            // Sprawdzenie czy wybrany port COM wystepuje
            String PortName = Functions.getPortNameUsingConnectionName(_appSettings, (String) cmbDevCustReadRS232.SelectedItem);
            if (!Functions.IsComPort(PortName))
            {
                Functions.ShowWarningMessage(ResourceConstans.COMPortMissing + " " + PortName, ResourceConstans.Read);
                return false;
            }

            try
            {
                // SerialPort does not allow PortName to be changed while the port is open, so a
                // port left open by another operation is closed first.
                if (serialPort.IsOpen) serialPort.Close();

                DelegateAddMessageDevCust(ResourceConstans.RS_CONNECT_TO_PORT);
                serialPort.PortName = PortName;
                // The longer 5000 ms timeout covers only the service-code check. Later commands
                // use 2400 ms.
                serialPort.ReadTimeout = 5000;
                serialPort.Open();

                /* Initialize the SNAP Adapter */
                SNAPInputOutputAdapter snapAdapter = new SNAPInputOutputAdapter(serialPort, false);

                String code = txtDevCustWriteServiceCode.Text;
                String strError = "";

                bool isBadPIN;
                // A transport error or cancel ends the write through the helper. A wrong service
                // code is reported separately through isBadPIN.
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_CheckPIN(ref snapAdapter, code, ref strError, ref _bTerminate, out isBadPIN), strError)) return false;
                if (isBadPIN) { DelegateAddMessageDevCust("Kod nieprawidłowy"); return false; }

                serialPort.ReadTimeout = 2400;

                strError = "";
                String prodType = "";
                String prodVersion = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapAdapter, ref prodType, ref strError, ref _bTerminate), strError)) return false;
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref snapAdapter, ref prodVersion, ref strError, ref _bTerminate), strError)) return false;

                String snapSoftModule = "0";
                // The status of this command is not checked, nor of the flash-size query below.
                // Their variables start at "0" before being passed to type detection.
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref snapAdapter, ref snapSoftModule, ref strError, ref _bTerminate);

                String flashSize = "0";
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref snapAdapter, ref flashSize, ref strError, ref _bTerminate);

                // The product ID, product version, soft modules and flash size together pick the
                // device type. NONE stops the write.
                ENDeviceType type = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(prodType, prodVersion, snapSoftModule, flashSize);
                if (type == ENDeviceType.NONE)
                {
                    DelegateAddMessageDevCust(ResourceConstans.DeviceUnknown);
                    DelegateAddMessageDevCust(ResourceConstans.StepReadWasCanceled);
                    return false;
                }

                Application.DoEvents();

                String firmwareVersion64 = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FVERSION, ref snapAdapter, ref firmwareVersion64, ref strError, ref _bTerminate), strError)) return false;

                Application.DoEvents();

                String serialNB = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SERIAL, ref snapAdapter, ref serialNB, ref strError, ref _bTerminate), strError)) return false;
                // txtDevCustCurrSN holds the serial from the last read, set by
                // btnDevCustManyRead_Click. A different unit on the port makes the write stop, so
                // settings read from one device cannot be sent to another.
                if (!txtDevCustCurrSN.Text.Equals(serialNB))
                {
                    DelegateAddMessageDevCust("Urządzenie zostało zastąpione przez inne, odczytaj ponownie nastawy!");
                    return false;
                }

                DelegateAddMessageDevCust("Zapis, TYP: " + type.ToString() + " SN: " + serialNB + " ver. " + parseVersionNumber(firmwareVersion64));

                String lxEncoded = "";
                // If the encoded-config query fails, or is cancelled, the map is treated as not
                // encoded and the write continues. A non-numeric reply makes uint.Parse throw into
                // the catch below.
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_CONFIG_ENCODED, ref snapAdapter, ref lxEncoded, ref strError, ref _bTerminate), strError)) lxEncoded = "0";
                bool mapEncoded = (uint.Parse(lxEncoded) != 0);

                Memory.Device device;
                // When checked, the configuration already loaded in the form is used. Its device
                // type must equal the detected one.
                if (chkDevCustWriteUseCurrConfig.Checked)
                {
                    device = GetDeviceByType(type);
                    if (device.getDeviceType() != type)
                    {
                        DelegateAddMessageDevCust(ResourceConstans.DeviceNotCompatible.Replace("{0}", type.ToString())
                            .Replace("{1}", device.getDeviceType().ToString()));
                        return false;
                    }
                }
                else
                {
                    // Otherwise an empty device object of the detected type is built and filled by
                    // reading the device. RPX and FPX construct it with RFID enabled. RPX also
                    // marks fingerprint as disabled, while FPX leaves that flag unchanged.
                    switch (type)
                    {
                        case ENDeviceType.RPX: device = new Memory.AGDevice(_appSettings._AGAllEvents, type, false);
                            _lxConfiguration.hasRFIDDisabled = false;
                            _lxConfiguration.hasFingerprintDisabled = true;
                            break;
                        case ENDeviceType.FPX: device = new Memory.AGDevice(_appSettings._AGAllEvents, type, false);
                            _lxConfiguration.hasRFIDDisabled = false;
                            break;
                        case ENDeviceType.ActiveGuard:
                        case ENDeviceType.ActiveTrack:
                        case ENDeviceType.ActiveTrack2:
                            // The soft-module value, converted by GPRSXMLCmd.ConvertHexToInt,
                            // disables RFID when bit 0x0400 is set. For example, a converted value
                            // of 0x0401 ANDed with 0x0400 gives 0x0400, so RFID is disabled;
                            // 0x0001 gives 0, so it stays enabled.
                            bool isRFIDDisabled = (GPRSXMLCmd.ConvertHexToInt(snapSoftModule) & 0x0400) != 0;
                            device = new Memory.AGDevice(_appSettings._AGAllEvents, type, isRFIDDisabled);
                            _lxConfiguration.hasRFIDDisabled = isRFIDDisabled;
                            break;
                        case ENDeviceType.GD30: device = new Memory.GD30Device(); break;
                        default: device = new Memory.LxDevice(type); break;
                    }

                    // The encode map is keyed by the device serial. It is set before reading so
                    // the bytes read can be decoded afterwards.
                    if (mapEncoded) device.setEncodeDecodeMap(serialNB);

                    DelegateAddMessageDevCust("Odczyt konfiguracji");
                    // SnapCommand_G reads the configuration into device using the checked service
                    // code.
                    if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_G(ref snapAdapter, ref strError, code, ref device, ref _bTerminate,
                        this, new RSSnap.RSSnap_DelegateSetProgress(DelegateChangeProgress), 0, CONST_NAVTAB_EMPTY), strError)) return false;

                    if (mapEncoded) device.decodeMap(serialNB);

                    // The configuration as read is archived with the flag true, before any change
                    // is made to it.
                    makeArchivizationStep(device, serialNB, true, "RS232");
                }

                // device2 is built from device before the new service code and PIN are set below.
                // Types other than ActiveGuard and GD30 go through the LxDevice constructor, so
                // setDeviceType restores the detected type.
                Memory.Device device2 = null;
                switch (type)
                {
                    case ENDeviceType.ActiveGuard: device2 = new Memory.AGDevice(device); break;
                    case ENDeviceType.GD30: device2 = new Memory.GD30Device(device); break;
                    default: device2 = new Memory.LxDevice(device); break;
                }
                device2.setDeviceType(type);
                

                String answer;
                // AT+CPIN? asks the modem for the SIM state. The command gets 2000 ms and expects
                // "OK".
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref snapAdapter, "AT+CPIN?\r\n", 2000, "OK", out answer, ref strError, ref _bTerminate), strError)) return false;
                DelegateAddMessageDevCust("REQ: AT+CPIN?\r\n RESP: " + answer);
                // When the SIM asks for its PIN, the old PIN from txtDevCustWritePIN is entered
                // and the state is queried again. The check after this block then looks at the
                // newest reply.
                if (answer.IndexOf("+CPIN: SIM PIN") >= 0) // meaning that SIM PIN is required
                {
                    if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref snapAdapter, "AT+CPIN=\"" + txtDevCustWritePIN.Text + "\"\r\n", 2000, "OK", out answer, ref strError, ref _bTerminate), strError)) return false;
                    DelegateAddMessageDevCust("REQ: AT+CPIN=\"" + txtDevCustWritePIN.Text + "\"\r\n RESP: " + answer);
                    if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref snapAdapter, "AT+CPIN?\r\n", 2000, "OK", out answer, ref strError, ref _bTerminate), strError)) return false;
                    DelegateAddMessageDevCust("REQ: AT+CPIN?\r\n RESP: " + answer);
                }
                // Whether or not a PIN was entered, the SIM must report READY before its PIN can
                // be changed.
                if (answer.IndexOf("+CPIN: READY") < 0)
                {
                    DelegateAddMessageDevCust("PIN nieprawidłowy lub karta zablokowana! " + answer);
                    return false;
                }

                // AT+CPWD with facility "SC" changes the SIM PIN from txtDevCustWritePIN to
                // txtDevCustCurrNewPIN. The device map gets the same new PIN further below.
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref snapAdapter, "AT+CPWD=\"SC\",\"" + txtDevCustWritePIN.Text +
                     "\",\"" + txtDevCustCurrNewPIN.Text + "\"\r\n", 2000, "OK", out answer, ref strError, ref _bTerminate), strError)) return false;
                DelegateAddMessageDevCust("REQ: AT+CPWD=\"SC\",\"" + txtDevCustWritePIN.Text + "\",\"" + txtDevCustCurrNewPIN.Text + "\"\r\n RESP: " + answer);
                if (answer.IndexOf("ERROR") >= 0)
                {
                    DelegateAddMessageDevCust("PIN nieprawidłowy lub karta zablokowana!");
                    return false;
                }

                // A blank phone field skips the SIM phonebook step entirely.
                if (txtDevCustCurrPhone.Text.Trim().Length > 0)
                {
                    DelegateAddMessageDevCust("Zapis numeru telefonu na karcie SIM");
                    
                    // AT+CPBS="ON" selects the own-number phonebook, so the following AT+CPBW
                    // writes entry 1 there.
                    if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref snapAdapter, "AT+CPBS=\"ON\"\r\n", 2000, "OK", out answer, ref strError, ref _bTerminate), strError)) return false;
                    DelegateAddMessageDevCust("REQ: AT+CPBS=\"ON\"\r\n RESP: " + answer);

                    // komenda czysta i bez zadnych before/after komend dla slotu 1 na numer aktualny
                    for (short i = 0; i < 5; i++) // po kilka razy sprobuj na wszelki wypadek
                    {
                        if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref snapAdapter, "AT+CPBW=1,\"" 
                            + txtDevCustCurrPhone.Text.Trim() + "\"\r\n", 2000, "OK", out answer, ref strError, ref _bTerminate), strError)) return false;
                        DelegateAddMessageDevCust("REQ: AT+CPBS?\r\n RESP: " + answer);
                        if (answer.IndexOf("ERROR") < 0) break;
                        SleepWithGUIRefreshing(2000);
                    }
                }

                // The new service code and PIN go into the device map. The map is then encoded
                // with the device serial and built for sending.
                device.SetParam(new Memory.SERVICE_CODE(txtDevCustCurrNewCode.Text));
                device.SetParam(new Memory.PIN_CODE(txtDevCustCurrNewPIN.Text));

                String serial = serialNB;
                device.setEncodeDecodeMap(serial);
                byte[] map = device.GetMap(false);

                // The second archive entry uses the flag false.
                makeArchivizationStep(device2, serialNB, false, "RS232");

                DelegateAddMessageDevCust(ResourceConstans.StepSendingDataToDevice);
                // Sending the map is the last device step. Only after it succeeds does the method
                // return true.
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendMap(ref snapAdapter, ref strError, map, 0, ref _bTerminate,
                    this, new RSSnap.RSSnap_DelegateSetProgress(DelegateChangeProgress), 0, CONST_NAVTAB_EMPTY, false), strError)) return false;

                // The port is closed here on success, so the finally block finds it closed and
                // does not log the close a second time.
                serialPort.Close();
                DelegateAddMessageDevCust(ResourceConstans.StepCloseConnection);

                return true;
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged rather than rethrown, so the caller sees only the false
                // returned below.
                DelegateAddMessageDevCust(ex.Message);
                DelegateAddMessageDevCust(ResourceConstans.StepReadWasCanceled);
            }
            finally
            {
                // Early returns and exceptions leave the port open, and it is closed here.
                if (serialPort.IsOpen)
                {
                    DelegateAddMessageDevCust(ResourceConstans.StepCloseConnection);
                    serialPort.Close();
                }
            }

            // Reached only after an exception, because every other path returns earlier.
            return false;
        }

        private void btnDevCustSOLTAZORefresh_Click(object sender, EventArgs e)
        {
            DevCustRefreshSOLTAZO();
        }

        /// <summary>
        /// Decides whether a SNAP step should end the current operation, logging why. It returns
        /// true for any status other than OK or TERMINATE, with the error text logged, and also
        /// when the shared _bTerminate flag is set. A TERMINATE status with the flag still clear
        /// returns false.
        /// </summary>
        public bool IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.ReceivedError recErrMsg, string strError)
        {
            if ((recErrMsg != RSSnap.ReceivedError.OK) &&
              (recErrMsg != RSSnap.ReceivedError.TERMINATE))
            {
                DelegateAddMessageDevCust(strError);
                DelegateAddMessageDevCust(ResourceConstans.OPERATION_CANCELED);
                return true;
            }

            // added for telling operation terminated
            if (_bTerminate)
            {
                DelegateAddMessageDevCust(ResourceConstans.OPERATION_CANCELED);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Toggles the caller-ID modem. An open modem is closed and the controls are restored.
        /// Otherwise a GSM modem is opened on the connection chosen in the combo box.
        /// </summary>
        private void btnDevCustModemStart_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            try
            {
                // Closing re-enables the modem combo only when modem mode is selected. The phone
                // radio button is always re-enabled.
                if (_modemDevCust != null)
                {
                    _modemDevCust.closeImmediately();
                    _modemDevCust = null;
                    btnDevCustModemStart.ImageIndex = 0;
                    cmbDevCustReadModem.Enabled = rbtDevCustReadModem.Checked;
                    rbtDevCustReadPhone.Enabled = true;
                }
                else
                {
                    // ustal RS232 z tej zawartej w kombo
                    String strurl = (String)cmbDevCustReadModem.SelectedItem;
                    // The connection name starts two characters after the first ']'. For example,
                    // "[COM3] Modem A" has ']' at index 5, so the name is read from index 7 as
                    // "Modem A".
                    String strurl1 = strurl.Substring(strurl.IndexOf(']') + 2);
                    RS232? rs232 = null;
                    for (Int32 i = 0; i < _appSettings.Connection.MODEM.Count; i++)
                        if (strurl1.Equals(((RS232)_appSettings.Connection.MODEM[i]).ConnectionName))
                        {
                            rs232 = (RS232)_appSettings.Connection.MODEM[i];
                            break;
                        }

                    // If no configured modem has that name, nothing is opened. The finally block
                    // still restores the cursor.
                    if (!rs232.HasValue) return;

                    try
                    {
                        _modemDevCust = new GSMModem(rs232.Value);

                        DelegateAddMessageDevCust(ResourceConstans.StepModemInit);
                        // resync must succeed, or the modem is closed and the field is left null,
                        // so the next click tries to open it again.
                        bool success = _modemDevCust.resync();
                        if (!success)
                        {
                            DelegateAddMessageDevCust(ResourceConstans.StepModemInitFailed);
                            _modemDevCust.close();
                            _modemDevCust = null;
                            return;
                        }

                        DelegateAddMessageDevCust(ResourceConstans.StepModemConnectionSuccess);
                        
                        // The data handler is attached only after a successful resync. The combo
                        // and phone radio button stay locked while the modem is running.
                        _modemDevCust.setEventHandlerForDataReceived(serialPortDevCustModem_DataReceived);
                        btnDevCustModemStart.ImageIndex = 1;
                        cmbDevCustReadModem.Enabled = false;
                        rbtDevCustReadPhone.Enabled = false;
                    }
                    catch (System.Exception ex)
                    {
                        DelegateAddMessageDevCust(ex.Message);
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, so results reach the form through
        /// setDevCustPhoneNumberDelegate. Text is gathered across events until a caller-ID or ring
        /// line can be handled. CLIP is checked before RING, so a buffer holding both is treated as
        /// a caller-ID report.
        /// </summary>
        private void serialPortDevCustModem_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort port = (SerialPort)sender;
            String indata = port.ReadExisting();
            _modemDevCustInputBuffer += indata;

            if (_modemDevCustInputBuffer.Contains("CLIP"))
            {
                _DevCustRingCount = 0;
                indata = _modemDevCustInputBuffer;

                // The number lies between the first two quotes after "CLIP". For example, +CLIP:
                // "123456789",129 gives pos1 at the first quote and pos2 at the next, so num is
                // "123456789".
                int pos1 = _modemDevCustInputBuffer.IndexOf('\"', _modemDevCustInputBuffer.IndexOf("CLIP"));
                if (pos1 >= 0)
                {
                    int pos2 = _modemDevCustInputBuffer.IndexOf('\"', pos1 + 1);
                    if (pos2 >= 0)
                    {
                        String num = _modemDevCustInputBuffer.Substring(pos1 + 1, pos2 - pos1 - 1);
                        setDevCustPhoneNumberDelegate(num);
                        indata = "";
                        // ATH hangs up once the number is known.
                        port.Write("ATH\r\n");
                    }
                }
            }
            else if (_modemDevCustInputBuffer.Contains("RING"))
            {
                // The post-increment means three RING chunks only add to the counter, and the
                // fourth without a CLIP reports an empty number and hangs up. A CLIP resets the
                // count.
                if (_DevCustRingCount++ > 2)
                {
                    _DevCustRingCount = 0;
                    setDevCustPhoneNumberDelegate("");
                    port.Write("ATH\r\n");
                }
                indata = "";
            }

            // After a handled CLIP or RING the buffer is cleared. An unfinished CLIP keeps the
            // whole buffer. Otherwise it is replaced by the latest chunk.
            _modemDevCustInputBuffer = indata;
        }

        private delegate void setDevCustPhoneNumberDelegateType(String num);

        /// <summary>
        /// Marshals the number onto the form's thread. It skips a disposed form and ignores
        /// ObjectDisposedException raised when the form closes during the call.
        /// </summary>
        private void setDevCustPhoneNumberDelegate(String num)
        {
            try
            {
                if (!IsDisposed)
                {
                    Invoke(new setDevCustPhoneNumberDelegateType(setDevCustPhoneNumber), new Object[] { num });
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// A number is accepted only within 20 seconds after _dateTimeDevCustATDCommand. The
        /// elapsed time is taken from DateTime.UtcNow, so that field must hold a UTC time.
        /// </summary>
        private void setDevCustPhoneNumber(String num)
        {
            // porzadny przypadek bez atd wzkazuje na to ze inny modem dzwoni na nasz
            long num100nano = (DateTime.UtcNow.Ticks - _dateTimeDevCustATDCommand.Ticks);
            long ellapsedMs = (num100nano / TimeSpan.TicksPerMillisecond);
            // For example, a call 5000 ms after the stored time fills the phone field. A call
            // after 25000 ms, or before the stored time, which gives a negative value, is only
            // logged as unexpected.
            if ((ellapsedMs > 0) && (ellapsedMs < 20000))
            {
                txtDevCustCurrPhone.Text = num;
                // An empty number means caller ID was withheld. The field is still cleared, but
                // the read is not marked OK and no sticker is printed.
                if (num.Length == 0) DelegateAddMessageDevCust("Numer zastrzeżony!");
                else DevCustReadStatusOK();
            }
            else
            {
                DelegateAddMessageDevCust("Niespodziewane przychodzące połączenie z numeru: " + num + " ticks " + ellapsedMs);
            }
        }

        private void rbtDevCustReadModem_CheckedChanged(object sender, EventArgs e)
        {
            // The combo can be changed only in modem mode with no modem open. The start button
            // also stays enabled while a modem runs, so it can be stopped, but only when the combo
            // has any items.
            cmbDevCustReadModem.Enabled = !rbtDevCustReadPhone.Checked && (_modemDevCust == null);
            btnDevCustModemStart.Enabled = (!rbtDevCustReadPhone.Checked || (_modemDevCust != null)) && (cmbDevCustReadModem.Items.Count > 0);
        }

        private void txtDevCustCurrPhone_TextChanged(object sender, EventArgs e)
        {
            // More than three trimmed characters count as a usable number. This colours the field
            // and enables printing.
            if (txtDevCustCurrPhone.Text.Trim().Length > 3)
            {
                txtDevCustCurrPhone.BackColor = Color.LawnGreen;
                btnDevCustPrint.Enabled = true;
            }
            else
            {
                txtDevCustCurrPhone.BackColor = Color.Orange;
                btnDevCustPrint.Enabled = false;
            }
        }

        /// <summary>
        /// Identifies the device on the serial port and lists it in the grid without writing
        /// anything. The serial it stores in txtDevCustCurrSN is the one a later write compares
        /// against. Unlike the write, no service code is checked first.
        /// </summary>
        private void btnDevCustManyRead_Click(object sender, EventArgs e)
        {
            _bTerminate = false;

            // Sprawdzenie czy wybrany port COM wystepuje
            String PortName = Functions.getPortNameUsingConnectionName(_appSettings, (String)cmbDevCustReadRS232.SelectedItem);
            if (!Functions.IsComPort(PortName))
            {
                Functions.ShowWarningMessage(ResourceConstans.COMPortMissing + " " + PortName, ResourceConstans.Read);
                return;
            }

            Cursor = Cursors.WaitCursor;
            btnDevCustManyRead.Enabled = false;
            btnDevCustManyRemove.Enabled = false;
            btnDevCustManyRemoveAll.Enabled = false;
            Application.DoEvents();

            try
            {
                if (serialPort.IsOpen) serialPort.Close();

                DelegateAddMessageDevCust(ResourceConstans.RS_CONNECT_TO_PORT);
                serialPort.PortName = PortName;
                serialPort.ReadTimeout = 5000;
                serialPort.Open();

                /* Initialize the SNAP Adapter */
                SNAPInputOutputAdapter snapAdapter = new SNAPInputOutputAdapter(serialPort, false);

                // The timeout drops to 2400 ms before the first command, so every command here
                // uses the shorter timeout.
                serialPort.ReadTimeout = 2400;
                
                String strError = "";
                String prodType = "";
                String prodVersion = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapAdapter, ref prodType, ref strError, ref _bTerminate), strError)) return;
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref snapAdapter, ref prodVersion, ref strError, ref _bTerminate), strError)) return;

                String snapSoftModule = "0";
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref snapAdapter, ref snapSoftModule, ref strError, ref _bTerminate);

                String flashSize = "0";
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref snapAdapter, ref flashSize, ref strError, ref _bTerminate);

                ENDeviceType type = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(prodType, prodVersion, snapSoftModule, flashSize);
                if (type == ENDeviceType.NONE)
                {
                    DelegateAddMessageDevCust(ResourceConstans.DeviceUnknown);
                    DelegateAddMessageDevCust(ResourceConstans.StepReadWasCanceled);
                    return;
                }

                Application.DoEvents();

                String firmwareVersion64 = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FVERSION, ref snapAdapter, ref firmwareVersion64, ref strError, ref _bTerminate), strError)) return;

                Application.DoEvents();

                String serialNB = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SERIAL, ref snapAdapter, ref serialNB, ref strError, ref _bTerminate), strError)) return;
                txtDevCustCurrSN.Text = serialNB;

                // Reading the same serial again selects its existing row instead of adding a
                // duplicate.
                addDevCustDevicesUniqueSN(type.ToString(), serialNB, parseVersionNumber(firmwareVersion64));

                DelegateAddMessageDevCust("Odczyt, TYP: " + type.ToString() + " SN: " + serialNB + " ver. " + parseVersionNumber(firmwareVersion64));
                serialPort.Close();
                DelegateAddMessageDevCust(ResourceConstans.StepCloseConnection);
            }
            catch (System.Exception ex)
            {
                DelegateAddMessageDevCust(ex.Message);
                DelegateAddMessageDevCust(ResourceConstans.StepReadWasCanceled);
            }
            finally
            {
                Cursor = Cursors.Default;
                btnDevCustManyRead.Enabled = true;
                btnDevCustManyRemove.Enabled = true;
                btnDevCustManyRemoveAll.Enabled = true;

                // Closes a port left open by an early return or exception. On success it was
                // already closed above.
                if (serialPort.IsOpen)
                {
                    DelegateAddMessageDevCust(ResourceConstans.StepCloseConnection);
                    serialPort.Close();
                }
            }
        }

        /// <summary>
        /// Column 1 holds the serial and is matched by its formatted value. A new row stores type,
        /// serial, firmware, the local read time and false.
        /// </summary>
        private void addDevCustDevicesUniqueSN(String type, String serial, String firmware)
        {
            foreach (DataGridViewRow r in dgvDevCustDevices.Rows)
                if (serial.Equals(r.Cells[1].FormattedValue))
                {
                    r.Selected = true;
                    dgvDevCustDevices.FirstDisplayedScrollingRowIndex = r.Index;
                    return;
                }

            dgvDevCustDevices.Rows.Add(new Object[] { type, serial, firmware, DateTime.Now, false });
        }

        private void btnDevCustManyRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dgvDevCustDevices.SelectedRows) dgvDevCustDevices.Rows.Remove(r);
        }

        private void btnDevCustManyRemoveAll_Click(object sender, EventArgs e)
        {
            dgvDevCustDevices.Rows.Clear();
        }

        /// <summary>
        /// Four random bytes as an unsigned value modulo 9999 give 0 to 9998, padded to four
        /// digits. For example, 12345678 % 9999 = 6912 gives "6912", and 42 gives "0042". The
        /// service code and PIN always receive the same value.
        /// </summary>
        private void btnDevCustRandom_Click(object sender, EventArgs e)
        {
            byte[] randomBytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
            }
            int randomValue = (int)(BitConverter.ToUInt32(randomBytes, 0) % 9999);
            txtDevCustCurrNewCode.Text = txtDevCustCurrNewPIN.Text = randomValue.ToString().PadLeft(4, '0');
        }

        private void DevCustReadStatusOK()
        {
            picDevCustOKMarkRead.Visible = true;
            picDevCustQuestionMarkRead.Visible = false;

            // The length check uses the untrimmed text. A sticker is printed only when the printer
            // checkbox is ticked.
            if ((txtDevCustCurrPhone.Text.Length > 3) && chkDevCustPrinter.Checked)
            {
                String s = txtDevCustCurrPhone.Text.Trim();

                // Only the last nine characters are kept, then a space is inserted after every
                // three. For example, "123456789" becomes "123 456789" at i=3 and "123 456 789" at
                // i=7, and the loop stops at i=11.
                if (s.Length > 9) s = s.Substring(s.Length - 9, 9);

                for (int i = 3; i < s.Length; s = s.Substring(0, i) + " " + s.Substring(i), i += 4) ;

                PrintingDevCustPhoneSticker print = new PrintingDevCustPhoneSticker();
                print.PrinterSettings = getDevCustPrinterSettings();
                // The sticker text is the prefix, then the CID name, then a new line with "GSM"
                // and the grouped number.
                print.TextToPrint = (txtDevCustReadPrinterPrefix.Text + txtDevCustCurrCIDName.Text + "\nGSM " + s);
                print.DocumentName = "Karta numeru telefonu " + s;
                print.Print();
            }
        }

        /// <summary>
        /// Resetting the read state hides both write marks, so only the read question mark is
        /// shown.
        /// </summary>
        private void DevCustReadStatusUnk()
        {
            picDevCustOKMarkWrite.Visible = false;
            picDevCustQuestionMarkWrite.Visible = false;
            picDevCustOKMarkRead.Visible = false;
            picDevCustQuestionMarkRead.Visible = true;
        }

        private void DevCustWriteStatusOK()
        {
            picDevCustOKMarkWrite.Visible = true;
            picDevCustQuestionMarkWrite.Visible = false;
        }

        /// <summary>
        /// The mirror of DevCustReadStatusUnk: both read marks are hidden and the write question
        /// mark is shown.
        /// </summary>
        private void DevCustWriteStatusUnk()
        {
            picDevCustOKMarkRead.Visible = false;
            picDevCustQuestionMarkRead.Visible = false;
            picDevCustOKMarkWrite.Visible = false;
            picDevCustQuestionMarkWrite.Visible = true;
        }

        private void chkDevCustWriteUseCurrConfig_CheckedChanged(object sender, EventArgs e)
        {
            btnDevCustWriteUseCurrConfigOpen.Enabled = chkDevCustWriteUseCurrConfig.Checked;
        }

        /// <summary>
        /// Sets the device clock to the time chosen in the dialog over a short serial session.
        /// Results are shown in message boxes instead of the tab's message log.
        /// </summary>
        private void mConnectionSetTime_Click(object sender, EventArgs e)
        {
            frmSetTime dlg = new frmSetTime();
            dlg.InitForm(ref _appSettings.Connection, this);

            if (DialogResult.OK == dlg.ShowDialog())
            {
                String PortName;
                DateTime dt;
                dlg.output(out PortName, out dt);

                // Sprawdzenie czy wybrany port COM wystepuje
                String COMPortName = Functions.getPortNameUsingConnectionName(_appSettings, PortName);
                if (!Functions.IsComPort(COMPortName))
                {
                    Functions.ShowWarningMessage(ResourceConstans.COMPortMissing + " " + COMPortName, ResourceConstans.Read);
                    return;
                }

                try
                {
                    _bTerminate = false;
                    if (serialPort.IsOpen) serialPort.Close();

                    serialPort.PortName = COMPortName;
                    serialPort.ReadTimeout = 5000;
                    serialPort.Open();

                    /* Initialize the SNAP Adapter */
                    SNAPInputOutputAdapter snapAdapter = new SNAPInputOutputAdapter(serialPort, false);

                    String strError = "";
                    if (RSSnap.SnapCommand_SetTime(ref snapAdapter, dt, ref _bTerminate, ref strError) == RSSnap.ReceivedError.OK)
                        MessageBox.Show(ResourceConstans.SetTimeOK, ResourceConstans.SetTime, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show(ResourceConstans.SetTimeError, ResourceConstans.SetTime, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ResourceConstans.SetTimeError + ": " + ex.Message, ResourceConstans.SetTime, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The port is closed whether setting the time succeeded, failed or threw.
                    if (serialPort.IsOpen) serialPort.Close();
                }
            }
        }

        private void mConnectionEventHistory_Click(object sender, EventArgs e)
        {
            frmEventHistory dlg = new frmEventHistory(_ResourceManager, GetCultureInfo());
            // The dialog receives the shared serial port by reference, along with the device type
            // of the current configuration.
            dlg.InitForm(ref _appSettings, ref serialPort, _lxConfiguration.DeviceType);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Sets inputs 1 to 8 and input T to NC in one click.
        /// </summary>
        private void btnIO_NC_LX10_Click(object sender, EventArgs e)
        {
            rdoIOInput1NC.Checked = true;
            rdoIOInput2NC.Checked = true;
            rdoIOInput3NC.Checked = true;
            rdoIOInput4NC.Checked = true;
            rdoIOInput5NC.Checked = true;
            rdoIOInput6NC.Checked = true;
            rdoIOInput7NC.Checked = true;
            rdoIOInput8NC.Checked = true;
            rdoIOInputTNC.Checked = true;
        }
    }
}
