/*
 * Uploads firmware to a device over a direct serial link or through a GSM modem, and handles the
 * form's phone-list, SMS-text, security-key, numeric-limit and tab-navigation events. Both
 * firmware paths open a port, wrap it in a SNAPInputOutputAdapter, and issue RSSnap commands one
 * after another, stopping at the first step that IsRSFirmwareTerminatedOrRaiseError or
 * IsRSOperationReadWriteTerminatedOrRaiseError reports as terminated or failed. The shared
 * _bTerminate flag is passed by ref into every RSSnap call and decides whether exceptions are
 * reported and whether StopFirmware runs at the end. Progress and results reach the user only
 * through DelegateAddFirmwareMessage. The SMS handlers write each edited text back into
 * _lxConfiguration.smsNotifications and then trim it against the remaining length budget.
 */
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using Functions = Configurator.Functions;
using ProgramatorLX.Common;
using ProgramatorLX.Connection.MODEM;
using Memory;
using ProgramatorLX.Monitor;
using ProgramatorLX.Tabs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZedGraph;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        /// <summary>
        /// Picks one of two upload sequences after opening the port. If the device's reference
        /// string matches a non-empty signature, the image goes through SendMap, then SwapFirmware,
        /// then ResetDevice, and the method waits for the device to answer. Otherwise it may query
        /// and reset the device, then stream the image with SendFirmware. Every early return still
        /// passes through the finally block, which closes the port and restores the baud rate.
        /// </summary>
        private void FirmwareUpdateRS232(RS232 rs, byte[] bytesFile, ENDeviceType typeFirmware, string signature)
        {
            try
            {
                // The port is closed first because SerialPort throws when PortName is changed on
                // an open port.
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                DelegateAddFirmwareMessage(ResourceConstans.StepWaitForConnection);
                serialPort.PortName = rs.PortName;
                serialPort.Handshake = Handshake.None;
                string str = "";
                SNAPInputOutputAdapter snapIOAdapter = new SNAPInputOutputAdapter(serialPort, false);
                string sRefString = "";
                string deviceTypeFromDevice = "";
                int num;
                if (rs.MINIPROG)
                {
                    // A MINIPROG link waits 2000 ms per read. A plain link waits 1000 ms.
                    serialPort.ReadTimeout = 2000;
                    num = 0;
                    // Makes up to three open attempts. The loop stops as soon as serialPort
                    // reports open, which includes a port taken over from the monitor.
                    for (; num < 3 && !serialPort.IsOpen; num++)
                    {
                        try
                        {
                            serialPort.Open();
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // The port is busy. If the monitor holds an open port with the same
                            // name, that SerialPort object is adopted, the monitor is told to
                            // StartStop(true), and the code pauses 5000 ms. Any other access
                            // denial is rethrown to the outer catch, which reports it.
                            if (currentDeviceMonitor.getPortGroupBox().serialPort.IsOpen && (currentDeviceMonitor.getPortGroupBox().serialPort.PortName == serialPort.PortName))
                            {
                                DelegateAddFirmwareMessage(ResourceConstans.RS_BT_TAKEOVER);
                                serialPort = currentDeviceMonitor.getPortGroupBox().serialPort;
                                currentDeviceMonitor.StartStop(true);
                                Thread.Sleep(0x1388);
                                continue;
                            }
                            throw;
                        }
                        catch (Exception)
                        {
                            // Any other open failure only logs a message, and the loop tries
                            // again.
                            DelegateAddFirmwareMessage(ResourceConstans.RS_BT_SWITCH);
                        }
                    }
                    // The adapter is rebuilt because serialPort may now be the port taken from the
                    // monitor.
                    snapIOAdapter = new SNAPInputOutputAdapter(serialPort, false);
                    // After the programming-mode request, the device is polled up to 10 times,
                    // 1000 ms apart, for its reference string and product ID. A non-empty product
                    // ID sets num to 10, and the following increment makes 11, which ends the
                    // loop.
                    RSSnap.Send_SetProgrammingModeRequest(ref snapIOAdapter, ref str);
                    num = 0;
                    DelegateAddFirmwareMessage(ResourceConstans.RS_BT_SWITCH);
                    while (num < 10)
                    {
                        RSSnap.SnapCommand_DeviceInfoFromBuffer(DeviceInfo.SCMD_ID_REF_STRING, ref snapIOAdapter, ref sRefString, ref str, 0x7d0, ref this._bTerminate);
                        RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapIOAdapter, ref deviceTypeFromDevice, ref str, ref this._bTerminate);
                        if (deviceTypeFromDevice != "")
                        {
                            num = 10;
                        }
                        num++;
                        // The flag is cleared after every poll, so the next poll and the later
                        // steps start with it false.
                        this._bTerminate = false;
                        Thread.Sleep(0x3e8);
                    }
                }
                else
                {
                    // The plain link gets a single open attempt. A failure goes straight to the
                    // outer catch.
                    serialPort.ReadTimeout = 0x3e8;
                    serialPort.Open();
                }
                // Raising RTS and DTR is best effort. Ports that reject it continue without them.
                try
                {
                    serialPort.RtsEnable = true;
                    serialPort.DtrEnable = true;
                }
                catch (Exception)
                {
                }
                // A fresh adapter is bound to the final open port before the reference string is
                // read again, with a 2000 ms wait.
                snapIOAdapter = new SNAPInputOutputAdapter(serialPort, false);
                bool flag = false;
                RSSnap.SnapCommand_DeviceInfoFromBuffer(DeviceInfo.SCMD_ID_REF_STRING, ref snapIOAdapter, ref sRefString, ref str, 0x7d0, ref this._bTerminate);
                // The signature is compared case-sensitively against the lower-cased device
                // string, so only a lower-case signature can match. An empty signature always
                // takes the SendFirmware branch.
                flag = (signature.Length > 0) && signature.Equals(sRefString.ToLower());
                if (flag)
                {
                    DelegateAddFirmwareMessage(ResourceConstans.FirmwareMsgLoadingNewSoft);
                    // Each step is guarded the same way: a true result from
                    // IsRSFirmwareTerminatedOrRaiseError returns at once, leaving cleanup to
                    // finally.
                    if (this.IsRSFirmwareTerminatedOrRaiseError(RSSnap.SnapCommand_SendMap(ref snapIOAdapter, ref str, bytesFile, 0, ref this._bTerminate, this, new RSSnap.RSSnap_DelegateSetProgress(this.DelegatSetFirmwareProgress), 0, CONST_NAVTAB_EMPTY, true), str))
                    {
                        return;
                    }
                    DelegateAddFirmwareMessage(ResourceConstans.StepModemFirmwareSwap);
                    if (this.IsRSFirmwareTerminatedOrRaiseError(RSSnap.SnapCommand_SwapFirmware(ref snapIOAdapter, ref str, ref this._bTerminate), str))
                    {
                        return;
                    }
                    DelegateAddFirmwareMessage(ResourceConstans.ResetDevice);
                    if (this.IsRSFirmwareTerminatedOrRaiseError(RSSnap.SnapCommand_ResetDevice(ref snapIOAdapter, ref str, ref this._bTerminate), str))
                    {
                        return;
                    }
                    DelegateAddFirmwareMessage(ResourceConstans.WaitingDevice);
                    RSSnap.ReceivedError eReceivedError = RSSnap.ReceivedError.NONE;
                    // After reset the device gets up to 30 tries, 1000 ms apart, to answer. The
                    // loop ends early on an answer (OK or TERMINATE).
                    for (int i = 0; i < 30; i++)
                    {
                        Thread.Sleep(0x3e8);
                        eReceivedError = RSSnap.SnapCommand_RespondAfterRestart(ref snapIOAdapter, ref str, ref this._bTerminate);
                        if ((eReceivedError == RSSnap.ReceivedError.OK) || (eReceivedError == RSSnap.ReceivedError.TERMINATE))
                        {
                            break;
                        }
                    }
                    // Both a TERMINATE answer and 30 unanswered tries end here with
                    // FirmwareNotVerified, and FirmwareSuccess is never posted.
                    if (eReceivedError != RSSnap.ReceivedError.OK)
                    {
                        DelegateAddFirmwareMessage(ResourceConstans.FirmwareNotVerified);
                        return;
                    }
                    DelegateAddFirmwareMessage(ResourceConstans.FirmwareSuccess);
                }
                else
                {
                    // Reads one byte without flushing, waiting up to 3000 ms. If the byte is 0x43,
                    // the device queries and the reset are skipped and the image is sent at once.
                    // Any other value runs them first.
                    int cByte = RSSnap.getResponseWOFlush(ref snapIOAdapter, 0xbb8);
                    if (cByte != 0x43)
                    {
                        // Product ID and version are required: an error aborts. Module count and
                        // flash size default to "0", and their errors are ignored.
                        if (this.IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapIOAdapter, ref deviceTypeFromDevice, ref str, ref this._bTerminate), str))
                        {
                            return;
                        }
                        string sProdVer = "";
                        if (this.IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref snapIOAdapter, ref sProdVer, ref str, ref this._bTerminate), str))
                        {
                            return;
                        }
                        string sModuleNumber = "0";
                        RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref snapIOAdapter, ref sModuleNumber, ref str, ref this._bTerminate);
                        string strFlashSize = "0";
                        RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref snapIOAdapter, ref strFlashSize, ref str, ref this._bTerminate);
                        Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(deviceTypeFromDevice, sProdVer, sModuleNumber, strFlashSize);
                        DelegateAddFirmwareMessage(ResourceConstans.ResetDevice);
                        if (this.IsRSFirmwareTerminatedOrRaiseError(RSSnap.SnapCommand_ResetDevice(ref snapIOAdapter, ref str, ref this._bTerminate), str))
                        {
                            return;
                        }
                    }
                    DelegateAddFirmwareMessage(ResourceConstans.FirmwareMsgLoadingNewSoft);
                    // The last argument is true only when the firmware type is LX2NB or LX1NB.
                    if (this.IsRSFirmwareTerminatedOrRaiseError(RSSnap.SnapCommand_SendFirmware(this, ref snapIOAdapter, ref str, bytesFile, ref this._bTerminate, (typeFirmware == ENDeviceType.LX2NB) || (typeFirmware == ENDeviceType.LX1NB)), str))
                    {
                        return;
                    }
                    serialPort.Close();
                    DelegateAddFirmwareMessage(ResourceConstans.StepCloseConnection);
                    DelegateAddFirmwareMessage(ResourceConstans.TCPSERVER_FIRMWARE_FINISH, Functions.StatusType.SUCCESS);
                }
                RSSnap.Send_SetDiagnosticModeRequest(ref snapIOAdapter, ref str);
            }
            catch (Exception exception)
            {
                // Exceptions are reported only when the run was not terminated, so an abort ends
                // silently.
                if (!this._bTerminate)
                {
                    DelegateAddFirmwareMessage(exception.Message, Functions.StatusType.FAIL);
                }
            }
            finally
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                // The baud rate is always reset to 115200, whatever the outcome.
                serialPort.BaudRate = 0x1c200;
                // After a termination StopFirmware is not called from here.
                if (!this._bTerminate)
                {
                    this.StopFirmware();
                }
            }
        }

        /// <summary>
        /// Modem variant of the upload. It connects through GSMModem, identifies the device, and
        /// refuses firmware that isFirmwareCompatible rejects. It then runs SendMap, SwapFirmware
        /// and ResetDevice, without waiting for the restart. flag stays true on every failure or
        /// early return, so finally calls StopFirmware. Only a completed reset clears it, and then
        /// the controls are restored directly instead.
        /// </summary>
        private void FirmwareUpdateMODEM(RS232 rs, byte[] bytesFile, ENDeviceType typeFirmware)
        {
            bool flag = true;
            try
            {
                DelegateAddFirmwareMessage(ResourceConstans.StepWaitForConnection);
                _modem = new GSMModem(rs);
                // A failed connection returns here. finally still sees the new _modem, posts the
                // disconnect message and closes it.
                if (!this.TryToConnectMODEMForFirmare(_modem))
                {
                    return;
                }
                string sErrorText = "";
                SNAPInputOutputAdapter snapIOAdapter = new SNAPInputOutputAdapter(_modem.m_serialPort, true);
                string deviceTypeFromDevice = "";
                // Product ID and version must be read; modules and flash size fall back to "0" on
                // error.
                if (this.IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapIOAdapter, ref deviceTypeFromDevice, ref sErrorText, ref this._bTerminate), sErrorText))
                {
                    return;
                }
                string sProdVer = "";
                if (this.IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref snapIOAdapter, ref sProdVer, ref sErrorText, ref this._bTerminate), sErrorText))
                {
                    return;
                }
                string sModuleNumber = "0";
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref snapIOAdapter, ref sModuleNumber, ref sErrorText, ref this._bTerminate);
                string strFlashSizeFromDevice = "0";
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref snapIOAdapter, ref strFlashSizeFromDevice, ref sErrorText, ref this._bTerminate);
                ENDeviceType type = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(deviceTypeFromDevice, sProdVer, sModuleNumber, strFlashSizeFromDevice);
                if (!Memory.LxDevice.isFirmwareCompatible(type, typeFirmware))
                {
                    // The {0} and {1} placeholders are replaced with the detected device type and
                    // the firmware type, then the write is reported as cancelled.
                    DelegateAddFirmwareMessage(ResourceConstans.DeviceNotCompatibleFirmware.Replace("{0}", type.ToString()).Replace("{1}", typeFirmware.ToString()), Functions.StatusType.FAIL);
                    DelegateAddFirmwareMessage(ResourceConstans.StepWriteWasCanceled, Functions.StatusType.FAIL);
                    return;
                }
                DelegateAddFirmwareMessage(ResourceConstans.FirmwareMsgLoadingNewSoft);
                if (this.IsRSFirmwareTerminatedOrRaiseError(RSSnap.SnapCommand_SendMap(ref snapIOAdapter, ref sErrorText, bytesFile, 0, ref this._bTerminate, this, new RSSnap.RSSnap_DelegateSetProgress(this.DelegatSetFirmwareProgress), 0, CONST_NAVTAB_EMPTY, true), sErrorText))
                {
                    return;
                }
                DelegateAddFirmwareMessage(ResourceConstans.StepModemFirmwareSwap);
                if (this.IsRSFirmwareTerminatedOrRaiseError(RSSnap.SnapCommand_SwapFirmware(ref snapIOAdapter, ref sErrorText, ref this._bTerminate), sErrorText))
                {
                    return;
                }
                DelegateAddFirmwareMessage(ResourceConstans.ResetDevice);
                if (this.IsRSFirmwareTerminatedOrRaiseError(RSSnap.SnapCommand_ResetDevice(ref snapIOAdapter, ref sErrorText, ref this._bTerminate), sErrorText))
                {
                    return;
                }
                // On success the modem is closed and nulled here, so finally skips the disconnect
                // message and the second close.
                flag = false;
                _modem.close();
                _modem = null;
                DelegateAddFirmwareMessage(ResourceConstans.StepCloseConnection);
                DelegateAddFirmwareMessage(ResourceConstans.TCPSERVER_FIRMWARE_FINISH, Functions.StatusType.SUCCESS);
            }
            catch (Exception exception)
            {
                if (!this._bTerminate)
                {
                    DelegateAddFirmwareMessage(exception.Message, Functions.StatusType.FAIL);
                }
            }
            finally
            {
                if (_modem != null)
                {
                    DelegateAddFirmwareMessage(ResourceConstans.StepModemDisc);
                    _modem.close();
                }
                _modem = null;
                if (flag)
                {
                    this.StopFirmware();
                }
                else
                {
                    // Success path: the Start caption is restored, the loading flag is cleared,
                    // the port and file pickers are re-enabled and the form is unblocked, without
                    // calling StopFirmware.
                    btnFirmStart.Text = ResourceConstans.Start;
                    _bIsFirmwareLoading = false;
                    cboFirmChoosePort.Enabled = true;
                    btnFirmOpenFile.Enabled = true;
                    BlockForm(false);
                }
            }
        }

        private void txtFirmwareProgress_TextChanged(object sender, EventArgs e)
        {
            // Moves the caret to the end after every change, so the log box keeps scrolling to the
            // newest line.
            txtFirmwareProgress.SelectionStart = txtFirmwareProgress.Text.Length;
            txtFirmwareProgress.ScrollToCaret();
        }
        
        /// <summary>
        /// Shows how many characters remain in the SMS notification budget. The count is tinted
        /// salmon at zero or below and silver otherwise. In extended mode two labels are updated,
        /// and the RS232 forward message box is limited to 128 characters while 32 or more remain,
        /// otherwise to the remaining count. For example, 50 left gives a limit of 128 and 20 left
        /// gives 20.
        /// </summary>
        private void checkSMSNotifyCharsLeft()
        {
            int num;
            if (_appSettings._isSMSExtOn)
            {
                num = _lxConfiguration.smsNotifications.getLenLeft();
                lblSMSNotificationsCharsLeftRS232Ext.Text = lblSMSNotificationsCharsLeftExt.Text = num.ToString();
                if (num <= 0)
                {
                    lblSMSNotificationsCharsLeftRS232Ext.BackColor = lblSMSNotificationsCharsLeftExt.BackColor = Color.Salmon;
                }
                else
                {
                    lblSMSNotificationsCharsLeftRS232Ext.BackColor = lblSMSNotificationsCharsLeftExt.BackColor = Color.Silver;
                }
                if (num >= 0x20)
                {
                    txtSMSForwardRS232ExtMsg.MaxLength = 0x80;
                    return;
                }
                txtSMSForwardRS232ExtMsg.MaxLength = num;
                return;
            }
            num = _lxConfiguration.smsNotifications.getLenLeft();
            lblSMSNotificationsCharsLeft.Text = num.ToString();
            if (num <= 0)
            {
                lblSMSNotificationsCharsLeft.BackColor = Color.Salmon;
                return;
            }
            lblSMSNotificationsCharsLeft.BackColor = Color.Silver;
        }
        
        private void btnRestPhoneAdd_Click_1(object sender, EventArgs e)
        {
            // The allow list holds at most 5 numbers and has no name column, so only numbers are
            // checked for duplicates.
            this.AddNewPhoneToArray(txtRestPhoneAllow.Text, "", _lxConfiguration.PhoneNumberAllow, colPhoneAllow, null, 5, btnRestPhoneAllowAdd, btnRestRemoveChoosen, btnRestRemoveAll, dgvPhoneAllow);
        }
        
        /// <summary>
        /// Returns false for an empty trimmed number. It also returns false for an empty trimmed
        /// name, but only when a name column exists. A duplicate number, or a duplicate name when a
        /// name column exists, shows a warning and returns false. When the list is already at
        /// iMaxSize nothing is added, yet the table is refreshed and true is returned.
        /// </summary>
        private bool AddNewPhoneToArray(string strPhoneNumber, string strName, List<Memory.PhoneNumberNamePair> arrayList, DataGridViewTextBoxColumn colPhone, DataGridViewTextBoxColumn colName, int iMaxSize, Button btnRestPhoneAdd, Button btnRestRemoveChoosen, Button btnRestRemoveAll, DataGridView dgvPhoneAllow)
        {
            strPhoneNumber = strPhoneNumber.Trim();
            if (strPhoneNumber.Length == 0)
            {
                return false;
            }
            if ((strName != null) && (colName != null))
            {
                strName = strName.Trim();
                if (strName.Length == 0)
                {
                    return false;
                }
            }
            // Without a name column the name is stored untrimmed, exactly as passed.
            if (arrayList.Count < iMaxSize)
            {
                bool flag = false;
                foreach (Memory.PhoneNumberNamePair pair in arrayList)
                {
                    if (pair.Number.Equals(strPhoneNumber))
                    {
                        Functions.ShowWarningMessage(ResourceConstans.PhoneNumberAlreadyExists, ResourceConstans.NumberAdding);
                        flag = true;
                        return false;
                    }
                    if ((colName != null) && pair.Name.Equals(strName))
                    {
                        Functions.ShowWarningMessage(ResourceConstans.NameAlreadyExists, ResourceConstans.NumberAdding);
                        flag = true;
                        return false;
                    }
                }
                if (!flag)
                {
                    arrayList.Add(new Memory.PhoneNumberNamePair(strPhoneNumber, strName));
                }
            }
            this.RefreshPhoneTable(iMaxSize, arrayList, colPhone, colName, btnRestPhoneAdd, btnRestRemoveChoosen, btnRestRemoveAll, dgvPhoneAllow);
            return true;
        }

        /// <summary>
        /// Each entry is a two-element string array holding source and destination. The source may
        /// be empty, but an empty destination does nothing. An exact duplicate pair is silently
        /// skipped. The grid is rebuilt from _lxConfiguration.PhoneNumberSMSForward, so the new
        /// pair shows only when arrayList is that same list.
        /// </summary>
        private void AddNewSMSForwardPhoneToArray(string strPhoneNumberSrc, string strPhoneNumberDst, ref ArrayList arrayList, ref DataGridViewTextBoxColumn colPhoneSrc, ref DataGridViewTextBoxColumn colPhoneDst, int iMaxSize, ref Button btnPhoneAdd, ref Button btnRemoveChoosen, ref Button btnRemoveAll, ref DataGridView dgvPhone)
        {
            strPhoneNumberSrc = strPhoneNumberSrc.Trim();
            strPhoneNumberDst = strPhoneNumberDst.Trim();
            if (strPhoneNumberDst.Length != 0)
            {
                if (arrayList.Count < iMaxSize)
                {
                    string[] item = new string[2];
                    item[0] = strPhoneNumberSrc;
                    item[1] = strPhoneNumberDst;
                    bool flag = false;
                    foreach (string[] strArray2 in arrayList)
                    {
                        if ((item[0] == strArray2[0]) && (item[1] == strArray2[1]))
                        {
                            flag = true;
                        }
                    }
                    if (!flag)
                    {
                        arrayList.Add(item);
                    }
                }
                this.RefreshPhoneTableSMSForward(_lxConfiguration.PhoneNumberSMSForward, ref colPhoneSrc, ref colPhoneDst, ref btnPhoneAdd, ref btnRemoveChoosen, ref btnRemoveAll, ref dgvPhone);
            }
        }

        /// <summary>
        /// Rebuilds the grid row by row from the list. Redraw is suspended through LockWindowUpdate
        /// on the form handle, and the finally block releases it with a zero handle even if filling
        /// fails. When row headers are visible they are numbered from 1. Add stays enabled below
        /// iMaxSize, and both remove buttons stay enabled while any entry exists.
        /// </summary>
        private void RefreshPhoneTable(int iMaxSize, List<Memory.PhoneNumberNamePair> ary, DataGridViewTextBoxColumn columnPhone, DataGridViewTextBoxColumn columnName, Button btnAdd, Button btnRemove, Button btnRemoveAll, DataGridView dataGridView)
        {
            Memory.Common.LockWindowUpdate(base.Handle);
            try
            {
                dataGridView.Rows.Clear();
                foreach (Memory.PhoneNumberNamePair phoneNumber in ary)
                {
                    DataGridViewRow dataGridViewRow = new DataGridViewRow();
                    dataGridViewRow.CreateCells(dataGridView);
                    dataGridViewRow.Cells[columnPhone.Index].Value = phoneNumber.Number as object;
                    if (columnName != null)
                    {
                        dataGridViewRow.Cells[columnName.Index].Value = phoneNumber.Name as object;
                    }
                    dataGridView.Rows.Add(dataGridViewRow);
                    if (dataGridView.RowHeadersVisible)
                    {
                        dataGridViewRow.HeaderCell.Value = (dataGridViewRow.Index + 1).ToString();
                    }
                }
            }
            finally
            {
                Memory.Common.LockWindowUpdate((IntPtr)0);
            }
            btnAdd.Enabled = ary.Count < iMaxSize;
            btnRemove.Enabled = btnRemoveAll.Enabled = ary.Count > 0;
        }

        /// <summary>
        /// Binds a new DataTable on every call instead of adding rows. The grid columns find their
        /// data through DataPropertyName "Src" and "Dst". The add limit here is a fixed 5.
        /// </summary>
        private void RefreshPhoneTableSMSForward(ArrayList ary, ref DataGridViewTextBoxColumn columnSrc, ref DataGridViewTextBoxColumn columnDst, ref Button btnAdd, ref Button btnRemove, ref Button btnRemoveAll, ref DataGridView dataGridView)
        {
            DataRow row = null;
            DataTable table = new DataTable("Phone");
            table.Columns.Add("Src", typeof(string));
            table.Columns.Add("Dst", typeof(string));
            for (int i = 0; i < ary.Count; i++)
            {
                row = table.NewRow();
                row[0] = ((string[])ary[i])[0];
                row[1] = ((string[])ary[i])[1];
                table.Rows.Add(row);
            }
            btnAdd.Enabled = ary.Count < 5;
            btnRemove.Enabled = btnRemoveAll.Enabled = ary.Count > 0;
            columnSrc.DataPropertyName = "Src";
            columnDst.DataPropertyName = "Dst";
            dataGridView.DataSource = table;
            dataGridView.Refresh();
        }

        private void TextHex_TextChanged(object sender, EventArgs e)
        {
            // Shared handler for the hex boxes. Each box is formatted with the limit value 63, and
            // only the GPRS and SMS security-key boxes also update their characters-left labels.
            TextBox textHex = (TextBox)sender;
            Functions.TextFormatHex(ref textHex, 0x3f);
            if (textHex == txtSecureKeyGPRS)
            {
                checkCharsLeft(ref lblGPRSCharsLeft, ref txtSecureKeyGPRS);
            }
            else if (textHex == txtSecureKeySMS)
            {
                checkCharsLeft(ref lblSMSCharsLeft, ref txtSecureKeySMS);
            }
        }

        private string getNumberWithLeadingZeros(int i)
        {
            // Pads single digits to two places: 7 gives "07", and 12 stays "12".
            if (i < 10)
            {
                return ("0" + i);
            }
            return i.ToString();
        }
        
        private void SelectText_Enter(object sender, EventArgs e)
        {
            Functions.SelectText_Enter(sender, e);
        }
        
        private void nudAccSMSTimeMode_EnabledChanged(object sender, EventArgs e)
        {
            // Raising Minimum above the current Value makes NumericUpDown lift the Value, so
            // enabling forces at least 70. Disabling lowers the floor to 0.
            if (nudAccSMSTimeMode.Enabled)
            {
                nudAccSMSTimeMode.Minimum = 70M;
            }
            else
            {
                nudAccSMSTimeMode.Minimum = 0M;
            }
        }

        private void nudAccSMSCountMode_EnabledChanged(object sender, EventArgs e)
        {
            if (nudAccSMSCountMode.Enabled)
            {
                // Enabling forces a count of at least 1; disabling allows 0.
                nudAccSMSCountMode.Minimum = 1M;
            }
            else
            {
                nudAccSMSCountMode.Minimum = 0M;
            }
        }

        private void NUDOuput_EnabledChanged(object sender, EventArgs e)
        {
            NumericUpDown down = (NumericUpDown)sender;
            if (down.Enabled)
            {
                // This decimal has value 1 and scale 1, so it is 0.1. Shared by every output
                // control wired to this handler.
                down.Minimum = new decimal(1, 0, 0, false, 1);
            }
            else
            {
                down.Minimum = 0M;
            }
        }
        
        private void frmProgLX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.M))
            {
                // Ctrl+M moves focus to the first navigator button.
                btnTab01.Focus();
            }
        }
        
        /// <summary>
        /// Marks the SMS table as changed and, unless a check is in progress, saves the current
        /// node's messages before anything is altered. With message copying on, toggling Z1 sets Z2
        /// to Z5 to the same state. The handler then finds the first TextBox inside a GroupBox of
        /// Panel2 whose Tag equals the checkbox's Tag, enables it to match, clears it when
        /// unchecked, refreshes once and returns. With no match it still refreshes.
        /// </summary>
        private void PhoneTextZestaw_CheckedChanged(object sender, EventArgs e)
        {
            _bIsSMSTableChanged = true;
            if (!_isSMSNotificationsChecking)
            {
                this.SaveSMSDatasetPhoneMsg(_SMS_LastNode);
            }
            CheckBox checkBox = (CheckBox)sender;
            if (!_isSMSNotificationsChecking && (chkSMSEventsCopyMessages.Checked && (checkBox == chkSMSPhoneZ1)))
            {
                chkSMSPhoneZ2.Checked = chkSMSPhoneZ3.Checked = chkSMSPhoneZ4.Checked = chkSMSPhoneZ5.Checked = chkSMSPhoneZ1.Checked;
            }
            string tag = checkBox.Tag.ToString();
            for (int i = 0; i < splitContainerSMS.Panel2.Controls.Count; i++)
            {
                Control control = splitContainerSMS.Panel2.Controls[i];
                if (control is GroupBox)
                {
                    for (int j = 0; j < control.Controls.Count; j++)
                    {
                        Control childControl = control.Controls[j];
                        if ((childControl is TextBox) && ((childControl.Tag != null) && childControl.Tag.ToString().Equals(tag)))
                        {
                            childControl.Enabled = checkBox.Checked;
                            if (!checkBox.Checked)
                            {
                                childControl.Text = "";
                            }
                            this.RefreshSMSTableNew();
                            return;
                        }
                    }
                }
            }
            this.RefreshSMSTableNew();
        }
        
        private void SMSMessageText_Changed(object sender, EventArgs e)
        {
            TextBox smsZestaw = (TextBox)sender;
            Functions.TextFormatASCI(ref smsZestaw, 160);
            _bIsSMSTableChanged = true;
            // With copying on and Z1 not empty, Z1's text is pushed into each checked box from Z2
            // to Z5.
            if ((!_isSMSNotificationsChecking && (txtSMSPhoneZ1.Text != "")) && chkSMSEventsCopyMessages.Checked)
            {
                if (chkSMSPhoneZ2.Checked)
                {
                    txtSMSPhoneZ2.Text = txtSMSPhoneZ1.Text;
                }
                if (chkSMSPhoneZ3.Checked)
                {
                    txtSMSPhoneZ3.Text = txtSMSPhoneZ1.Text;
                }
                if (chkSMSPhoneZ4.Checked)
                {
                    txtSMSPhoneZ4.Text = txtSMSPhoneZ1.Text;
                }
                if (chkSMSPhoneZ5.Checked)
                {
                    txtSMSPhoneZ5.Text = txtSMSPhoneZ1.Text;
                }
            }
            int num = int.Parse(smsZestaw.Tag.ToString());
            // The node's Tag picks the set. A value of 0 or more gives ZESTAW_0 for the first node
            // and ZESTAW_1 otherwise. A negative value gives TEST_ACTIVE. The stored slot is Tag /
            // 2 with integer division: 5 gives 2, and -1 gives 0.
            int index = (int)_SMS_LastNode.Tag;
            SMS_NOTIFY_EXTRA_INFO zestaw;
            if (index >= 0)
            {
                zestaw = (_SMS_LastNode.Index == 0) ? SMS_NOTIFY_EXTRA_INFO.ZESTAW_0 : SMS_NOTIFY_EXTRA_INFO.ZESTAW_1;
            }
            else
            {
                zestaw = SMS_NOTIFY_EXTRA_INFO.TEST_ACTIVE;
            }
            if (smsZestaw == txtSMSPhoneZ1)
            {
                _lxConfiguration.smsNotifications.changeNotificationForNumber(zestaw, chkSMSPhoneZ1.Text, index / 2, chkSMSPhoneZ1.Checked, txtSMSPhoneZ1.Text);
            }
            if (smsZestaw == txtSMSPhoneZ2)
            {
                _lxConfiguration.smsNotifications.changeNotificationForNumber(zestaw, chkSMSPhoneZ2.Text, index / 2, chkSMSPhoneZ2.Checked, txtSMSPhoneZ2.Text);
            }
            if (smsZestaw == txtSMSPhoneZ3)
            {
                _lxConfiguration.smsNotifications.changeNotificationForNumber(zestaw, chkSMSPhoneZ3.Text, index / 2, chkSMSPhoneZ3.Checked, txtSMSPhoneZ3.Text);
            }
            if (smsZestaw == txtSMSPhoneZ4)
            {
                _lxConfiguration.smsNotifications.changeNotificationForNumber(zestaw, chkSMSPhoneZ4.Text, index / 2, chkSMSPhoneZ4.Checked, txtSMSPhoneZ4.Text);
            }
            if (smsZestaw == txtSMSPhoneZ5)
            {
                _lxConfiguration.smsNotifications.changeNotificationForNumber(zestaw, chkSMSPhoneZ5.Text, index / 2, chkSMSPhoneZ5.Checked, txtSMSPhoneZ5.Text);
            }
            // A negative remaining length means the total is over budget. The edited box is cut by
            // the overflow and stored again. For example, 40 characters with -6 left is cut to 34.
            int lenLeft = _lxConfiguration.smsNotifications.getLenLeft();
            if (lenLeft < 0)
            {
                Functions.TextFormatASCI(ref smsZestaw, smsZestaw.Text.Length + lenLeft);
                if (smsZestaw == txtSMSPhoneZ1)
                {
                    _lxConfiguration.smsNotifications.changeNotificationForNumber(zestaw, chkSMSPhoneZ1.Text, index / 2, chkSMSPhoneZ1.Checked, txtSMSPhoneZ1.Text);
                }
                if (smsZestaw == txtSMSPhoneZ2)
                {
                    _lxConfiguration.smsNotifications.changeNotificationForNumber(zestaw, chkSMSPhoneZ2.Text, index / 2, chkSMSPhoneZ2.Checked, txtSMSPhoneZ2.Text);
                }
                if (smsZestaw == txtSMSPhoneZ3)
                {
                    _lxConfiguration.smsNotifications.changeNotificationForNumber(zestaw, chkSMSPhoneZ3.Text, index / 2, chkSMSPhoneZ3.Checked, txtSMSPhoneZ3.Text);
                }
                if (smsZestaw == txtSMSPhoneZ4)
                {
                    _lxConfiguration.smsNotifications.changeNotificationForNumber(zestaw, chkSMSPhoneZ4.Text, index / 2, chkSMSPhoneZ4.Checked, txtSMSPhoneZ4.Text);
                }
                if (smsZestaw == txtSMSPhoneZ5)
                {
                    _lxConfiguration.smsNotifications.changeNotificationForNumber(zestaw, chkSMSPhoneZ5.Text, index / 2, chkSMSPhoneZ5.Checked, txtSMSPhoneZ5.Text);
                }
            }
            this.checkSMSNotifyCharsLeft();
        }
        
        private void SMSMessageText_Enter(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            // When copying is on and the box still shows Z1's text, all of it is selected so
            // typing replaces the copy.
            if (chkSMSEventsCopyMessages.Checked && box.Text.Equals(txtSMSPhoneZ1.Text))
            {
                box.SelectionStart = 0;
                box.SelectionLength = box.Text.Length;
            }
        }

        private void tabControlSMS_Leave(object sender, EventArgs e)
        {
            // Leaving the SMS tab control saves the current node's messages.
            this.SaveSMSDatasetPhoneMsg(_SMS_LastNode);
        }
        
        private void chkGPRSKeyDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Checking "default key" disables and empties the custom key, and the counter is
            // recalculated.
            txtSecureKeyGPRS.Enabled = !chkGPRSKeyDefault.Checked;
            if (!txtSecureKeyGPRS.Enabled)
            {
                txtSecureKeyGPRS.Text = "";
            }
            checkCharsLeft(ref lblGPRSCharsLeft, ref txtSecureKeyGPRS);
        }

        private void chkSMSKeyDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the SMS key: the default option disables and empties the custom key.
            txtSecureKeySMS.Enabled = !chkSMSKeyDefault.Checked;
            if (!txtSecureKeySMS.Enabled)
            {
                txtSecureKeySMS.Text = "";
            }
            checkCharsLeft(ref lblSMSCharsLeft, ref txtSecureKeySMS);
        }
        
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guard flag: a SelectedIndexChanged raised while this handler runs is ignored. The
            // navigator button whose Tag parses to the selected index is clicked.
            if (!this._intabControl_SelectedIndexChanged)
            {
                this._intabControl_SelectedIndexChanged = true;
                for (int i = 0; i < _aryNavigatorButtons.Length; i++)
                {
                    if (int.Parse(((Control)_aryNavigatorButtons[i]).Tag.ToString()) == tabControl.SelectedIndex)
                    {
                        this.PanelButtons_Click(_aryNavigatorButtons[i], e);
                    }
                }
                if (tabControl.SelectedTab == tabMonitoring)
                {
                    // The monitoring buttons are placed 5 px either side of a column's right edge.
                    // For example, with grid Left 10, column Right 300 and a 60 px button, the
                    // reverse button goes to 245 and clear goes to 315. The skip-initial-state
                    // pair is placed around the column's middle instead.
                    int buttonGap = 5;
                    Rectangle columnDisplayRectangle = dgvMonitoring.GetColumnDisplayRectangle(colMonitoringGPRSOn.Index, true);
                    btnMonitTCPUDPReverse.Left = (dgvMonitoring.Left + columnDisplayRectangle.Right) - btnMonitTCPUDPReverse.Width - buttonGap;
                    btnMonitTCPUDPClear.Left = (dgvMonitoring.Left + columnDisplayRectangle.Right) + buttonGap;
                    Rectangle smsColumnRect = dgvMonitoring.GetColumnDisplayRectangle(colMonitoringSMSOn.Index, true);
                    btnMonitSMSReverse.Left = (dgvMonitoring.Left + smsColumnRect.Right) - btnMonitSMSReverse.Width - buttonGap;
                    btnMonitSMSClear.Left = (dgvMonitoring.Left + smsColumnRect.Right) + buttonGap;
                    Rectangle skipInitialStateColumnRect = dgvMonitoring.GetColumnDisplayRectangle(colMonitoringSkipInitialState.Index, true);
                    btnMonitSkipISReverse.Left = ((dgvMonitoring.Left + skipInitialStateColumnRect.Right) - (skipInitialStateColumnRect.Width / 2)) - btnMonitSkipISReverse.Width - buttonGap;
                    btnMonitSkipISClear.Left = ((dgvMonitoring.Left + skipInitialStateColumnRect.Right) - (skipInitialStateColumnRect.Width / 2)) + buttonGap;
                }
                this._intabControl_SelectedIndexChanged = false;
            }
        }

        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The tab being left must pass validation, or the switch is cancelled (not checked
            // while PrepareTabPages rebuilds the pages).
            if (!_inPrepareTabPages && (this._lastTab != null) && !this._lastTab.ValidateConfig())
            {
                e.Cancel = true;
            }
            else
            {
                // Records the current page's first control as the tab to validate on the next
                // switch. It becomes null when that control is not an IConfigurationTab.
                if ((tabControl.SelectedTab != null) && (tabControl.SelectedTab.Controls.Count > 0))
                {
                    this._lastTab = tabControl.SelectedTab.Controls[0] as Configurator.Tabs.IConfigurationTab;
                }
                // Ctrl+Shift implies Ctrl, so flag2 alone means backward. Moving forward onto
                // tabPageEmpty01 wraps to index 0. Moving backward onto tabPageLast jumps to the
                // page just before tabPageEmpty01. Any other target at or past tabPageEmpty01 also
                // wraps to 0. Selection is redirected, not cancelled.
                bool flag = (Control.ModifierKeys & Keys.Control) == Keys.Control;
                bool flag2 = flag && (((Control.ModifierKeys & Keys.Shift) == Keys.Shift));
                if (flag || flag2)
                {
                    int num = flag2 ? -1 : 1;
                    TabPage tabPage = e.TabPage;
                    if ((num > 0) && (tabPage == tabPageEmpty01))
                    {
                        tabControl.SelectedIndex = 0;
                    }
                    else if ((num < 0) && (tabPage == tabPageLast))
                    {
                        tabControl.SelectedIndex = tabControl.TabPages.IndexOf(tabPageEmpty01) - 1;
                    }
                    else
                    {
                        int index = tabControl.TabPages.IndexOf(tabPage);
                        if (index >= tabControl.TabPages.IndexOf(tabPageEmpty01))
                        {
                            tabControl.SelectedIndex = 0;
                        }
                    }
                }
            }
        }
        
        private void nudAccTestSMS_ValueChanged(object sender, EventArgs e)
        {
            // A test SMS count of zero unticks the matching checkbox.
            if (nudAccTestSMS.Value == 0M)
            {
                chkAccTestSMS.Checked = false;
            }
        }
    }
}
