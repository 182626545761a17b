/*
 * A user control that shows and edits the list of wireless input devices assigned to the panel's
 * input lines. The device list in wiLessDevices is the single source for the on-screen rows, and
 * it is usually the same list object as mainFrame.WiLessInputs. Every change rebuilds the rows
 * through SetInputsList, either directly or through RefreshSerials. Devices come from the device's
 * detector string, from manual entry, or from a listening dialog. Deletion opens a serial SNAP
 * session in a fixed order: check the PIN, read the product id and version to learn the device
 * type, send the removals, re-read the device's list, then switch back to diagnostic mode and
 * close the port. inputIdOffset converts between a device's zero-based LineNum and the input
 * number that is displayed.
 */
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Devices.Wireless;
using IWiLessDeviceInfo = Configurator.Devices.Wireless.IWirelessDeviceInfo;
using Functions = Configurator.Functions;
#region References

using System;
using System.Windows.Forms;
using ProgramatorLX.Localization;
using ProgramatorLX.Common;
using ProgramatorLX.Devices.Wireless;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using ProgramatorLX.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses;
using ProgramatorLX.forms;
using Memory;


#endregion

namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    #region WiLessInputControl

    public class WiLessInputControl : UserControl
    {
        /// <summary>
        /// The list that SetInputsList renders. It is replaced wholesale after a device read or a
        /// listen, and is then assigned to mainFrame.WiLessInputs, so later in-place edits are seen
        /// by both.
        /// </summary>
        public List<IWiLessDeviceInfo> wiLessDevices { get; private set; }
        /// <summary>
        /// Candidate input numbers, set by SetAvailableLines; GetAvailableLines filters out the
        /// ones already used by a device.
        /// </summary>
        public List<int> availableLines = new List<int>();
        private System.Globalization.CultureInfo currentCul;
        private readonly frmProgLX mainFrame;
        private readonly System.ComponentModel.ComponentResourceManager resManager;
        private readonly OldCpxWiLessDevicesSerializer serializer;
        private SNAPInputOutputAdapter snapIO;
        /// <summary>
        /// Added to a device's LineNum to get the displayed input id. GetDeviceData sets it to 8
        /// for CPX200NW and 1 otherwise, so with offset 8, LineNum 3 is shown as input 11.
        /// </summary>
        public int inputIdOffset = 1;
        /// <summary>
        /// Row controls built by SetInputsList; selection is read from these rows, not from the
        /// panel.
        /// </summary>
        List<WiLessInputEntryBase> entries = new List<WiLessInputEntryBase>();

        /// <summary>
        /// Custom line names indexed by input id minus one; an empty string means the row keeps its
        /// default name.
        /// </summary>
        private List<string> wilessLinesNames;
        public WiLessInputControl(frmProgLX main, int idOffset)
        {
            this.InitializeComponent();
            // Sixteen empty slots, so the index check in SetInputsList can succeed and
            // UpdateLineNames accepts only a list of the same length.
            wilessLinesNames = new List<string>();
            for (int i = 0; i < 16; i++)
                wilessLinesNames.Add("");
            wiLessDevices = new List<IWiLessDeviceInfo>();
            serializer = new OldCpxWiLessDevicesSerializer();
            this.resManager = new System.ComponentModel.ComponentResourceManager(this.GetType());
            this.currentCul = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // Must be set before SetInputsList below, which reads mainFrame's configured device
            // type.
            mainFrame = main;
            inputIdOffset = idOffset;
            SetInputsList();
        }
        /// <summary>
        /// Rebuilds the rows, sorted by line number. A sortable string key is built for each
        /// device, the keys are sorted, each key is reduced back to a device index, and then one
        /// row control is created per index.
        /// </summary>
        public void SetInputsList()
        {
            this.panelEntries.Controls.Clear();
            entries.Clear();
            if (wiLessDevices != null)
            {
                if (wiLessDevices.Count > 0)
                {
                    List<string> orderedDevices = new List<string>();
                    try
                    {
                        // Devices with a line get a two-digit padded line plus their one-based
                        // index, for example LineNum 3 at position 2 gives "03 2". Devices without
                        // a line get "9" followed by their serial, which places them after padded
                        // lines that start with a lower digit.
                        for (int i = wiLessDevices.Count; i > 0; i--)
                        {
                            IWiLessDeviceInfo device = wiLessDevices[i - 1];
                            if (device is ISupportOldRsSnapWithSnAndLine)
                            {
                                var line = (device as ISupportOldRsSnapWithSnAndLine);
                                if (line != null && line.LineNum < 10)
                                    orderedDevices.Add("0" + line.LineNum.ToString() + " " + i.ToString());
                                else if (line != null)
                                    orderedDevices.Add(line.LineNum.ToString() + " " + i.ToString());
                            }
                            else if (device != null)
                                orderedDevices.Add("9" + device.Sn + " " + i.ToString());
                        }
                        orderedDevices.Sort();
                        // Replaces each sorted key with its trailing one-based index, so
                        // orderedDevices becomes a list of device positions in display order.
                        for (int i = 0; i < orderedDevices.Count; i++)
                        {
                            string[] splited = orderedDevices[i].Split(' ');
                            if (splited.Length > 1)
                            {
                                orderedDevices[i] = splited[1];
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is reported, and row creation still runs on whatever
                        // orderedDevices holds.
                        Functions.ShowError(ex, frmProgLX.ResourceConstans.Read);
                    }
                    // Runs from the last sorted key to the first. Top-docked controls added later
                    // stack above earlier ones, so the first key ends up as the top row, and
                    // entries ends up in reverse display order.
                    for (int i = wiLessDevices.Count; i > 0; i--)
                    {
                        // Converts the one-based index back to zero-based and clamps it at 0.
                        int j = Convert.ToInt32(orderedDevices[i - 1]) - 1;
                        j = j > 0 ? j : 0;
                        IWiLessDeviceInfo device = wiLessDevices[j];
                        WiLessInputEntryBase entry;
                        if (device is ISupportOldRsSnapWithSnAndLine)
                        {
                            ISupportOldRsSnapWithSnAndLine line = (device as ISupportOldRsSnapWithSnAndLine);
                            // The row id is the displayed input number, for example LineNum 2 with
                            // offset 1 gives input 3, whose name is stored at index 2.
                            entry = new WiLessInputEntry((int)line.LineNum + inputIdOffset);
                            // Applies a custom name only when the index is inside the names list
                            // and the stored name is non-empty.
                            if (wilessLinesNames.Count > (int)line.LineNum + inputIdOffset - 1 && ((int)line.LineNum + inputIdOffset - 1) >= 0
                                && wilessLinesNames[(int)line.LineNum + inputIdOffset - 1] != "")
                                (entry as WiLessInputEntry).WilessLineName((int)line.LineNum + inputIdOffset, wilessLinesNames[(int)line.LineNum + inputIdOffset - 1]);
                            entry.SetDeviceSerial((IWiLessDeviceInfo)line);
                        }
                        else
                        {
                            // Devices without a line number get a generic row that shows only
                            // their serial.
                            entry = new WiLessInputEntryUnknown();
                            entry.SetDeviceSerial(device);
                        }
                        entry.Dock = DockStyle.Top;
                        entries.Add(entry);
                        panelEntries.Controls.Add(entry);
                    }
                }
            }
            // Both delete buttons are enabled only when at least one row exists.
            this.buttonDelete.Enabled = this.panelEntries.Controls.Count > 0;
            this.buttonDeleteAll.Enabled = this.panelEntries.Controls.Count > 0;
            SetupVisibilityForDevice(mainFrame._lxConfiguration.DeviceType);
        }
        /// <summary>
        /// Manual Add and Configure are offered only for CPX200NWB and CPX220NWB; for those types
        /// Add also takes focus.
        /// </summary>
        void SetupVisibilityForDevice(ENDeviceType deviceType)
        {
            if (deviceType == ENDeviceType.CPX200NWB || deviceType == ENDeviceType.CPX220NWB)
            {
                this.buttonConfigure.Visible = true;
                this.buttonAdd.Visible = true;
                this.buttonAdd.Focus();
            }
            else
            {
                this.buttonConfigure.Visible = false;
                this.buttonAdd.Visible = false;
            }
        }
        /// <summary>
        /// Reapplies resources to this control and its direct children, then asks each row to
        /// relocalize itself, because the rows sit inside panelEntries and are not direct children.
        /// </summary>
        public void SetLocale(System.Globalization.CultureInfo cul)
        {
            this.currentCul = cul;

            this.SuspendLayout();
            this.resManager.ApplyResources(this, "$this", cul);
            foreach (Control ctl in this.Controls)
                this.resManager.ApplyResources(ctl, ctl.Name, cul);
            for (int i = entries.Count - 1; i >= 0; i--)
                entries[i].SetLocale(cul);
            this.ResumeLayout();
        }
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DeleteItems();
        }
        /// <summary>
        /// Single-item deletion, which needs a selected row.
        /// </summary>
        private bool DeleteItems()
        {
            return DeleteItems(false);
        }
        /// <summary>
        /// Performs the removal on the device, then rebuilds the rows whether or not the removal
        /// succeeded; always returns true.
        /// </summary>
        private bool DeleteItems(bool deleteAll)
        {
            DeleteItemsPreviousWithDevice(deleteAll);
            RefreshSerials();
            return true;
        }
        /// <summary>
        /// For a single delete, at least one row must be selected before any dialog opens. A
        /// connection dialog then decides the route, and only a READ operation over RS or MINIPROG
        /// reaches RS232RemoveDevices. Returns false on cancel, on a missing connection, or on an
        /// exception.
        /// </summary>
        private bool DeleteItemsPreviousWithDevice(bool deleteAll)
        {
            LocalizactionConstans lang = frmProgLX.ResourceConstans;
            Functions.ConnType ct = Functions.ConnType.None;
            if (!deleteAll)
            {
                int selectedEntryId = -1;
                for (int i = 0; i < entries.Count; i++)
                    if (entries[i].IsSelected)
                        selectedEntryId = i;

                if (selectedEntryId == -1)
                {
                    MessageBox.Show(resManager.GetString("removeString"));
                    return false;
                }
            }
            try
            {
                frmReadWrite rwForm = new frmReadWrite();
                rwForm.InitForm(mainFrame._appSettings.Connection, true, false, lang.MSG_TITLE_READ, mainFrame);
                rwForm.ShowDialog();
                if (rwForm.IsCanceled())
                    return false;

                frmReadWrite.READWRITEOPERATION readType = frmReadWrite.READWRITEOPERATION.NONE;
                string strConn = "", strFileName = "", strSerial = "", strDeviceType = "";
                rwForm.ReturnValue(out readType, out strConn, out strFileName, out strSerial, out strDeviceType);
                // A null connection string means the dialog returned no usable connection.
                if (strConn == null)
                {
                    MessageBox.Show(lang.LANG_MSG_NO_CONNECTION, lang.LANG_MSG_NO_CONNECTION_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                strConn.Substring(1, strConn.IndexOf(']') - 1);
                strConn.Substring(strConn.IndexOf(']') + 2);
                RS232 rs;
                GPRS gp;
                // Resolves the connection type and fills whichever of gp or rs matches it.
                ct = Functions.GetConnection(ref mainFrame._appSettings.Connection, strConn, out gp,
                                                        out rs);
                // A numeric serial is normalized through uint, for example "007" becomes "7"; any
                // other text is kept unchanged.
                if (ct == Functions.ConnType.GPRS)
                {
                    uint serial;
                    if (uint.TryParse(strSerial, out serial))
                        gp.SerialNumber = serial.ToString();
                    else gp.SerialNumber = strSerial;
                    gp.DeviceType = strDeviceType;
                }
                else if (ct == Functions.ConnType.Modem)
                {
                    // For modem connections the serial field carries the phone number.
                    rs.PhoneNumber = strSerial;
                }
                // Only READ triggers any work; other operations fall through and the method
                // returns true.
                switch (readType)
                {
                    case frmReadWrite.READWRITEOPERATION.READ:
                        switch (ct)
                        {
                            case Functions.ConnType.RS:
                                RS232RemoveDevices(rs, strFileName, deleteAll);
                                break;
                            case Functions.ConnType.MINIPROG:
                                // The MINIPROG flag switches RS232RemoveDevices to its retrying,
                                // programming-mode path.
                                rs.MINIPROG = true;
                                RS232RemoveDevices(rs, strFileName, deleteAll);
                                break;
                            default:
                                // Connection types other than RS and MINIPROG cannot remove
                                // devices here.
                                MessageBox.Show(resManager.GetString("RSString"));
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Functions.ShowError(ex, frmProgLX.ResourceConstans.Read);
                return false;
            }
            return true;
        }
        private bool DeleteFromList(bool deleteAll)
        {
            if (!deleteAll)
            {
                List<WiLessInputEntryBase> toRemove = entries.FindAll(e => e.IsSelected);
                if (toRemove.Count == 0)
                {
                    MessageBox.Show(resManager.GetString("removeString"));
                    return false;
                }
                foreach (WiLessInputEntryBase selectedEntry in toRemove)
                {
                    wiLessDevices.RemoveAll(wd => wd.Sn == selectedEntry.GetSerialValue());
                }
            }
            else
                wiLessDevices.Clear();
            return true;

        }
        private void RS232RemoveDevices(RS232 rs, string strPIN)
        {
            RS232RemoveDevices(rs, strPIN, false);
        }
        /// <summary>
        /// Removes the selected wireless lines, or all of them, from a device on a serial port,
        /// then reloads the device's list. Every exit after the port is touched goes through
        /// DisconnectRS232 or a message box. strPIN receives the path string returned by the
        /// dialog.
        /// </summary>
        private void RS232RemoveDevices(RS232 rs, string strPIN, bool removeAll)
        {
            // A local copy of the terminate flag, passed by ref to each SNAP call; the MINIPROG
            // loop resets it after every poll.
            bool bTerminate = mainFrame._bTerminate;
            try
            {
                // The port must be closed before PortName is changed, because SerialPort does not
                // allow a new name while it is open.
                if (mainFrame.serialPort.IsOpen)
                {
                    mainFrame.serialPort.Close();
                }
                string jsonPduStr = "";
                // Creates an adapter before the port is reconfigured, so DisconnectRS232 in the
                // catch blocks has one to use if opening fails.
                snapIO = new SNAPInputOutputAdapter(mainFrame.serialPort, false);
                bool bInvalidPINwasSet = false;
                string errMsg = "";

                if (mainFrame.serialPort.IsOpen)
                {
                    mainFrame.serialPort.Close();
                }
                mainFrame.DelegateAddMessage(frmProgLX.ResourceConstans.RS_CONNECT_TO_PORT);
                mainFrame.serialPort.PortName = rs.PortName;

                // MINIPROG path: a 4 s read timeout, up to three open attempts, a programming-mode
                // request, then up to ten one-second polls of PIN and product id. If the id
                // arrives on the third poll, i becomes 10, then 11, and the loop ends.
                if (rs.MINIPROG)
                {
                    mainFrame.serialPort.ReadTimeout = 4000;

                    int i = 0;
                    while (i < 3 && !mainFrame.serialPort.IsOpen)
                    {
                        i++;
                        try { mainFrame.serialPort.Open(); }
                        catch (Exception) { mainFrame.DelegateAddMessage(frmProgLX.ResourceConstans.RS_BT_SWITCH); }
                    }
                    // A fresh adapter is created on the port that was just opened.
                    snapIO = new SNAPInputOutputAdapter(mainFrame.serialPort, false);

                    RSSnap.Send_SetProgrammingModeRequest(ref snapIO, ref errMsg);
                    i = 0;
                    mainFrame.DelegateAddMessage(frmProgLX.ResourceConstans.RS_BT_SWITCH);
                    while (i < 10)
                    {
                        RSSnap.SnapCommand_CheckPIN(ref snapIO, strPIN, ref errMsg, ref bTerminate, out bInvalidPINwasSet);
                        RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapIO, ref jsonPduStr, ref errMsg, ref bTerminate);
                        if (jsonPduStr != "")
                            i = 10;
                        i++;
                        bTerminate = false;
                        Thread.Sleep(1000);
                    }
                }
                else
                {
                    // Direct RS path: a 5 s timeout and a single open. If the port is held
                    // elsewhere, UnauthorizedAccessException reaches the port-in-use handler.
                    mainFrame.serialPort.ReadTimeout = 5000;
                    mainFrame.serialPort.Open();
                    snapIO = new SNAPInputOutputAdapter(mainFrame.serialPort, false);
                }
                // Nothing is changed on the device unless the PIN check returns OK; the later
                // commands use a shorter 2.4 s timeout.
                if (RSSnap.SnapCommand_CheckPIN(ref snapIO, strPIN, ref errMsg, ref bTerminate, out bInvalidPINwasSet) == RSSnap.ReceivedError.OK)
                {
                    mainFrame.serialPort.ReadTimeout = 2400;
                    // Product id and version are required, and failure of either aborts. Soft
                    // modules and flash size are read without checking the result, so they keep
                    // their initial "0" and null if the device does not answer.
                    if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapIO, ref jsonPduStr, ref errMsg, ref bTerminate) != RSSnap.ReceivedError.OK)
                    {
                        DisconnectRS232();
                        System.Windows.Forms.MessageBox.Show("[ERROR]: " + errMsg);
                        return;
                    }
                    string prodVerJson = "";

                    if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref snapIO, ref prodVerJson, ref errMsg, ref bTerminate) != RSSnap.ReceivedError.OK)
                    {
                        DisconnectRS232();
                        System.Windows.Forms.MessageBox.Show("[ERROR]: " + errMsg);
                        return;
                    }
                    string softModulesJson = "0";
                    RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref snapIO, ref softModulesJson, ref errMsg, ref bTerminate);
                    string flashJson = null;
                    RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref snapIO, ref flashJson, ref errMsg, ref bTerminate);
                    GPRSXMLCmd.ConvertHexToInt(softModulesJson);
                    // The device type is derived from all four answers and decides whether removal
                    // is supported.
                    ENDeviceType t = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(jsonPduStr, prodVerJson, softModulesJson, flashJson);
                    switch (t)
                    {

                        default:
                            // Only CPX200NW, CPX200NWB and CPX220NWB support wireless line
                            // removal; any other type ends with an error message.
                            if (t == ENDeviceType.CPX200NW || t == ENDeviceType.CPX200NWB || t == ENDeviceType.CPX220NWB)
                            {

                                for (int i = 0; i < entries.Count; i++)
                                {
                                    if (entries[i].IsSelected || removeAll)
                                    {
                                        if (entries[i] is WiLessInputEntry)
                                            if (RSSnap.SnapCommand_RemoveWiLessInput(
                                                    (byte)(((WiLessInputEntry)entries[i]).lineId - inputIdOffset), ref snapIO, ref errMsg,
                                                    ref bTerminate) != RSSnap.ReceivedError.OK)
                                            {
                                                DisconnectRS232();
                                                System.Windows.Forms.MessageBox.Show("[ERROR]: " + errMsg);
                                                return;
                                            }
                                    }
                                }
                                List<IWiLessDeviceInfo> devices;
                                // Re-reads the device's list so the local list matches what the
                                // device actually holds after the removals.
                                if (RSSnap.SnapCommand_GetWiLessInputsList(out devices, ref snapIO, ref errMsg, ref bTerminate) != RSSnap.ReceivedError.OK)
                                {
                                    DisconnectRS232();
                                    System.Windows.Forms.MessageBox.Show("[ERROR]: " + errMsg);
                                    return;
                                }
                                // The new list replaces the local one and is shared with mainFrame
                                // before the rows are rebuilt.
                                wiLessDevices = devices;
                                mainFrame.WiLessInputs = wiLessDevices;
                                DisconnectRS232();
                                RefreshSerials();
                                return;
                            }
                            else
                            {
                                DisconnectRS232();
                                System.Windows.Forms.MessageBox.Show("[ERROR]: " + errMsg);
                            }
                            return;
                    }
                }
                else
                {
                    DisconnectRS232();
                    System.Windows.Forms.MessageBox.Show("[ERROR]: " + errMsg);
                    return;
                }
            }
            catch (UnauthorizedAccessException)
            {
                DisconnectRS232();
                System.Windows.Forms.MessageBox.Show(frmProgLX.ResourceConstans.RS_PORT_IN_USE);
            }
            catch (Exception ex)
            {
                DisconnectRS232();
                Functions.ShowError(ex, frmProgLX.ResourceConstans.Read);
            }
            return;
        }
        /// <summary>
        /// Replaces the candidate input numbers; GetAvailableLines filters them on each call.
        /// </summary>
        public void SetAvailableLines(int[] inputList)
        {
            availableLines.Clear();
            availableLines.AddRange(inputList);
        }
        /// <summary>
        /// Returns the candidates not taken by any device's LineNum plus the offset. For example,
        /// with candidates 1 to 8, offset 1 and devices on LineNum 0 and 4, it returns 2, 3, 4, 6,
        /// 7 and 8. Devices without a line cannot be matched, so a warning is shown, but only when
        /// there is at least one candidate to check.
        /// </summary>
        private int[] GetAvailableLines()
        {
            List<int> lines = new List<int>();
            bool unknownDeviceFound = false;
            foreach (int i in availableLines)
            {
                bool isAvaialable = true;
                foreach (IWiLessDeviceInfo device in wiLessDevices)
                {
                    var line = device as ISupportOldRsSnapWithSnAndLine;
                    if (line != null && i == ((long)line.LineNum) + inputIdOffset)
                        isAvaialable = false;
                    else if (line == null)
                        unknownDeviceFound = true;
                }
                if (isAvaialable)
                    lines.Add(i);
            }
            if (unknownDeviceFound)
            {
                string msg = "Warning, unknown device(s) detected, free line(s) may be occupied";
                MessageBox.Show(msg);
            }
            return lines.ToArray();
        }
        private void RefreshSerials()
        {
            SetInputsList();
        }
        /// <summary>
        /// Returns the device to diagnostic mode through the last adapter created by
        /// RS232RemoveDevices, then closes the port.
        /// </summary>
        private void DisconnectRS232()
        {
            string errMsg = "";
            RSSnap.Send_SetDiagnosticModeRequest(ref snapIO, ref errMsg);
            mainFrame.serialPort.Close();
        }

        /// <summary>
        /// The offset is set first so the rows built here use it. Stored inputs from mainFrame are
        /// adopted as the same list object. A detector string, when present, replaces the contents,
        /// and because Clear empties that list in place, it also empties mainFrame.WiLessInputs
        /// when the list was adopted above.
        /// </summary>
        public void GetDeviceData(Device device)
        {
            inputIdOffset = device.getDeviceType() == ENDeviceType.CPX200NW ? 8 : 1;
            if (mainFrame.WiLessInputs.Count > 0)
            {
                wiLessDevices = mainFrame.WiLessInputs;
                SetInputsList();
            }
            if (device.hasCpxGPRSDetectorsInfo())
            {
                // The string holds comma-separated "line:hexserial" pairs; for example "3:1A2B"
                // gives LineNum 3 and serial 6699. A malformed pair throws out of this method,
                // since nothing here catches it.
                string[] entries = device.cpxGPRSDetectorsInfo.Split(',');
                wiLessDevices.Clear();
                foreach (string listEntry in entries)
                {
                    string[] entry = listEntry.Split(':');
                    uint serial = uint.Parse(entry[1], System.Globalization.NumberStyles.HexNumber);
                    IWiLessDeviceInfo info = serializer.FromSerialNumber(serial);
                    // True when the serializer recognized the serial as something other than
                    // UnknownDeviceInfo; only then is a line number assigned, through the
                    // line-capable interface.
                    bool isUnknown = !(info is UnknownDeviceInfo);
                    if (isUnknown)
                    {
                        var line = (info as ISupportOldRsSnapWithSnAndLine);
                        line.LineNum = uint.Parse(entry[0]);
                        wiLessDevices.Add((IWiLessDeviceInfo)line);
                    }
                    else wiLessDevices.Add(info);
                }
                mainFrame.WiLessInputs = wiLessDevices;
                SetInputsList();
            }
        }
        /// <summary>
        /// Accepted only when the count matches the current names list, sixteen at construction.
        /// The list is stored by reference and the rows are rebuilt.
        /// </summary>
        public void UpdateLineNames(List<string> linesNames)
        {
            if(linesNames.Count == wilessLinesNames.Count)
            {
                wilessLinesNames = linesNames;
                SetInputsList();
            }
        }

        /// <summary>
        /// Picks a free input and a connection, then runs a listening dialog over RS or MINIPROG.
        /// Devices it returns are appended unless their serial is already listed. A listener with a
        /// null deviceList leaves everything unchanged.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            LocalizactionConstans lang = frmProgLX.ResourceConstans;
            Functions.ConnType ct = Functions.ConnType.None;
            int selectedLine = -1;
            try
            {
                // GetAvailableLines may show its unknown-device warning before the dialog opens.
                frmReadWrite readWriteFrm = new frmReadWrite(GetAvailableLines());
                readWriteFrm.InitForm(mainFrame._appSettings.Connection, true, false, lang.MSG_TITLE_READ, mainFrame);
                readWriteFrm.ShowDialog();
                if (readWriteFrm.IsCanceled())
                {
                    return;
                }
                frmReadWrite.READWRITEOPERATION readType = frmReadWrite.READWRITEOPERATION.NONE;
                string strConn = "", strFilePath = "", strSerial = "", strDeviceType = "";
                readWriteFrm.ReturnValue(out readType, out strConn, out strFilePath, out strSerial, out strDeviceType);
                selectedLine = readWriteFrm.selectedLine - inputIdOffset;
                if (strConn == null)
                {
                    MessageBox.Show(lang.LANG_MSG_NO_CONNECTION, lang.LANG_MSG_NO_CONNECTION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                strConn.Substring(1, strConn.IndexOf(']') - 1);
                strConn.Substring(strConn.IndexOf(']') + 2);
                RS232 rs;
                GPRS gp;
                ct = Functions.GetConnection(ref mainFrame._appSettings.Connection, strConn, out gp, out rs);
                if (ct == Functions.ConnType.GPRS)
                {
                    uint serial;
                    if (uint.TryParse(strSerial, out serial))
                        gp.SerialNumber = serial.ToString();
                    else gp.SerialNumber = strSerial;
                    gp.DeviceType = strDeviceType;
                }
                else if (ct == Functions.ConnType.Modem)
                {
                    rs.PhoneNumber = strSerial;
                }
                switch (readType)
                {
                    case frmReadWrite.READWRITEOPERATION.READ:
                        switch (ct)
                        {
                            case Functions.ConnType.RS:
                            case Functions.ConnType.MINIPROG:
                                if (ct == Functions.ConnType.MINIPROG)
                                    rs.MINIPROG = true;
                                WiLessDeviceListen ls = null;
                                // strFilePath from the read dialog is passed through to the
                                // listener.
                                ls = new WiLessDeviceListen(mainFrame, rs, strFilePath, WiLessDeviceListen.ListenerMode.Input, selectedLine);
                                ls.ShowDialog();
                                List<IWiLessDeviceInfo> newList = new List<IWiLessDeviceInfo>();
                                if (ls.deviceList != null)
                                {
                                    foreach (IWiLessDeviceInfo entry in wiLessDevices)
                                        newList.Add(entry);
                                    // The typed foreach casts each returned device to the line
                                    // interface; an element without it throws
                                    // InvalidCastException, which the catch below reports.
                                    foreach (ISupportOldRsSnapWithSnAndLine newDevice in ls.deviceList)
                                    {
                                        // Deduplicates against the current list by serial; a
                                        // duplicate keeps the existing entry.
                                        int index = wiLessDevices.FindIndex(n => n.Sn == newDevice.Sn);
                                        if (index < 0)
                                            newList.Add((IWiLessDeviceInfo)newDevice);
                                    }
                                    wiLessDevices = newList;
                                    mainFrame.WiLessInputs = wiLessDevices;
                                    RefreshSerials();
                                }
                                break;
                            default:
                                MessageBox.Show(resManager.GetString("RSString"));
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Functions.ShowError(ex, frmProgLX.ResourceConstans.Read);
            }
        }

        private void buttonDeleteAll_Click(object sender, EventArgs e)
        {
            DeleteItems(true);
        }

        /// <summary>
        /// Manual entry: the user picks a free input and a serial, and the serial must not already
        /// be listed. The serializer builds the device info, which is cast to the line interface
        /// before the input number is set as LineNum.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            WiLessInputEditEntry frm = new WiLessInputEditEntry(GetAvailableLines());
            frm.ShowDialog();
            if (frm.IsCancelled())
                return;
            foreach (IWiLessDeviceInfo dev in wiLessDevices)
            {
                if (dev.Sn == frm.Model.SerialNumber)
                {
                    MessageBox.Show(resManager.GetString(DEVICE_ALREADY_EXISTS_MSG));
                    return;
                }
            }
            ISupportOldRsSnapWithSnAndLine device = (ISupportOldRsSnapWithSnAndLine)serializer.FromSerialNumber(frm.Model.SerialNumber);
            device.LineNum = frm.Model.InputNumber;
            wiLessDevices.Add((IWiLessDeviceInfo)device);
            RefreshSerials();
        }

        /// <summary>
        /// Requires exactly one selected row, and that row must have a line. The dialog opens
        /// pre-filled with the row's serial and line number; the offered lines exclude that
        /// device's own current line, because it is still in wiLessDevices.
        /// </summary>
        private void buttonConfigure_Click(object sender, EventArgs e)
        {
            int selectedEntries = 0;
            WiLessInputEntry selectedEntry = null;
            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].IsSelected)
                {
                    selectedEntries++;
                    selectedEntry = entries[i] as WiLessInputEntry;
                }
            }
            if (selectedEntries != 1 || selectedEntry == null)
            {
                MessageBox.Show(resManager.GetString(SELECT_ONE_DEVICE_MSG));
                return;
                
            }
            WiLessInputEditEntry.WiLessInputEditEntryModel initValues = new WiLessInputEditEntry.WiLessInputEditEntryModel();
            initValues.SerialNumber = selectedEntry.GetSerialValue();
            foreach (IWiLessDeviceInfo device in wiLessDevices)
            {
                if (device.Sn == selectedEntry.GetSerialValue())
                    initValues.InputNumber = ((ISupportOldRsSnapWithSnAndLine)device).LineNum;
            }
            WiLessInputEditEntry frm = new WiLessInputEditEntry(GetAvailableLines(), initValues);
            frm.ShowDialog();
            if (frm.IsCancelled())
                return;
            // A new serial is rejected if another device already uses it. Otherwise the matching
            // device object is edited in place, so every list holding it sees the change.
            ISupportOldRsSnapWithSnAndLine line = null;
            foreach (IWiLessDeviceInfo dev in wiLessDevices)
            {
                if (dev.Sn != selectedEntry.GetSerialValue() && dev.Sn == frm.Model.SerialNumber)
                {
                    MessageBox.Show(resManager.GetString(DEVICE_ALREADY_EXISTS_MSG));
                    return;
                }
                if (dev.Sn == selectedEntry.GetSerialValue())
                    line = (ISupportOldRsSnapWithSnAndLine)dev;
            }
            line.Sn = frm.Model.SerialNumber;
            line.LineNum = frm.Model.InputNumber;
            RefreshSerials();
        }

        /// <summary>
        /// Resource keys for the messages looked up through resManager.
        /// </summary>
        private string SELECT_ONE_DEVICE_MSG = "selectOneDeviceMsg";
        private string DEVICE_ALREADY_EXISTS_MSG = "deviceAlreadyExistsMsg";

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Label labelWlessSerialNumber;
        private System.Windows.Forms.Label labelWlessDetectorType;
        private System.Windows.Forms.Panel panelEntries;
        private System.Windows.Forms.Button buttonDeleteAll;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonConfigure;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label propertiesLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, applies their resource-based layout and text, and wires the
        /// five button click handlers. SetLocale later reapplies the same resource names for
        /// another culture.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiLessInputControl));
            this.buttonDelete = new System.Windows.Forms.Button();
            this.labelWlessSerialNumber = new System.Windows.Forms.Label();
            this.labelWlessDetectorType = new System.Windows.Forms.Label();
            this.buttonNew = new System.Windows.Forms.Button();
            this.panelEntries = new System.Windows.Forms.Panel();
            this.buttonDeleteAll = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonConfigure = new System.Windows.Forms.Button();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.propertiesLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // labelWlessSerialNumber
            // 
            resources.ApplyResources(this.labelWlessSerialNumber, "labelWlessSerialNumber");
            this.labelWlessSerialNumber.Name = "labelWlessSerialNumber";
            // 
            // labelWlessDetectorType
            // 
            resources.ApplyResources(this.labelWlessDetectorType, "labelWlessDetectorType");
            this.labelWlessDetectorType.Name = "labelWlessDetectorType";
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // panelEntries
            // 
            resources.ApplyResources(this.panelEntries, "panelEntries");
            this.panelEntries.Name = "panelEntries";
            // 
            // buttonDeleteAll
            // 
            resources.ApplyResources(this.buttonDeleteAll, "buttonDeleteAll");
            this.buttonDeleteAll.Name = "buttonDeleteAll";
            this.buttonDeleteAll.UseVisualStyleBackColor = true;
            this.buttonDeleteAll.Click += new System.EventHandler(this.buttonDeleteAll_Click);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonConfigure
            // 
            resources.ApplyResources(this.buttonConfigure, "buttonConfigure");
            this.buttonConfigure.Name = "buttonConfigure";
            this.buttonConfigure.UseVisualStyleBackColor = true;
            this.buttonConfigure.Click += new System.EventHandler(this.buttonConfigure_Click);
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // propertiesLabel
            // 
            resources.ApplyResources(this.propertiesLabel, "propertiesLabel");
            this.propertiesLabel.Name = "propertiesLabel";
            // 
            // WiLessInputControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.propertiesLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.buttonConfigure);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.panelEntries);
            this.Controls.Add(this.buttonDeleteAll);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.labelWlessSerialNumber);
            this.Controls.Add(this.labelWlessDetectorType);
            this.Controls.Add(this.buttonNew);
            this.Name = "WiLessInputControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
    #endregion
}
