/*
 * Reads a device's event history over GPRS, a dialled GSM modem, or a serial port (plain or
 * MINIPROG), decodes the raw history map into colored log lines, and offers a filtered view,
 * charts, and file save and load. btnRead_Click calls PrepareProgress and then one of the
 * ReadHistory methods. The serial and modem reads run on the UI thread and keep it responsive
 * through Application.DoEvents. The GPRS read runs a TCPServer on a background thread whose
 * callbacks fill _gprsData, and DelegateChangeApplicationMode parses that buffer when the session
 * ends. ParseMap stores each decoded map in _lastFifoMap, and the filter view, charts, extended
 * CSV export and encrypted save all re-parse that stored map. _bTerminateRS232 is the shared
 * cancel flag, and _isReading locks tab switching until EndProgress runs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Configurator.Resources;
using Configurator.Logic.Device;
using ProgramatorLX.Common;
using ProgramatorLX.Konfiguracja;
using Configurator.Localization;
using Configurator.Monitor;
using Configurator.Devices.Events;
using Configurator.Connection.RS;
using System.Reflection;
using Configurator.Logic.Connection.Snap;
using System.Threading;
using Configurator.Connection.MODEM;
using System.IO;
using System.IO.Ports;
using Configurator.Connection.GPRS;
using Configurator.Logic.Connection.Snap.InputOutput;
using Configurator.Logic.Commands;
using Configurator.Devices.Commands;
using ZedGraph;
using System.Collections.Generic;
using Configurator.Logic;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Events;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Maps;

namespace Configurator.Forms
{
    public partial class frmEventHistory : Form
    {

        #region ciper_attributes

        /// <summary>
        /// The encrypted save in btnSaveToFile_Click and the open in btnReadFromFile_Click pass
        /// these six values unchanged to Functions.Encrypt and Functions.Decrypt, so both paths
        /// must keep using identical values for saved .elg files to open again.
        /// </summary>
        private static String _ciperPassPhrase = "PASSPHRASE_PLACEHOLDER";
        private static String _ciperSaltValue = "SALT_PLACEHOLDER";
        private static String _ciperHashAlgorithm = "MD5";
        private static int _ciperPasswordIterations = 2;
        private static String _ciperInitVector = "IV_PLACEHOLDER16"; // must be 16 bytes
        private static int _ciperKeySize = 256;
        #endregion

        #region misc_attributes
        
        /// <summary>
        /// Width for the dashed separator lines built with PadRight. A 20-character heading gets
        /// 140 dashes appended. Text already longer than 160 characters is left as it is, because
        /// PadRight never truncates.
        /// </summary>
        private const int lineOfDashes = 160;

        /// <summary>
        /// Set only by InitForm. frmEventHistory_Load and btnRead_Click read its Connection and
        /// LastUsedProgrammingConnectionName, so InitForm must run before the form loads.
        /// </summary>
        private AppSettings _appSettings;
        /// <summary>
        /// The caller's port object. ReadHistoryRS232 changes its PortName and ReadTimeout and
        /// opens and closes it.
        /// </summary>
        private SerialPort serialPort; 
        /// <summary>
        /// The last type passed to SetDeviceType, used to skip reloading the event list when the
        /// type has not changed.
        /// </summary>
        private DeviceType _deviceType;

        // GPRS history read attributes
        private byte[] _gprsData;
        /// <summary>
        /// UTC tick count taken when the history size arrives. Together with _gprsReadBytes, it
        /// lets timerEstimation_Tick compute the transfer rate.
        /// </summary>
        private long _gprsReadStart;
        /// <summary>
        /// Counts every received byte, including packets that DelegateHistoryPacketReceived
        /// rejects, so the estimate follows traffic rather than stored data.
        /// </summary>
        private long _gprsReadBytes;
        /// <summary>
        /// FIFO format version reported with the GPRS history size; passed to ParseMap once the
        /// session ends.
        /// </summary>
        private int _gprsFifoVer;

        // GPRS history read thread
        private TCPServer _tcpServer;
        /// <summary>
        /// Cancel flag. btnCancel_Click sets it, and so does closing the form. The serial and modem
        /// reads poll it between protocol steps, and IsCancelled hands it to
        /// SetProgrammingModeRequest. Only the serial and modem reads reset it to false when they
        /// start.
        /// </summary>
        private bool _bTerminateRS232;
        /// <summary>
        /// True from PrepareProgress until EndProgress; tabControlHistory_Selecting uses it to keep
        /// the Read tab selected during a transfer.
        /// </summary>
        private bool _isReading;

        #region regularna_forma
        
        /// <summary>
        /// Keeps the last raw map together with the event manager and FIFO version it was decoded
        /// with, so filters, charts, extended CSV and encrypted save can decode it again without
        /// another device read.
        /// </summary>
        private class FifoMap
        {
            public byte[] map;
            public IDeviceEventManager deviceEventManager;
            public int fifoVer;
        }
        /// <summary>
        /// Created once in the constructor and only its fields change later. A null map means no
        /// data, and then the Filters and Charts tabs stay hidden.
        /// </summary>
        FifoMap _lastFifoMap;

        #endregion

        #endregion

        public frmEventHistory()
        {
            _lastFifoMap = new FifoMap();
            InitializeComponent();
        }

        /// <summary>
        /// The fields keep the object references passed in; later reassignment of the caller's
        /// variables is not seen here, because only the values of the ref parameters are copied.
        /// Call before Show, since Load dereferences _appSettings.
        /// </summary>
        public void InitForm(ref AppSettings appSettings, ref System.IO.Ports.SerialPort serialPort, Configurator.Logic.Device.DeviceType deviceType)
        {
            _appSettings = appSettings;
            this.serialPort = serialPort;

            SetDeviceType(deviceType);
            SetLocale();
        }

        /// <summary>
        /// One instance is reused across every read and file load. ParseMap and setLastFifoMap pass
        /// this same reference into _lastFifoMap, so the stored map is later re-parsed with this
        /// instance as it stands after any later SetDeviceType call.
        /// </summary>
        private Configurator.Devices.Events.DeviceEventManager deviceEventManager = new Configurator.Devices.Events.DeviceEventManager();

        private void SetDeviceType(DeviceType dt)
        {
            // The field starts at the enum's default value, so a first call that passes that value
            // loads no event list.
            if (dt != _deviceType)
            {
                deviceEventManager.LoadEventsListForDevice(dt);
            }
            _deviceType = dt;
        }

        public virtual void SetLocale()
        {
            // The explicit assignments below run after the generic localization pass, so their
            // texts win for these controls.
            LocalizationManager.SetLocale(this, null);

            Text = LocalResource.EventHistory;
            lblRWConnection.Text = LocalResource.ChooseConnection;
            lblRWPIN.Text = LocalResource.AccessCode;
            btnRead.Text = LocalResource.MSG_TITLE_READ;
            btnSaveToFile.Text = LocalResource.EventHistorySave;
            btnReadFromFile.Text = LocalResource.EventHistoryOpen;

            lblDeviceType.Text = LocalResource.DeviceType;
            lblSN.Text = LocalResource.SerialNumber;
            rbtReadFromEnd.Text = LocalResource.ReadFromEnd;
            rbtReadFromBegining.Text = LocalResource.ReadFromBegining;

            btnCancel.Text = LocalResource.Cancel;

            tabPageParams.Text = LocalResource.EventHistoryPageParams;
            tabPageRead.Text = LocalResource.EventHistoryPageRead;
            tabPageFilters.Text = LocalResource.EventHistoryPageFilters;
            tabPageCharts.Text = LocalResource.EventHistoryPageCharts;

            chkChartBattLevel.Text = LocalResource.EventHistoryChartBattLevel;
            chkChartCharger.Text = LocalResource.EventHistoryChartCharger;
            chkChartCharging.Text = LocalResource.EventHistoryChartCharging;
            chkChartCSD.Text = LocalResource.EventHistoryChartCSD;
            chkChartGPRSConn.Text = LocalResource.EventHistoryChartGPRSConn;
            chkChartGSMConn.Text = LocalResource.EventHistoryChartGSMConn;
            chkChartGSMLevel.Text = LocalResource.EventHistoryChartGSMLevel;
            chkChartModeServ.Text = LocalResource.EventHistoryChartModeServ;
            chkChartModeSMS.Text = LocalResource.EventHistoryChartModeSMS;
            chkChartVoice.Text = LocalResource.EventHistoryChartVoice;

            chkFilterCommunication.Text = LocalResource.EventHistoryFilterCommunication;
            chkFilterDebug.Text = LocalResource.EventHistoryFilterDebug;
            chkFilterEvents.Text = LocalResource.EventHistoryFilterEvents;
            chkFilterLink.Text = LocalResource.EventHistoryFilterLink;
            chkFilterMalfunctions.Text = LocalResource.EventHistoryFilterMalfunctions;
            chkFilterPower.Text = LocalResource.EventHistoryFilterPower;
            chkFilterReports.Text = LocalResource.EventHistoryFilterReports;
            chkFilterSystem.Text = LocalResource.EventHistoryFilterSystem;
            chkFilterTests.Text = LocalResource.EventHistoryFilterTests;

            btnChartApply.Text = LocalResource.Apply;
            btnFilterApply.Text = LocalResource.Apply;

            lblDeviceTypeAndSN.Text = LocalResource.lblDeviceTypeAndSN_Text;
            lblBoard.Text = LocalResource.lblFirmwareHardware_Text;
        }

        /// <summary>
        /// TabControl has no per-page visibility, so pages are removed and re-added. Add appends at
        /// the end, so the tab order depends on the order of calls: re-showing Read after Filters
        /// and Charts puts it last.
        /// </summary>
        private void showHideTabs(TabControl ctrl, TabPage page, bool visible)
        {
            if (ctrl.TabPages.Contains(page))
            {
                if (!visible)
                {
                    ctrl.TabPages.Remove(page);
                }
            }
            else if (visible)
            {
                ctrl.TabPages.Add(page);
            }
        }

        private void frmEventHistory_Load(object sender, EventArgs e)
        {
            // Fills the connection list and reselects the last used entry. With no connections,
            // btnRead stays disabled.
            Functions.PopulateConnection(_appSettings.Connection, _appSettings.LastUsedProgrammingConnectionName, ref cboRWConnection, true, true, true);
            btnRead.Enabled = cboRWConnection.Items.Count > 0;
            // The progress bar is set to 40 in InitializeComponent, so it is reset to its minimum
            // here.
            prbProgress.Value = prbProgress.Minimum;
            cboDeviceType.SelectedIndex = 0;

            SetGraphSize();
            // The filtered log and the chart are stacked over txtLog at the same bounds;
            // tabControlHistory_SelectedIndexChanged decides which one is visible.
            txtLogFilter.Location = txtLog.Location;
            txtLogFilter.Size = txtLog.Size;
            CreateGraph(zgcChart);

            // Only the Params tab is shown at start. PrepareProgress adds Read, and setLastFifoMap
            // adds Filters and Charts once a non-empty map exists.
            showHideTabs(tabControlHistory, tabPageRead, false);
            showHideTabs(tabControlHistory, tabPageFilters, false);
            showHideTabs(tabControlHistory, tabPageCharts, false);
            lblHistTimeLeft.Visible = false;
        }

        /// <summary>
        /// Sets up pan, zoom and scrolling, and a date-based X axis. The Y axis is fixed at 0 to
        /// 100 because ShowGraph scales every series into that range.
        /// </summary>
        private void CreateGraph(ZedGraphControl zgc)
        {
            zgc.IsShowHScrollBar = true;
            zgc.IsShowVScrollBar = true;
            zgc.IsAutoScrollRange = true;
            zgc.ScrollGrace = 0.1;
            zgc.IsEnableHPan = true;
            zgc.IsEnableHZoom = true;
            zgc.IsEnableVPan = true;
            zgc.IsEnableVZoom = true;
            zgc.IsEnableWheelZoom = true;
            zgc.IsAntiAlias = true;
            zgc.IsShowPointValues = true;

            GraphPane pane = zgc.GraphPane;
            pane.Title.Text = LocalResource.EventHistoryChartTitle;
            pane.XAxis.Title.Text = LocalResource.DateAndTime;
            // ShowGraph reuses this format string in its point tooltips, so changing it changes
            // both the axis labels and the hover texts.
            pane.XAxis.Scale.Format = "dd-MMM HH:mm:ss";
            pane.XAxis.Scale.MinAuto = true;
            pane.XAxis.Scale.MaxAuto = true;
            pane.XAxis.Scale.FormatAuto = true;
            pane.YAxis.Title.Text = LocalResource.Level;
            pane.YAxis.Scale.Max = 100;
            pane.YAxis.Scale.Min = 0;
            // The quoted percent sign is a literal, so 50 is labelled "50%" and not multiplied as
            // a percentage format.
            pane.YAxis.Scale.Format = "0'%'";
            pane.XAxis.Type = AxisType.Date;
            pane.Chart.Fill = new Fill(Color.Gray, Color.FromArgb(255, 255, 166), 90F);
            pane.Fill = new Fill(Color.FromArgb(205, 205, 255), Color.FromArgb(235, 235, 255), 90F);
        }

        /// <summary>
        /// Resolves the selected connection into a GPRS or RS232 object, remembers its name,
        /// prepares the UI and dispatches the read. The serial and modem reads finish inside this
        /// handler; the GPRS read returns as soon as its thread starts.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            GPRS gprs;
            RS232 rs;
            Functions.ConnType type;

            type = Functions.GetConnection(ref _appSettings.Connection, (string)cboRWConnection.SelectedItem, out gprs, out rs);
            _appSettings.LastUsedProgrammingConnectionName = Functions.GetConnectionName((string)cboRWConnection.SelectedItem);

            // The remaining-time estimate only makes sense for GPRS, where the total size is known
            // from DelegateHistorySize.
            bool iShowTimeEstimation = (type == Functions.ConnType.GPRS ? true : false);
            PrepareProgress(iShowTimeEstimation);
            lblHistTimeLeft.Text = "";

            switch (type)
            {
                case Functions.ConnType.GPRS:
                    gprs.SerialNumber = Functions.CleanDeviceSerialNumber(txtSN.Text);
                    // Maps the device-type combo index to a connector code. The order of
                    // cboDeviceType.Items must match: index 0 gives "lx", 1 gives "ag", 2 gives
                    // "at", and any other index gives "cp".
                    if (cboDeviceType.SelectedIndex == 0)
                        gprs.SOLTAZOConnector = "lx";
                    else if (cboDeviceType.SelectedIndex == 1)
                        gprs.SOLTAZOConnector = "ag";
                    else if (cboDeviceType.SelectedIndex == 2)
                        gprs.SOLTAZOConnector = "at";
                    else
                        gprs.SOLTAZOConnector = "cp";

                    lblHistTimeLeft.Visible = true;
                    ReadHistoryGPRS(gprs);
                    break;
                case Functions.ConnType.Modem:
                    // For modem connections txtSN holds the phone number;
                    // cboRWConnection_SelectedIndexChanged relabels the field.
                    rs.PhoneNumber = txtSN.Text.Trim();
                    lblHistTimeLeft.Visible = false;
                    ReadHistoryModem(rs);
                    break;
                case Functions.ConnType.RS:
                    lblHistTimeLeft.Visible = false;
                    ReadHistoryRS232(rs);
                    break;
                case Functions.ConnType.MINIPROG:
                    // MINIPROG uses the serial path with its own open-retry and programming-mode
                    // branch, selected by this flag.
                    rs.MINIPROG = true;
                    lblHistTimeLeft.Visible = false;
                    ReadHistoryRS232(rs);
                    break;
            }
        }

        #region form_gui_tweaks

        /// <summary>
        /// Stops a GPRS session if one exists and raises the flag that the serial and modem loops
        /// poll. The flag is not cleared here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_tcpServer != null)
            {
                _tcpServer.Terminate();
            }
            _bTerminateRS232 = true;
        }

        /// <summary>
        /// Pumps messages before reading the flag, so a Cancel click can be processed while
        /// SetProgrammingModeRequest waits in this callback on the UI thread.
        /// </summary>
        private bool IsCancelled()
        {
            Application.DoEvents();
            return _bTerminateRS232;
        }

        /*
         * GPRS READING
         */

        private void ReadHistoryGPRS(GPRS gprs)
        {
            // Clears the previous transfer, so a session that ends before DelegateHistorySize
            // leaves _gprsData null and DelegateChangeApplicationMode parses nothing.
            _gprsReadBytes = 0;
            _gprsData = null;
            _tcpServer = new TCPServer(
                this,
                gprs, txtRWPIN.Text, null, null, null, DeviceOperationType.HISTORY, DeviceType.None, false,
                _appSettings, false);

            // All callbacks are attached before the thread starts, so no event raised at the start
            // of the session is missed.
            _tcpServer.ChangeProgress +=new TCPServer.TCPServerThread_DelegateChangeProgress(DelegateChangeProgress);
            _tcpServer.ChangeApplicationMode += new TCPServer.TCPServerThread_DelegateChangeApplicationMode(DelegateChangeApplicationMode);
            _tcpServer.AddMessage += new TCPServer.TCPServerThread_DelegateAddMessage(DelegateAddMessage);
            _tcpServer.SetTypeVersionAndSN += new TCPServer.TCPServerThread_SetTypeVersionAndSN(DelegateSetTypeVersionAndSN);
            _tcpServer.AskAboutSOLTAZOPassword += new TCPServer.TCPServerThread_AskAboutSOLTAZOPassword(DelegatAskAboutSOLTAZOPassword);

            _tcpServer.HistorySize += new TCPServer.TCPServerThread_HistorySize(DelegateHistorySize);
            _tcpServer.HistoryPacketReceived += new TCPServer.TCPServerThread_HistoryPacketReceived(DelegateHistoryPacketReceived);
            _tcpServer.HistoryReadFromBegining += new TCPServer.TCPServerThread_HistoryReadFromBegining(DelegateHistoryReadFromBegining);
            _tcpServer.HistoryReadVerbose += new TCPServer.TCPServerThread_HistoryReadVerbose(DelegateHistoryReadVerbose);

            Thread _thread = new Thread(new ThreadStart(_tcpServer.ThreadTask));
            // Copies the UI cultures so localized texts produced on the worker thread match the
            // form's language.
            _thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            _thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            // Background thread, so it does not keep the process alive after the application
            // exits.
            _thread.IsBackground = true;
            _thread.Start();
        }

        /*
         * MODEM READING
         */

        public bool DelegateHistoryReadVerbose()
        {
            // Callback queried by TCPServer; reflects the hidden Verbose check box that F10 shows.
            return chkVerbose.Checked;
        }

        public bool DelegateHistoryReadFromBegining()
        {
            return rbtReadFromBegining.Checked;
        }

        /// <summary>
        /// Runs over the modem: dial, optional PIN, device type, firmware and hardware versions,
        /// serial number, history addresses, FIFO version, map read, decode. The flag is checked
        /// after each step. Every early return still passes through finally, which closes the modem
        /// and calls EndProgress with isOK false.
        /// </summary>
        private void ReadHistoryModem(RS232 rs)
        {
            string strPIN = txtRWPIN.Text;
            _bTerminateRS232 = false;
            bool isOK = false;
            var modem = new GSMModem(rs);
            try
            {
                if (!TryToConnectMODEM(modem))
                {
                    return;
                }
                // Protocol commands run over the modem's own serial port once the data call is up.
                SnapCommands snapCommands = new SnapCommands(new SnapSerialPort(modem.m_serialPort, true)); 

                // programming PIN
                if (strPIN != null && strPIN.Length > 0)
                {
                    // The PIN check runs only when a code was entered.
                    DelegateAddMessage(LocalResource.StepCheckPIN);
                    snapCommands.CheckPIN(strPIN, false, null);
                }

                if (_bTerminateRS232)
                    return;

                DelegateAddMessage(LocalResource.StepGetDeviceInfo);
                serialPort.ReadTimeout = 2400;
                DeviceType deviceType = snapCommands.GetDeviceType();

                // DeviceType.None means the device was not recognized; the read stops and the
                // status icon shows unknown.
                if (deviceType == DeviceType.None)
                {
                    DelegateAddMessage(LocalResource.DeviceUnknown);
                    DelegateAddMessage(LocalResource.StepReadWasCanceled);
                    return;
                }

                if (_bTerminateRS232)
                    return;

                string strVersionField = "";
                string strHarwareField = "";

                strVersionField = snapCommands.GetDeviceInfo(DeviceInfo.Version, false);

                if (_bTerminateRS232)
                    return;

                strHarwareField = snapCommands.GetDeviceInfo(DeviceInfo.HardwareVersion, false);

                if (_bTerminateRS232)
                    return;

                // The hardware field is parsed as hexadecimal; text that is not hex throws, is
                // caught by the general catch below, and logs the message followed by a cancel
                // notice.
                txtBoard.Text = DeviceVersion.ParseVersionNumber(strVersionField) + "/" +
                                DeviceVersion.ParseVersionNumber(Functions.GetFirmware(System.UInt32.Parse(strHarwareField, System.Globalization.NumberStyles.HexNumber)));

                string strSN = "";
                // Serial-number errors are handled here: the helper returns false only for
                // eNotConnected without a user cancel, and then the read goes on with an empty
                // serial number.
                try
                {
                    strSN = snapCommands.GetDeviceInfo(DeviceInfo.SN, false);
                }
                catch (SnapException snapException)
                {
                    if (IsRSOperationReadWriteTerminatedOrRaiseError(snapException.Status, snapException.Message))
                        return;
                }

                SetDeviceType(deviceType);
                txtDeviceTypeAndSN.Text = deviceType.ToString() + "/" + strSN;

                if (_bTerminateRS232)
                    return;

                string strBeginAddress = "";
                strBeginAddress = snapCommands.GetDeviceInfo(DeviceInfo.HistoryMapBeginAddress, false);

                if (_bTerminateRS232)
                    return;

                string strEndAddress = "";
                strEndAddress = snapCommands.GetDeviceInfo(DeviceInfo.HistoryMapEndAddress, false);

                if (_bTerminateRS232)
                    return;

                string strFifoVersion = "";
                strFifoVersion = snapCommands.GetDeviceInfo(DeviceInfo.FifoVer, false);

                if (_bTerminateRS232)
                    return;

                int fifoVer = 0;
                // When parsing fails, fifoVer stays 0. isFifoVersionValid then decides whether
                // history can be read at all.
                Int32.TryParse(strFifoVersion, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out fifoVer);

                if (strBeginAddress.Length > 0 && strEndAddress.Length > 0 && MemoryMap.isFifoVersionValid(fifoVer))
                {
                    int iBeginAddress = Int32.Parse(strBeginAddress, System.Globalization.NumberStyles.HexNumber);
                    int iEndAddress = Int32.Parse(strEndAddress, System.Globalization.NumberStyles.HexNumber);

                    // Accepts only a positive, ascending address range under 16 MiB (16,777,216
                    // bytes). Begin 0x10000 and end 0x20000 give a 65,536-byte buffer. A hex value
                    // of FFFFFFFF parses to -1 in Int32 and is rejected by the positive checks.
                    if (iBeginAddress > 0 && iEndAddress > 0 && iBeginAddress < iEndAddress && (iEndAddress - iBeginAddress) < (1024 * 1024 * 16))
                    {
                        DelegateAddMessage(LocalResource.StepGetDeviceEventHistory);
                        byte[] undecodedMap = new byte[iEndAddress - iBeginAddress];

                        // undecodedMap is passed as the destination buffer. The loop reports each
                        // result's percentage and stops early on cancel; the buffer is then still
                        // decoded with whatever it holds.
                        IEnumerable<DeviceResult> enumer = snapCommands.GetDeviceMemoryMapPart(strPIN, undecodedMap, iBeginAddress, true, fifoVer);
                        foreach (DeviceResult dr in enumer)
                        {
                            if (_bTerminateRS232)
                                break;

                            DelegateChangeProgress(dr.ProgressPercent);
                        }
                        serialPort.Close();
                        DelegateAddMessage(LocalResource.StepCloseConnection);
                        DelegateAddMessage(LocalResource.StepReadSUCCESSFUL);
                        DelegateAddMessage(LocalResource.EventHistoryBeginLog.PadRight(lineOfDashes, '-'), false);

                        // Besides writing the log, ParseMap stores the map, which shows the
                        // Filters and Charts tabs and draws the chart.
                        ParseMap(undecodedMap, deviceEventManager, fifoVer);

                        isOK = true;
                    }
                    else
                    {
                        DelegateAddMessage(LocalResource.StepDeviceHistoryUnsupported);
                    }
                }
                else
                {
                    DelegateAddMessage(LocalResource.StepDeviceHistoryUnsupported);
                }
            }
            catch (SnapException snapException)
            {
                // The helper logs the device error or a cancel notice; its return value is not
                // needed here because the read ends either way.
                IsRSOperationReadWriteTerminatedOrRaiseError(snapException.Status, snapException.Message);
            }
            catch (Exception ex)
            {
                DelegateAddMessage(ex.Message);
                DelegateAddMessage(LocalResource.StepReadWasCanceled);
            }
            finally
            {
                // Runs on every exit path, including the early returns above, so the modem is
                // always closed and the controls re-enabled.
                modem.close();
                EndProgress(isOK);
            }
        }

        /*
         * SERIAL PORT READING
         */

        private void ReadHistoryRS232(RS232 rs)
        {
            // Runs over the shared serialPort, with the same step sequence as the modem read.
            // Differences: the port is reopened on the chosen name, MINIPROG gets retries and a
            // programming-mode request, and the serial-number step has no local error handling.
            string strPortName = rs.PortName;
            string strPIN = txtRWPIN.Text;
            _bTerminateRS232 = false;
            bool isOK = false;
            SnapCommands snapCommands = new SnapCommands(new SnapSerialPort(serialPort, false));
            try
            {
                // The port may still be open from an earlier operation, and PortName cannot be
                // changed while it is open.
                if (serialPort.IsOpen)
                    serialPort.Close();

                serialPort.PortName = strPortName;
                serialPort.ReadTimeout = 5000;
                DelegateAddMessage(LocalResource.RS_CONNECT_TO_PORT);

                if (rs.MINIPROG)
                {
                    serialPort.ReadTimeout = 2000;
                    // Up to three open attempts, stopping once the port is open. Access denied is
                    // rethrown at once, since another process holds the port. Other errors log the
                    // switch prompt and try again.
                    for (int attempt = 0; attempt < 3 && !serialPort.IsOpen; attempt++)
                    {
                        try
                        {
                            serialPort.Open();
                        }
                        catch (UnauthorizedAccessException)
                        {
                            throw;
                        }
                        catch (Exception)
                        {
                            DelegateAddMessage(LocalResource.RS_BT_SWITCH);
                        }
                    }
                    // Recreated after the open attempts, then the device is asked to enter
                    // programming mode. IsCancelled lets the user abort that wait.
                    snapCommands = new SnapCommands(new SnapSerialPort(serialPort, false));
                    DelegateAddMessage(LocalResource.RS_BT_SWITCH);
                    snapCommands.SetProgrammingModeRequest(new Func<bool>(IsCancelled));
                }
                else
                {
                    serialPort.Open();
                }

                if (_bTerminateRS232)
                    return;

                // programming PIN
                if (strPIN != null && strPIN.Length > 0)
                {
                    DelegateAddMessage(LocalResource.StepCheckPIN);
                    // The second argument is !rs.MINIPROG, so plain serial and MINIPROG
                    // connections differ in how the PIN check is sent.
                    snapCommands.CheckPIN(strPIN, !rs.MINIPROG, null);
                }

                if (_bTerminateRS232)
                    return;

                DelegateAddMessage(LocalResource.StepGetDeviceInfo);
                serialPort.ReadTimeout = 2400;

                if (_bTerminateRS232)
                    return;

                DeviceType deviceType = snapCommands.GetDeviceType();

                if (deviceType == DeviceType.None)
                {
                    DelegateAddMessage(LocalResource.DeviceUnknown);
                    DelegateAddMessage(LocalResource.StepReadWasCanceled);
                    return;
                }

                if (_bTerminateRS232)
                    return;

                string strVersionField = "";
                string strHarwareField = "";

                strVersionField = snapCommands.GetDeviceInfo(DeviceInfo.Version, false);

                if (_bTerminateRS232)
                    return;

                strHarwareField = snapCommands.GetDeviceInfo(DeviceInfo.HardwareVersion, false);

                if (_bTerminateRS232)
                    return;

                txtBoard.Text = DeviceVersion.ParseVersionNumber(strVersionField) + "/" +
                                DeviceVersion.ParseVersionNumber(Functions.GetFirmware(System.UInt32.Parse(strHarwareField, System.Globalization.NumberStyles.HexNumber)));

                string strSN = "";
                // Unlike the modem read, a failure here reaches the outer catch and ends the read.
                strSN = snapCommands.GetDeviceInfo(DeviceInfo.SN, false);

                SetDeviceType(deviceType);
                txtDeviceTypeAndSN.Text = deviceType.ToString() + "/" + strSN;

                if (_bTerminateRS232)
                    return;

                string strBeginAddress = "";
                strBeginAddress = snapCommands.GetDeviceInfo(DeviceInfo.HistoryMapBeginAddress, false);

                if (_bTerminateRS232)
                    return;

                string strEndAddress = "";
                strEndAddress = snapCommands.GetDeviceInfo(DeviceInfo.HistoryMapEndAddress, false);

                if (_bTerminateRS232)
                    return;

                string strFifoVersion = "";
                strFifoVersion = snapCommands.GetDeviceInfo(DeviceInfo.FifoVer, false);

                if (_bTerminateRS232)
                    return;

                int fifoVer = 0;
                Int32.TryParse(strFifoVersion, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out fifoVer);

                if (strBeginAddress.Length > 0 && strEndAddress.Length > 0 && MemoryMap.isFifoVersionValid(fifoVer))
                {
                    int iBeginAddress = Int32.Parse(strBeginAddress, System.Globalization.NumberStyles.HexNumber);
                    int iEndAddress = Int32.Parse(strEndAddress, System.Globalization.NumberStyles.HexNumber);

                    if (iBeginAddress > 0 && iEndAddress > 0 && iBeginAddress < iEndAddress && (iEndAddress - iBeginAddress) < (1024 * 1024 * 16))
                    {
                        DelegateAddMessage(LocalResource.StepGetDeviceEventHistory);
                        byte[] undecodedMap = new byte[iEndAddress - iBeginAddress];

                        IEnumerable<DeviceResult> enumer = snapCommands.GetDeviceMemoryMapPart(strPIN, undecodedMap, iBeginAddress, true, fifoVer);
                        foreach (DeviceResult dr in enumer)
                        {
                            if (_bTerminateRS232)
                                break;

                            DelegateChangeProgress(dr.ProgressPercent);
                        }
                        // A cancel during the map transfer logs the cancellation, then the same
                        // success lines; the partly filled buffer is decoded and isOK is still
                        // set.
                        if (_bTerminateRS232)
                            DelegateAddMessage(Functions.GetLabel("StepOperationCancelled"));

                        DelegateAddMessage(LocalResource.StepCloseConnection);
                        DelegateAddMessage(LocalResource.StepReadSUCCESSFUL);
                        DelegateAddMessage(LocalResource.EventHistoryBeginLog.PadRight(lineOfDashes, '-'), false);

                        ParseMap(undecodedMap, deviceEventManager, fifoVer);

                        isOK = true;
                    }
                    else
                    {
                        DelegateAddMessage(LocalResource.StepDeviceHistoryUnsupported);
                    }
                }
                else
                {
                    DelegateAddMessage(LocalResource.StepDeviceHistoryUnsupported);
                }
            }
            catch (SnapException snapException)
            {
                IsRSOperationReadWriteTerminatedOrRaiseError(snapException.Status, snapException.Message);
            }
            catch (Exception ex)
            {
                DelegateAddMessage(ex.Message);
                DelegateAddMessage(LocalResource.StepReadWasCanceled);
            }
            finally
            {
                // Sends the diagnostic-mode request before closing. This is skipped when the port
                // never opened.
                if (serialPort.IsOpen)
                {
                    snapCommands.SetDiagnosticModeRequest();
                    serialPort.Close();
                }
                EndProgress(isOK);
            }
        }
        
        /// <summary>
        /// Dials once. If dialing fails with a modem answer, that answer is reported and the
        /// attempt stops. If there was no answer, the modem is resynchronized and dialed a second
        /// time. Cancellation is checked after the resync and after the final dial.
        /// </summary>
        private bool TryToConnectMODEM(GSMModem modem)
        {
            DelegateAddMessage(LocalResource.StepModemConnectionAttempt);

            bool connected = modem.dialWithDataMode();
            if (!connected)
            {
                string status = modem.getLastAnswer();
                if (status != null)
                {
                    DelegateAddMessage(status, Configurator.Forms.Functions.StatusType.FAIL);
                    return false;
                }

                DelegateAddMessage(LocalResource.StepModemInit);
                connected = modem.resync();
                if (_bTerminateRS232)
                {
                    DelegateAddMessage(LocalResource.OPERATION_CANCELED, Configurator.Forms.Functions.StatusType.FAIL);
                    return false;
                }
                if (!connected)
                {                   
                    DelegateAddMessage(LocalResource.StepModemInitFailed);                      
                    return false;
                }

                DelegateAddMessage(LocalResource.StepModemSecondConnectionAttempt);
                connected = modem.dialWithDataMode();
            }

            if (_bTerminateRS232)
            {
                DelegateAddMessage(LocalResource.OPERATION_CANCELED, Configurator.Forms.Functions.StatusType.FAIL);
                return false;
            }

            if (!connected)
            {
                string status = modem.getLastAnswer();
                if (status != null)
                {
                    DelegateAddMessage(status, Configurator.Forms.Functions.StatusType.FAIL);
                }
                else
                {
                    DelegateAddMessage(LocalResource.StepModemConnectionFailed, Configurator.Forms.Functions.StatusType.FAIL);
                }

                return false;
            }

            DelegateAddMessage(LocalResource.StepModemConnectionSuccess);
            return true;
        }

        /// <summary>
        /// Modal prompt used by TCPServer as a callback. It returns the entered text on OK and null
        /// on any other result.
        /// </summary>
        public string DelegatAskAboutSOLTAZOPassword()
        {
            frmAskAboutSOLTAZOPassword form = new frmAskAboutSOLTAZOPassword();
            DialogResult result = form.ShowDialog();

            if (result.Equals(DialogResult.OK))
                return form.Output();

            return null;
        }

        /**
         * 
         * used only in GPRS case
         * 
         */

        public void DelegateHistorySize(int size, int fifoVer)
        {
            // The size reported by the device sets the buffer length that later packets are
            // bounds-checked against. The byte count and timer restart here, so only data after
            // this point counts toward the estimate.
            _gprsData = new byte[size];
            _gprsFifoVer = fifoVer;
            _gprsReadStart = DateTime.UtcNow.Ticks;
            _gprsReadBytes = 0;
        }

        public void DelegateHistoryPacketReceived(byte[] bytes, int begin, int end)
        {
            _gprsReadBytes += bytes.Length;
            // Stores a packet only when the buffer exists, the range is non-empty, its length
            // equals the payload length and it fits. With a 1024-byte buffer, a 256-byte packet at
            // 512 to 768 is copied; the same packet claiming 900 to 1156 is counted but dropped.
            if (_gprsData != null && 0 <= begin && begin < end)
                if (end - begin == bytes.Length && end <= _gprsData.Length)
                    System.Array.Copy(bytes, 0, _gprsData, begin, bytes.Length);
        }

        private void setGPRSTimeLeft(long left)
        {
            // Callable from any thread; off the UI thread it re-posts itself with BeginInvoke and
            // returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => setGPRSTimeLeft(left)));
                return;
            }

            TimeSpan ts = new TimeSpan(left);
            // Ticks are turned into minutes and rounded: 2.6 minutes shows 3. Anything up to one
            // minute uses the less-than-a-minute text.
            if (ts.TotalMinutes > 1)
            {
                lblHistTimeLeft.Text = LocalResource.EventHistoryTimeLeft.Replace("{0}",((int)Math.Round(ts.TotalMinutes)).ToString());
            }
            else
            {
                lblHistTimeLeft.Text = LocalResource.EventHistoryTimeLessThanMinuteLeft;
            }
        }
        
        /*
         * DEVICE INFO
         */
        
        public void DelegateSetTypeVersionAndSN(DeviceType type, string strSN, string strFirmwareVersion, string strHardwareVersion, string strHardwareName)
        {
            // A null serial number keeps the previous type/SN text. The event list is reloaded for
            // the reported type before DelegateChangeApplicationMode decodes the map.
            if (strSN != null)
                txtDeviceTypeAndSN.Text = type.ToString() + "/" + strSN;

            txtBoard.Text = DeviceVersion.ParseVersionNumber(strFirmwareVersion) + "/" + strHardwareName + "(" + DeviceVersion.ParseVersionNumber(strHardwareVersion) + ")";
            SetDeviceType(type);
        }

        
        /*
         * PROGRESS bar, informations, status messages
         */
        
        private void PrepareProgress(bool showTimeEstimation)
        {
            // _isReading is set before the Read tab is selected, so the Selecting handler already
            // blocks other tabs. Clearing the stored map hides Filters and Charts for the duration
            // of the read.
            _isReading = true;
            this.Cursor = Cursors.WaitCursor;
            cboRWConnection.Enabled = cboDeviceType.Enabled = false;
            txtSN.Enabled = txtRWPIN.Enabled = false;
            btnRead.Enabled = false;
            btnReadFromFile.Enabled = btnSaveToFile.Enabled = false;
            btnCancel.Enabled = true;
            this.rbtReadFromBegining.Enabled = this.rbtReadFromEnd.Enabled = false;
            txtLog.Text = "";
            txtLogFilter.Text = "";
            clearLastFifoMap();
            DelegateChangeProgress(0);
            // The page must be back in the TabControl before it can be selected.
            showHideTabs(tabControlHistory, tabPageRead, true);
            tabControlHistory.SelectedTab = tabPageRead;
            picHistOK.Visible = picHistUnk.Visible = false;
            // The timer only produces output once GPRS byte counts exist, so it runs only when
            // estimation was requested.
            if (showTimeEstimation)
            {
                timerEstimation.Start();
            }
            else
            {
                timerEstimation.Stop();
            }
        }

        private void EndProgress(bool isOK)
        {
            // _isReading is cleared before the Params tab is selected, otherwise the Selecting
            // handler would cancel the switch.
            _isReading = false;
            cboRWConnection.Enabled = true;
            string connName = (cboRWConnection.Items.Count > 0) ? (cboRWConnection.Items[cboRWConnection.SelectedIndex] as String) : null;
            // Re-enables the GPRS-only fields by the same "[GPRS]" name-prefix rule as
            // cboRWConnection_SelectedIndexChanged.
            if (connName != null && connName.StartsWith("[GPRS]"))
            {
                cboDeviceType.Enabled = true;
                txtSN.Enabled = true;
                rbtReadFromBegining.Enabled = rbtReadFromEnd.Enabled = true;
            }
            else
            {
                cboDeviceType.Enabled = false;
                txtSN.Enabled = false;
                rbtReadFromBegining.Enabled = rbtReadFromEnd.Enabled = false;
            }
            txtRWPIN.Enabled = true;
            btnRead.Enabled = true;
            btnReadFromFile.Enabled = btnSaveToFile.Enabled = true;
            btnCancel.Enabled = false;
            // Exactly one status icon is shown: the OK icon on success, the unknown icon
            // otherwise.
            picHistOK.Visible = isOK;
            picHistUnk.Visible = !isOK;
            lblHistTimeLeft.Visible = false;
            timerEstimation.Stop();
            this.Cursor = Cursors.Default;
            showHideTabs(tabControlHistory, tabPageRead, false);
            tabControlHistory.SelectedTab = tabPageParams;
        }

        
        /*
         * MESSAGES
         */

        public void DelegateAddMessage(string strMessage, bool addTime)
        {
            DelegateAddMessage(strMessage, addTime, Forms.Functions.StatusType.NONE);
        }
        public void DelegateAddMessage(string strMessage)
        {
            DelegateAddMessage(strMessage, true, Forms.Functions.StatusType.NONE);
        }
        public void DelegateAddMessage(string strMessage, Forms.Functions.StatusType status)
        {
            DelegateAddMessage(strMessage, true, status);
        }
        /// <summary>
        /// Adds an optional "yyyy-MM-dd HH:mm:ss" timestamp followed by three spaces. DoEvents
        /// repaints the log and processes Cancel clicks during the synchronous reads.
        /// </summary>
        public void DelegateAddMessage(string strMessage, bool addTime, Forms.Functions.StatusType status)
        {
            txtLog.AppendText((addTime ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss   ") : "") + strMessage + Environment.NewLine);

            Application.DoEvents();
        }

        /**

            SAVE & IMPORT hist to file handlers

        */

        private void clearLastFifoMap()
        {
            // Only the map is cleared; the manager and FIFO version keep their old values, but the
            // null map alone hides both tabs.
            _lastFifoMap.map = null;
            showHideTabs(tabControlHistory, tabPageFilters, _lastFifoMap.map != null && _lastFifoMap.map.Length > 0);
            showHideTabs(tabControlHistory, tabPageCharts, _lastFifoMap.map != null && _lastFifoMap.map.Length > 0);
        }
        /// <summary>
        /// Tabs appear only for a non-empty map, and the chart is redrawn right away with the
        /// current series check boxes.
        /// </summary>
        private void setLastFifoMap(byte[] map, IDeviceEventManager deviceEventManager, int fifoVer)
        {
            _lastFifoMap.map = map;
            _lastFifoMap.deviceEventManager = deviceEventManager;
            _lastFifoMap.fifoVer = fifoVer;
            showHideTabs(tabControlHistory, tabPageFilters, _lastFifoMap.map != null && _lastFifoMap.map.Length > 0);
            showHideTabs(tabControlHistory, tabPageCharts, _lastFifoMap.map != null && _lastFifoMap.map.Length > 0);
            if (map != null && map.Length > 0)
            {
                btnChartApply_Click(null, null);
            }
        }

        /// <summary>
        /// Decodes the map into txtLog. The first pass collects lines and colors; each entry line
        /// is tagged with "|" plus its 6-digit entry number plus "|". The second pass uses that tag
        /// to find the entry's color, then renumbers the line and removes the tag.
        /// </summary>
        private void ParseMap(byte[] map, IDeviceEventManager deviceTypeManager, int fifoVer)
        {
            setLastFifoMap(map, deviceTypeManager, fifoVer);

            HistoryParser hp = new HistoryParser(deviceTypeManager, fifoVer, chkDontMerge.Checked);
            hp.Feed(map, fifoVer);
            hp.ResetIteration();

            ArrayList wyniki = new ArrayList();
            ArrayList kolory = new ArrayList();
            ArrayList _wyniki = new ArrayList();
            HistoryPage hPage2 = null, hPage = null;
            int nLine = 1;
            String strPageTitle = LocalResource.EventHistoryPagePattern;
            // hPage2 holds the page of the previous entry, so a verbose page header is written
            // whenever the page object changes.
            for (HistoryEntry he = hp.GetNextHistoryEntry(out hPage); he != null; hPage2 = hPage, he = hp.GetNextHistoryEntry(out hPage))
            {

                if (chkVerbose.Checked)
                {
                    if (hPage != hPage2)
                    {
                        // The page title pattern gets {0} as the sequence number padded to 4
                        // digits, {1} as the page error count and {2} as the entry count, then
                        // dashes up to 160 characters.
                        wyniki.Add(strPageTitle.Replace("{0}", hPage.getSQ().ToString().PadLeft(4, '0')).Replace("{1}", hPage.getPageErrors().Count.ToString()).Replace("{2}", hPage.getHistoryEntriesCount().ToString()).PadRight(lineOfDashes, '-') + "\r\n");
                        kolory.Add(null);
                        foreach (String str in hPage.getPageErrors())
                        {
                            wyniki.Add(str + "\r\n");
                            kolory.Add(null);
                        }
                    }
                }

                String tmp = he.ToString(deviceEventManager.GetDeviceType());
                if (tmp != null)
                {
                    // An entry text "X" with nLine 7 becomes "X|000007|" followed by a newline,
                    // and its color is added to kolory at the same position.
                    wyniki.Add(tmp + "|" + (nLine++).ToString().PadLeft(6, '0') + "|" + Environment.NewLine);
                    kolory.Add(he.getColorForLogGUI());
                }
            }

            // The split yields 3 parts when the entry text has no '|', and the counter is then the
            // middle part. Without verbose headers, wyniki[6] "X|000007|" becomes "000007 X" with
            // color kolory[6]. With four parts, the single '|' inside the text is kept. With more
            // parts, the counter is second to last and the inner pieces are joined without their
            // '|' separators. Lines with fewer parts keep their text and use kolory[i].
            for (int i = 0; i < wyniki.Count; i++)
            {
                string zd = (String)wyniki[i];
                string[] parts = zd.Split(new Char[] { '|' });
                Int32 index = 0;

                if (parts.Length == 3)
                {
                    index = System.Convert.ToInt32(parts[1]) - 1;
                    zd = (i + 1).ToString().PadLeft(6, '0') + " " + parts[0] + parts[2];
                    // Insert followed by RemoveAt replaces element i in place, so the loop's
                    // indices stay valid.
                    wyniki.Insert(i, zd);
                    wyniki.RemoveAt(i + 1);

                    _wyniki.Add(kolory[index]);
                }
                else if (parts.Length == 4)
                {
                    index = System.Convert.ToInt32(parts[2]) - 1;
                    zd = (i + 1).ToString().PadLeft(6, '0') + " " + parts[0] + "|" + parts[1] + parts[3];
                    wyniki.Insert(i, zd);
                    wyniki.RemoveAt(i + 1);

                    _wyniki.Add(kolory[index]);
                }
                else if (parts.Length > 2)
                {
                    var len = parts.Length;
                    index = System.Convert.ToInt32(parts[len - 2]) - 1;
                    zd = (i + 1).ToString().PadLeft(6, '0') + " " + parts[0] + "|";
                    for (int j = 1; j < len - 2; ++j)
                    {
                        zd += parts[j];
                    }
                    zd += parts[len - 1];
                    wyniki.Insert(i, zd);
                    wyniki.RemoveAt(i + 1);

                    _wyniki.Add(kolory[index]);
                }
                else
                {
                    _wyniki.Add(kolory[i]);
                }
            }
            // _wyniki was filled in output order, so color i now belongs to line i.
            kolory = _wyniki;

            for (int i = 0; i < wyniki.Count; i++)
            {
                // SelectionColor is set before AppendText so the appended text takes it. A missing
                // or null color falls back to black.
                if (i < kolory.Count && kolory[i] != null)
                    txtLog.SelectionColor = (Color)kolory[i];
                else
                    txtLog.SelectionColor = Color.Black;
                txtLog.AppendText((String)wyniki[i]);
            }

        }

        /// <summary>
        /// Any status other than eNotConnected logs the error and a cancel notice and returns true.
        /// eNotConnected returns true only after a user cancel; otherwise it returns false and lets
        /// the caller continue.
        /// </summary>
        public bool IsRSOperationReadWriteTerminatedOrRaiseError(SnapException.ErrorStatus recErrMsg, string strError)
        {
            if (recErrMsg != SnapException.ErrorStatus.eNotConnected)
            {
                DelegateAddMessage(strError);
                DelegateAddMessage(LocalResource.OPERATION_CANCELED);
                return true;
            }
            else
            {
                if (_bTerminateRS232)
                {
                    DelegateAddMessage(LocalResource.OPERATION_CANCELED);
                    return true;
                }
            }
            return false;
        }

        
        public void DelegateChangeProgress(int iValue)
        {
            // ProgressBar.Value throws outside Minimum..Maximum, which are 0 and 100 here, so
            // callers must pass percentages.
            prbProgress.Value = iValue;
            lblProgress.Text = iValue.ToString() + " %";

            Application.DoEvents();
        }

        /**
         * GPRS mode
         */
        public void DelegateChangeApplicationMode(bool bCancel, bool bIsFirmware)
        {
            // Called when the GPRS session ends. The UI is restored first, then whatever arrived
            // is decoded, also after a cancel. Clearing _tcpServer keeps a later Cancel from
            // terminating a finished server.
            EndProgress(!bCancel);
            if (_gprsData != null)
            {
                ParseMap(_gprsData, deviceEventManager, _gprsFifoVer);
            }
            _tcpServer = null;
        }

        
        /*
         * SAVE to file
         */


        private void pnlProgress_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // F10 toggles the hidden Verbose, Don't merge and binary-import controls.
            if (e.KeyCode == Keys.F10)
            {
                chkVerbose.Visible = !chkVerbose.Visible;
                chkDontMerge.Visible = !chkDontMerge.Visible;
                btnReadHistFromFile.Visible = !btnReadHistFromFile.Visible;
            }
        }

        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = LocalResource.EventHistorySave;            
            sfd.OverwritePrompt = true;
            sfd.DefaultExt = "elg";
            // The default name turns the type/SN text's '/' into '_' and appends a timestamp,
            // since '/' is not allowed in file names.
            sfd.FileName = txtDeviceTypeAndSN.Text.Replace('/', '_') + "__" + DateTime.Now.ToString("yyyy_MM_dd HH_mm_ss");
            if (_lastFifoMap.map != null)
            {
                // With a stored map, the CSV entry is labelled Extended and is written from the
                // re-parsed map instead of the displayed log.
                sfd.Filter = "Encrypted log files (*.elg)|*.elg|Log files (*.log)|*.log|[Extended] Excel CSV files (*.csv)|*.csv";
            }
            else
            {
                sfd.Filter = "Encrypted log files (*.elg)|*.elg|Log files (*.log)|*.log|Excel CSV files (*.csv)|*.csv";
            }
            if (DialogResult.OK == sfd.ShowDialog())
                try
                {
                    // The format is chosen by the case-sensitive file extension; a name that ends
                    // in neither ".log" nor ".csv" is saved encrypted.
                    if (sfd.FileName.EndsWith(".log"))
                    {
                        StreamWriter sw = new StreamWriter(sfd.FileName, false, Encoding.Default);
                        // The "type/SN#board;" header is written without a newline, so the first
                        // log line follows the ';' on the same line.
                        sw.Write(txtDeviceTypeAndSN.Text + "#" + txtBoard.Text + ";");

                        foreach (string _str in txtLog.Lines)
                            sw.WriteLine(_str);
                        sw.Close();
                    }
                    else if (sfd.FileName.EndsWith(".csv"))
                    {
                        StreamWriter sw = new StreamWriter(sfd.FileName, false, Encoding.Default);
                        if (_lastFifoMap.map != null)
                        {
                            handleExtendedCSVWrite(sw, _lastFifoMap.map, _lastFifoMap.deviceEventManager, _lastFifoMap.fifoVer);
                        }
                        else
                        {
                            handleSimpleCSVWrite(sw, _lastFifoMap.map, _lastFifoMap.deviceEventManager, _lastFifoMap.fifoVer);
                        }
                        
                        sw.Close();
                    }
                    else
                    {
                        // Encrypts the header, the Base64 map and the RTF log;
                        // btnReadFromFile_Click reverses this with the same cipher values.
                        byte[] data = Functions.Encrypt(getLogBytesForEncryption(),
                            _ciperPassPhrase, _ciperSaltValue, _ciperHashAlgorithm, _ciperPasswordIterations, _ciperInitVector, _ciperKeySize);
                        System.IO.File.WriteAllBytes(sfd.FileName, data);
                    }
                    MessageBox.Show(LocalResource.SaveToFileSuccess, LocalResource.EventHistorySave, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(LocalResource.SaveToFileFailure.Replace("{0}",ex.Message), LocalResource.EventHistorySave, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }
        /// <summary>
        /// Writes a fixed column header, then one row per decoded entry, using the stored manager
        /// and FIFO version. Tabs in each entry's extended text become ';' separators through
        /// createCSVEntry.
        /// </summary>
        private void handleExtendedCSVWrite(StreamWriter sw,
            byte[] map, IDeviceEventManager deviceEventManager, int fifoVer)
        {
            
            sw.WriteLine("DEVICE DATE AND TIME;CSQ;BER;BAT_VOL;POWER;ACCEL;GSM;GPRS;SRV;SMS;DATA_CALL;VOICE_CALL;LOW_POWER;LOW_BATT;VERY_LOW_BATT;CHARGING;CHARGER;SERVICE;EVENT;EVENT ADDITIONAL INFO");
            HistoryParser hp = new HistoryParser(deviceEventManager, fifoVer, chkDontMerge.Checked);
            hp.Feed(map, fifoVer);

            HistoryPage hPage;
            hp.ResetIteration();
            for (HistoryEntry he = hp.GetNextHistoryEntry(out hPage); he != null; he = hp.GetNextHistoryEntry(out hPage))
            {
                string line = he.ToExtendedCSVString(deviceEventManager);
                line = createCSVEntry(line);
                sw.WriteLine(line);
            }
        }

        /// <summary>
        /// Builds a simple CSV from the lines shown in txtLog, not from the map.
        /// </summary>
        private void handleSimpleCSVWrite(StreamWriter sw, byte[] p, IDeviceEventManager deviceEventManager, int p_4)
        {
            sw.WriteLine(@"NR;DEVICE DATE AND TIME;CSQ;BER;EVENT;EVENT ADDITIONAL INFO");
            
            foreach (string _line in txtLog.Lines)
            {
                string line = createCSVEntry(_line);
                if(line!=null)
                    sw.WriteLine(line);
            }
        }
        private string createCSVEntry(string line)
        {
            // Only the tab split reaches the result, so "a b\tc\td" becomes "a b;c;d"; spaces
            // inside a field stay as they are.
            List<string> parts = new List<string>(line.Split(new Char[] { '\t' }));
            List<string> head = new List<string>(parts[0].Split(new Char[] { ' ' }));
            head[0] = (String.Join(";", head.ToArray()));
            line = String.Join(";", parts.ToArray());
            
            return line;
        }

        /// <summary>
        /// Parses "D T E (20,0)\tmsg\tx\ty" into "D;T E;20;0;msg;x    y". It returns null when the
        /// line has no tab after position 0, fewer than four space-separated fields before the tab,
        /// or no comma pair inside the parentheses.
        /// </summary>
        private string createCSVEntry_OLD(string line)
        {
            int index = line.IndexOf('\t');
            if (index > 0)
            {
                string line2 = line.Substring(0, index);
                string line1 = line.Substring(index + 1);
                string[] array1 = line2.Split(new Char[] { ' ' });
                if (array1.Length >= 4)
                {
                    string date = array1[0];
                    string hour = array1[1];
                    string eventcode = array1[2];
                    string[] array2 = array1[3].Replace('(', ' ').Replace(')', ' ').Trim().Split(new Char[] { ',' });
                    if (array2.Length > 1)
                    {
                        string strength = array2[0];
                        string ber = array2[1];
                        string _result = date
                            + ";" + hour + " " + eventcode
                            + ";" + strength
                            + ";" + ber;
                        string message = line1;
                        string message2 = "";
                        index = line1.IndexOf('\t');
                        if (index>0)
                        {
                            message = line1.Substring(0, index);
                            message2 = line1.Substring(index + 1).Replace("\t", "    ");
                            
                        }
                        return _result + ";" + message + ";" + message2;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds "typeSN#board#devicetype#fifoVer#base64map#;" followed by the RTF text, in that
        /// order, which setDataFromLogFile expects. It reads _lastFifoMap.deviceEventManager, so
        /// setLastFifoMap must have run earlier.
        /// </summary>
        private byte[] getLogBytesForEncryption()
        {
            StringBuilder res = new StringBuilder();
            res.Append(txtDeviceTypeAndSN.Text+"#");
            res.Append(txtBoard.Text + "#");
            res.Append(Functions.ToString(_lastFifoMap.deviceEventManager.GetDeviceType())+"#");
            res.Append(_lastFifoMap.fifoVer+"#");
            // A missing map is written as empty Base64 so the field count stays the same; on load,
            // an empty map clears the stored one.
            byte[] fifo = _lastFifoMap.map == null ? new byte[0] : _lastFifoMap.map;
            res.Append(Convert.ToBase64String(fifo)+"#");
            byte[] test = Convert.FromBase64String(Convert.ToBase64String(fifo));
            ArraysEqual(test, fifo);
            res.Append(";");
            res.Append(txtLog.Rtf);
            // Encoding.Default is also used when decoding in setLogBytesDecrypted, so both sides
            // must keep the same encoding.
            return Encoding.Default.GetBytes(res.ToString());
        }

        private bool ArraysEqual(byte[] a, byte[] b)
        {
            // Same reference or both null counts as equal. Then exactly one null, or different
            // lengths, counts as unequal. Otherwise the bytes are compared one by one.
            if (a == b || (a == null && b == null))
            {
                return true;
            }

            if ((a != null && b == null) || (a == null && b != null))
            {
                return false;
            }

            if (a.Length != b.Length)
            {
                return false;
            }

            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Opens only .elg files. The stored map is cleared first, so a file without map data
        /// leaves Filters and Charts without data.
        /// </summary>
        private void btnReadFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Title = LocalResource.EventHistoryOpen;
            sfd.DefaultExt = "elg";
            sfd.Filter = "Encrypted log files (*.elg)|*.elg";
            if (DialogResult.OK == sfd.ShowDialog())
                try
                {
                    _lastFifoMap.map = null;
                    bool readsomething = setLogBytesDecrypted(Functions.Decrypt(System.IO.File.ReadAllBytes(sfd.FileName),
                _ciperPassPhrase, _ciperSaltValue, _ciperHashAlgorithm, _ciperPasswordIterations, _ciperInitVector, _ciperKeySize));
                    if (readsomething == true)
                        MessageBox.Show(LocalResource.ReadFromFileSuccess, LocalResource.EventHistoryOpen, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show(LocalResource.ReadFromFileNoData, LocalResource.EventHistoryOpen, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // EndProgress restores the controls and sets the icons. A file with log text
                    // but no map then hides the OK icon, and since the unknown icon was also
                    // hidden, no icon remains.
                    EndProgress(readsomething);
                    if (readsomething == true && _lastFifoMap.map == null)
                        picHistOK.Visible = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(LocalResource.ReadFromFileFailure.Replace("{0}", ex.Message), LocalResource.EventHistoryOpen, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }

        private bool setLogBytesDecrypted(byte[] data)
        {
            return setDataFromLogFile(Encoding.Default.GetString(data));
        }

        /// <summary>
        /// Splits at the first ';': the header is before it and the RTF log after it. Header fields
        /// are separated by '#', so the type/SN and board texts must not contain ';' or '#'. Two or
        /// more fields restore the text boxes; more than four also restore the device type, FIFO
        /// version and map.
        /// </summary>
        private bool setDataFromLogFile(String str)
        {
            int idx = str.IndexOf(';', 0);
            if (idx >= 0)
            {
                String header = str.Substring(0, idx);
                String rtf = str.Substring(idx + 1);
                String[] headerparts = header.Split(new Char[] { '#' });
                if (headerparts.Length > 1)
                {
                    txtDeviceTypeAndSN.Text = headerparts[0];
                    txtBoard.Text = headerparts[1];

                    if (headerparts.Length > 4)
                    {
                        DeviceType devType = DeviceTypeConverter.ToDeviceType(headerparts[2]);
                        SetDeviceType(devType);

                        // A version that is not a number throws here, and btnReadFromFile_Click
                        // reports it as a read failure.
                        int fifoVer = int.Parse(headerparts[3]); 
                        byte[] fifo = Convert.FromBase64String(headerparts[4]);
                        if (fifo == null || fifo.Length == 0)
                        {
                            clearLastFifoMap();
                        }
                        else
                        {
                            setLastFifoMap(fifo, deviceEventManager, fifoVer);
                        }
                    }
                    txtLogFilter.Text = "";
                    try
                    {
                        // Rtf rejects text that is not RTF, so the content is then shown as plain
                        // text.
                        txtLog.Rtf = rtf;       
                    }
                    catch (Exception)
                    {
                        txtLog.Text = rtf;       
                    }
                    
                    return true;
                }
            }
            return false;
        }
        
        private void txtLog_FontChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Decodes a raw binary dump with FIFO version fixed at 1 and the current event manager.
        /// </summary>
        private void btnReadHistFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Title = LocalResource.EventHistoryOpen;
            sfd.DefaultExt = "bin";
            sfd.Filter = "Binary files (*.bin)|*.bin";
            if (DialogResult.OK == sfd.ShowDialog())
            {
                int fifoVer = 1;
                ParseMap(System.IO.File.ReadAllBytes(sfd.FileName), deviceEventManager, fifoVer);
            }
        }

        private void cboRWConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "[GPRS]" prefix enables device type, serial number and read direction. "[MODEM]"
            // re-enables the number field and relabels it as a phone number.
            string connName = (cboRWConnection.Items[cboRWConnection.SelectedIndex] as String);
            if (connName != null)
            {
                if (connName.StartsWith("[GPRS]"))
                {
                    cboDeviceType.Enabled = true;
                    txtSN.Enabled = true;
                    rbtReadFromBegining.Enabled = rbtReadFromEnd.Enabled = true;
                }
                else
                {
                    cboDeviceType.Enabled = false;
                    txtSN.Enabled = false;
                    rbtReadFromBegining.Enabled = rbtReadFromEnd.Enabled = false;
                }

                if (connName.StartsWith("[MODEM]"))
                {
                    txtSN.Enabled = true;
                    lblSN.Text = LocalResource.PhoneNumber;
                }
                else
                    lblSN.Text = LocalResource.SerialNumber;
            }
        }

        private void frmEventHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing during a read cancels the GPRS session and raises the serial/modem flag.
            btnCancel_Click(null, null);
        }

        private void timerEstimation_Tick(object sender, EventArgs e)
        {
            // Runs every 5 seconds. No estimate is made until more than 16 read buffers have
            // arrived, so the first bytes do not skew the rate.
            if (_gprsReadBytes > 16 * CGPRSState.READ_DATA_BUFFER)
            {
                long bytes = _gprsReadBytes;
                long elapsed = (DateTime.UtcNow.Ticks - _gprsReadStart);

                // remaining = total × elapsed / received − elapsed, in ticks. With 100,000 bytes
                // total and 20,000 received after 60 s, this gives 300 − 60 = 240 s, shown as 4
                // minutes.
                long left = ((_gprsData.Length * elapsed) / bytes) - elapsed;
                setGPRSTimeLeft(left);
            }
        }

        private void frmEventHistory_Resize(object sender, EventArgs e)
        {
            // The chart is only anchored top-left, so it is resized by hand to keep covering
            // txtLog.
            SetGraphSize();
        }

        private void SetGraphSize()
        {
            zgcChart.Location = txtLog.Location;
            zgcChart.Size = txtLog.Size;
        }

        private void tabControlHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each non-Params tab shows its own view over the log, and the file buttons appear
            // only on the Params tab.
            zgcChart.Visible = (tabControlHistory.SelectedTab == tabPageCharts);
            txtLogFilter.Visible = (tabControlHistory.SelectedTab == tabPageFilters);
            btnReadFromFile.Visible = btnSaveToFile.Visible = (tabControlHistory.SelectedTab == tabPageParams);
        }

        private void tabControlHistory_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // During a read, any selection other than the Read tab is cancelled.
            if (_isReading && e.TabPage != tabPageRead)
            {
                e.Cancel = true;
            }
        }

        private void btnChartApply_Click(object sender, EventArgs e)
        {
            // With no series checked, the chart is not redrawn and keeps its previous curves.
            if (chkChartBattLevel.Checked ||
                chkChartCharger.Checked ||
                chkChartCharging.Checked ||
                chkChartCSD.Checked ||
                chkChartGPRSConn.Checked ||
                chkChartGSMConn.Checked ||
                chkChartGSMLevel.Checked ||
                chkChartModeServ.Checked ||
                chkChartModeSMS.Checked ||
                chkChartVoice.Checked)
                ShowGraph(zgcChart);
        }

        /// <summary>
        /// Builds curve titles in a fixed order. Signal and battery come first as scaled lines with
        /// symbols; minChartType marks where the on/off status series begin. The stored map is then
        /// re-parsed, and each entry contributes one point per checked series at its device time.
        /// </summary>
        private void ShowGraph(ZedGraphControl zgc)
        {
            this.Cursor = Cursors.WaitCursor;

            // Ten colors and ten symbols, one per check box, indexed by curve position.
            Color[] colors = new Color[] { Color.Red, Color.Blue, Color.Green, Color.Indigo, Color.Brown, Color.Orange,
                Color.Cyan, Color.Lime, Color.HotPink, Color.Yellow };
            ZedGraph.SymbolType[] szsymbol = new ZedGraph.SymbolType[] { ZedGraph.SymbolType.Diamond, ZedGraph.SymbolType.Circle, 
                ZedGraph.SymbolType.Triangle, ZedGraph.SymbolType.Square, ZedGraph.SymbolType.TriangleDown, ZedGraph.SymbolType.Plus,
                ZedGraph.SymbolType.Star, ZedGraph.SymbolType.XCross, ZedGraph.SymbolType.VDash, ZedGraph.SymbolType.HDash };
            String[] curveTitle = new String[10];

            GraphPane pane = zgc.GraphPane;

            int iN = 0;
            if (chkChartGSMLevel.Checked)
            {
                curveTitle[iN++] = chkChartGSMLevel.Text;
            }
            if (chkChartBattLevel.Checked)
            {
                curveTitle[iN++] = chkChartBattLevel.Text;
            }
            int minChartType = iN;
            if (chkChartGSMConn.Checked)
            {
                curveTitle[iN++] = chkChartGSMConn.Text;
            }
            if (chkChartGPRSConn.Checked)
            {
                curveTitle[iN++] = chkChartGPRSConn.Text;
            }
            if (chkChartModeServ.Checked)
            {
                curveTitle[iN++] = chkChartModeServ.Text;
            }
            if (chkChartModeSMS.Checked)
            {
                curveTitle[iN++] = chkChartModeSMS.Text;
            }
            if (chkChartVoice.Checked)
            {
                curveTitle[iN++] = chkChartVoice.Text;
            }
            if (chkChartCSD.Checked)
            {
                curveTitle[iN++] = chkChartCSD.Text;
            }
            if (chkChartCharger.Checked)
            {
                curveTitle[iN++] = chkChartCharger.Text;
            }
            if (chkChartCharging.Checked)
            {
                curveTitle[iN++] = chkChartCharging.Text;
            }

            PointPairList[] list = new PointPairList[iN];

            for (int i = 0; i < iN; ++i)
            {
                list[i] = new PointPairList();
            }

            HistoryParser hp = new HistoryParser(_lastFifoMap.deviceEventManager, _lastFifoMap.fifoVer, chkDontMerge.Checked);
            hp.Feed(_lastFifoMap.map, _lastFifoMap.fifoVer);

            HistoryPage hPage = null;
            String linkDetails = "{0}  [{1:" + pane.XAxis.Scale.Format + "}]";

            hp.ResetIteration();

            for (HistoryEntry he = hp.GetNextHistoryEntry(out hPage); he != null; he = hp.GetNextHistoryEntry(out hPage))
            {
                MonitorEvent me = he.getEvent();
                MonitorEventEx mex = me as MonitorEventEx;
                

                double x = XDate.DateTimeToXLDate(me.getDeviceTime());

                int iL = 0;
                if (chkChartGSMLevel.Checked)
                {                    
                    // Signal quality is capped at 32 and scaled to percent: 16 plots as 50.
                    double y1 = me.getSQ;
                    if (y1 > 32)
                    {
                        y1 = 32;
                    }
                    list[iL++].Add(x, (y1 * 100 / 32), String.Format(linkDetails, me.getSQ, me.getDeviceTime()));
                }
                if (mex != null)
                {
                    if (chkChartBattLevel.Checked)
                    {
                        // Battery voltage is clamped to 3250..4250 mV and mapped linearly onto
                        // 0..100: 3750 mV plots as 50.
                        double bat = mex.getBatt;
                        if(bat > 4250)
                            bat = 4250;
                        if (bat < 3250)
                            bat = 3250;

                        list[iL++].Add(x, ( bat - 3250) * 100 / (1000), String.Format(linkDetails, mex.getBatt.ToString() + "mV", me.getDeviceTime()));                        
                    }
                    // The status series are stacked: each checked, active status adds 10 to the
                    // running total. GSM on, GPRS on and server off give 10, 20, 20. Entries that
                    // are not MonitorEventEx add only the signal point.
                    int y1 = 0;
                    if (chkChartGSMConn.Checked)
                    {
                        y1 += mex.IsGSMStatus ? 10 : 0;
                        list[iL++].Add(x, y1);
                    }
                    if (chkChartGPRSConn.Checked)
                    {
                        y1 += mex.IsGPRSStatus ? 10 : 0;
                        list[iL++].Add(x, y1);
                    }
                    if (chkChartModeServ.Checked)
                    {
                        y1 += mex.IsServerStatus ? 10 : 0;
                        list[iL++].Add(x, y1);
                    }
                    if (chkChartModeSMS.Checked)
                    {
                        y1 += mex.IsSMSModeStatus ? 10 : 0;
                        list[iL++].Add(x, y1);
                    }
                    if (chkChartVoice.Checked)
                    {
                        y1 += mex.IsVoiceCallStatus ? 10 : 0;
                        list[iL++].Add(x, y1);
                    }
                    if (chkChartCSD.Checked)
                    {
                        y1 += mex.IsDataCallStatus ? 10 : 0;
                        list[iL++].Add(x, y1);
                    }
                    if (chkChartCharger.Checked)
                    {
                        y1 += mex.IsChargerConnectedStatus ? 10 : 0;
                        list[iL++].Add(x, y1);
                    }
                    if (chkChartCharging.Checked)
                    {
                        y1 += mex.IsChargeInProgressStatus ? 10 : 0;
                        list[iL++].Add(x, y1);
                    }
                }
            }

            pane.CurveList.Clear();

            for (int i = 0; i < iN; ++i)
            {
                // Points are sorted by time so the gap scan below and the step curves see them in
                // order.
                list[i].Sort();
            }

            // Where two points of the first status series are more than 5 minutes apart, zero
            // points 30 s after the earlier and 30 s before the later are inserted into every
            // status series at the same index. Points at 10:00 and 10:20 gain zeros at 10:00:30
            // and 10:19:30.
            if (iN > minChartType)
            {
                PointPair pp_3 = null;
                for (int i = 0; i < list[minChartType].Count; ++i)
                {
                    PointPair pp_4 = list[minChartType][i];
                    if (pp_3 != null)
                    {
                        DateTime dt3 = XDate.XLDateToDateTime(pp_3.X);
                        DateTime dt4 = XDate.XLDateToDateTime(pp_4.X);
                        if ((dt4 - dt3).TotalMinutes > 5)
                        {
                            PointPair ppPrevGap = new PointPair(XDate.DateTimeToXLDate(dt3.AddSeconds(30)), 0);
                            PointPair ppNextGap = new PointPair(XDate.DateTimeToXLDate(dt4.AddSeconds(-30)), 0);
                            for (int j = minChartType; j < iN; ++j)
                            {
                                list[j].Insert(i, ppPrevGap);
                                list[j].Insert(i + 1, ppNextGap);
                            }
                            // The two inserts push the current point to i+2; moving i there keeps
                            // it as the next "previous" point.
                            i += 2;
                        }
                    }
                    pp_3 = pp_4;
                }

            }

            for (int i = 0; i < iN; ++i)
            {
                if (i >= minChartType)
                {
                    // Status curves are filled forward steps without symbols, so a state holds
                    // until the next entry.
                    LineItem li = pane.AddCurve(curveTitle[i], list[i], colors[i], ZedGraph.SymbolType.None);
                    li.Line.Fill = new ZedGraph.Fill(Color.White, colors[i], 45F);
                    li.Line.IsSmooth = false;
                    li.Line.StepType = ZedGraph.StepType.ForwardStep;
                }                    
                else
                    pane.AddCurve(curveTitle[i], list[i], colors[i], szsymbol[i]);
            }
            pane.Title.Text = LocalResource.EventHistoryChartTitle.Replace("{0}", txtDeviceTypeAndSN.Text);

            // AxisChange recomputes the scales from the new curves before Refresh redraws the
            // chart.
            zgc.AxisChange();
            zgc.Refresh();
            this.Cursor = Cursors.Default;
        }

        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            ShowHistoryFiltered();
        }

        private bool FilterHistoryEntry(MonitorEvent monitorEvent, MonitorEvent monitorEventPrevious)
        {
            // An entry passes when any checked category matches it. Tests and their
            // acknowledgements are dropped unless Tests is checked, even when another checked
            // category matches them.
            return 
                    ((chkFilterEvents.Checked && monitorEvent.isEvent())
                    || (chkFilterLink.Checked && monitorEvent.isLink())
                    || (chkFilterMalfunctions.Checked && monitorEvent.isMalfunction())
                    || (chkFilterPower.Checked && monitorEvent.isPower())
                    || (chkFilterReports.Checked && monitorEvent.isReport())
                    || (chkFilterCommunication.Checked && monitorEvent.isCommunication())
                    || (chkFilterSystem.Checked && monitorEvent.isSystem())
                    || (chkFilterDebug.Checked && monitorEvent.isDebug())
                    || (chkFilterTests.Checked && isTestOrTestAck(monitorEvent, monitorEventPrevious)))
                    && (chkFilterTests.Checked || !isTestOrTestAck(monitorEvent, monitorEventPrevious));
        }

        /// <summary>
        /// Rebuilds txtLogFilter from the stored map and numbers only the matching lines, from 1.
        /// The previous event is tracked whether or not it matched, so acknowledgement detection
        /// sees the true predecessor. Passing false shows every entry.
        /// </summary>
        private void ShowHistoryFiltered(Boolean useFilter = true)
        {
            this.Cursor = Cursors.WaitCursor;
            txtLogFilter.Text = "";

            HistoryParser hp = new HistoryParser(_lastFifoMap.deviceEventManager, _lastFifoMap.fifoVer, chkDontMerge.Checked);
            hp.Feed(_lastFifoMap.map, _lastFifoMap.fifoVer);
            DeviceType devType = _lastFifoMap.deviceEventManager.GetDeviceType();

            HistoryPage hPage = null;
            hp.ResetIteration();
            ArrayList wyniki = new ArrayList();
            ArrayList kolory = new ArrayList();
            int nLine = 1;
            MonitorEvent monitorEventPrevious = null;
            HistoryEntry he;
            while ((he = hp.GetNextHistoryEntry(out hPage)) != null)
            {
                MonitorEvent monitorEvent = he.getEvent();                

                Boolean isMatch = true;
                if (useFilter && !FilterHistoryEntry(monitorEvent, monitorEventPrevious))
                {
                    isMatch = false;
                }

                if (isMatch)
                {
                    String tmp = he.ToString(devType);
                    if (tmp != null)
                    {
                        wyniki.Add((nLine++).ToString().PadLeft(6, '0') + " " + tmp + Environment.NewLine);
                        kolory.Add(he.getColorForLogGUI());
                    }
                }

                monitorEventPrevious = monitorEvent;
            }

            for (int i = 0; i < wyniki.Count; i++)
            {
                if (i < kolory.Count && kolory[i] != null)
                    txtLogFilter.SelectionColor = (Color)kolory[i];
                else
                    txtLogFilter.SelectionColor = Color.Black;
                txtLogFilter.AppendText((String)wyniki[i]);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A test entry counts, and so does a successful-send communication event less than 12 s
        /// after a test entry: 8 s counts as its acknowledgement, 15 s does not.
        /// </summary>
        private bool isTestOrTestAck(MonitorEvent me, MonitorEvent mePrev)
        {
            if (me.isTest())
                return true;
            if (mePrev!=null && me.isCommunicationSendingOK() && mePrev.isTest())
            {
                TimeSpan ts = new TimeSpan(me.getDeviceTime().Ticks - mePrev.getDeviceTime().Ticks);
                return ts.TotalSeconds < 12;
            }
            return false;
        }

        private void frmEventHistory_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the access-code box once the form is visible, since that is
            // usually the first field filled before a read.
            txtRWPIN.Focus();
        }
    }
}
