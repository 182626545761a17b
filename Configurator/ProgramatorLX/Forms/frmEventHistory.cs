/*
 * Reads a device's event history and shows, filters, charts, saves and reloads it. A read starts
 * in btnRead_Click, which locks the UI through PrepareProgress and then branches by connection
 * type. Serial, MINIPROG and modem reads run on the UI thread, kept responsive by
 * Application.DoEvents, and stop early when _bTerminateRS232 is set. GPRS reads run a TCPServer on
 * a background thread that reports back through the Delegate* callbacks, which fill _gprsData
 * until DelegateChangeApplicationMode ends the read. Each path hands the raw FIFO bytes to
 * parseMap, which stores them in _lastFifoMap; filtering, charting, extended CSV and encrypted
 * saving later re-parse that one stored copy. InitForm must run before the form loads, because
 * frmEventHistory_Load reads _appSettings.
 */
using EFLASH = Configurator.Logic.Device.Memory.EFLASH;
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using Functions = Configurator.Functions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using ProgramatorLX.Common;
using ProgramatorLX.Konfiguracja;
using ProgramatorLX.Monitor;
using ProgramatorLX.Connection.MODEM;

using ZedGraph;

namespace ProgramatorLX.Forms
{
    /// <summary>
    /// Podgląd historii zdarzeń
    /// </summary>
    public partial class frmEventHistory : Form
    {
        //Definicje zmiennych
        ResourceManager manager;
        CultureInfo cul;

        /// <summary>
        /// Assigned only in InitForm; frmEventHistory_Load reads its Connection list, so InitForm
        /// has to be called before the form is shown.
        /// </summary>
        private AppSettings _appSettings;
        /// <summary>
        /// Starts as the type given to InitForm. The serial and modem reads overwrite it once the
        /// device is identified, and DelegateSetTypeVersionAndSN overwrites it during a GPRS read.
        /// parseMap and the filter view use it to render entries.
        /// </summary>
        ENDeviceType _deviceType;
        /// <summary>
        /// Cancel flag shared by every synchronous read step. btnCancel_Click and form closing set
        /// it, each read resets it to false at its start, and it is passed by ref into the RSSnap
        /// commands, which may also change it. The reads check it between steps and return when it
        /// is set.
        /// </summary>
        bool _bTerminateRS232;
        /// <summary>
        /// Buffer for a GPRS read. DelegateHistorySize allocates it at the size the server reports,
        /// DelegateHistoryPacketReceived copies packets into it, and DelegateChangeApplicationMode
        /// parses it if it is non-null. It is nulled at the start of each GPRS read, so a session
        /// that never reports a size parses nothing.
        /// </summary>
        byte[] _gprsData;
        /// <summary>
        /// UTC tick count taken when the history size becomes known; timerEstimation_Tick measures
        /// elapsed time from it.
        /// </summary>
        long _gprsReadStart;
        /// <summary>
        /// Running count of received packet bytes, including packets the bounds check rejects.
        /// timerEstimation_Tick uses it as the bytes-read figure.
        /// </summary>
        long _gprsReadBytes;
        /// <summary>
        /// FIFO format version reported with the GPRS history size, later passed to parseMap
        /// together with _gprsData.
        /// </summary>
        int _gprsFifoVer;

        /// <summary>
        /// Non-null while a GPRS read is running, so btnCancel_Click can call Terminate on it.
        /// DelegateChangeApplicationMode clears it.
        /// </summary>
        TCPServer _tcpServer;

        //mapa do generowania CSV i innych rzeczy, nie aktualizowana przez filtrowanie
        private FifoMap _lastFifoMap;

        //Obiekt bufera steującego do odczytu
        System.IO.Ports.SerialPort serialPort;

        //CONST
        private static int _lastComboPosition = 0;
        /// <summary>
        /// These six values go in the same order to Functions.Encrypt when saving .elg files and to
        /// Functions.Decrypt when opening them. Changing any of them would stop files saved with
        /// the old values from decrypting to the same text.
        /// </summary>
        private static string _ciperPassPhrase = "<CIPHER_PASSPHRASE>";
        private static string _ciperSaltValue = "<CIPHER_SALT>";
        private static string _ciperHashAlgorithm = "MD5";
        private static int _ciperPasswordIterations = 2;
        private static string _ciperInitVector = "@1B2c3D4e5F6g7H8";
        private static int _ciperKeySize = 256;

        /// <summary>
        /// Creates _lastFifoMap before InitializeComponent, so clearLastFifoMap and setLastFifoMap
        /// never meet a null holder.
        /// </summary>
        public frmEventHistory(ResourceManager manager, CultureInfo cul)
        {
            this.manager = manager;
            this.cul = cul;
            _lastFifoMap = new FifoMap();
            InitializeComponent();
        }


        bool _isReading;
        /// <summary>
        /// The ref parameters are only read: the form keeps references to the caller's AppSettings
        /// and SerialPort objects, so serial reads here use and close the same port instance as the
        /// caller. The rest of the method replaces the designer's fixed captions with texts from
        /// the resource manager or frmProgLX.ResourceConstans.
        /// </summary>
        public void InitForm(ref AppSettings appSettings, ref SerialPort serialPort, ENDeviceType deviceType)
        {
            _appSettings = appSettings;
            this.serialPort = serialPort;
            _deviceType = deviceType;

            this.Text = manager.GetString("EventHistory", cul);
            this.lblRWConnection.Text = frmProgLX.ResourceConstans.ChooseConnection;
            this.lblRWPIN.Text = frmProgLX.ResourceConstans.AccessCode;
            this.btnRead.Text = frmProgLX.ResourceConstans.MSG_TITLE_READ;
            this.lblDeviceTypeAndSN.Text = frmProgLX.ResourceConstans.DeviceTypeAndSN;
            this.lblBoard.Text = frmProgLX.ResourceConstans.FirmwareAndHardware;
            this.btnSaveToFile.Text = manager.GetString("EventHistorySave", cul);
            this.btnReadFromFile.Text = manager.GetString("EventHistoryOpen", cul);
            this.lblDeviceType.Text = frmProgLX.ResourceConstans.DeviceType;
            this.lblSN.Text = frmProgLX.ResourceConstans.SerialNumber;
            this.rbtReadFromEnd.Text = manager.GetString("ReadFromEnd", cul);
            this.rbtReadFromBegining.Text = manager.GetString("ReadFromBegining", cul);
            this.btnCancel.Text = frmProgLX.ResourceConstans.Cancel;

            this.tabPageParams.Text = manager.GetString("EventHistoryPageParams", cul);
            this.tabPageRead.Text = manager.GetString("EventHistoryPageRead", cul);
            this.tabPageFilters.Text = manager.GetString("EventHistoryPageFilters", cul);
            this.tabPageCharts.Text = manager.GetString("EventHistoryPageCharts", cul);

            this.chkChartBattLevel.Text = manager.GetString("EventHistoryChartBattLevel", cul);
            this.chkChartCharger.Text = manager.GetString("EventHistoryChartCharger", cul);
            this.chkChartCharging.Text = manager.GetString("EventHistoryChartCharging", cul);
            this.chkChartCSD.Text = manager.GetString("EventHistoryChartCSD", cul);
            this.chkChartGPRSConn.Text = manager.GetString("EventHistoryChartGPRSConn", cul);
            this.chkChartGSMConn.Text = manager.GetString("EventHistoryChartGSMConn", cul);
            this.chkChartGSMLevel.Text = manager.GetString("EventHistoryChartGSMLevel", cul);
            this.chkChartModeServ.Text = manager.GetString("EventHistoryChartModeServ", cul);
            this.chkChartModeSMS.Text = manager.GetString("EventHistoryChartModeSMS", cul);
            this.chkChartVoice.Text = manager.GetString("EventHistoryChartVoice", cul);

            this.chkFilterCommunication.Text = manager.GetString("EventHistoryFilterCommunication", cul);
            this.chkFilterDebug.Text = manager.GetString("EventHistoryFilterDebug", cul);
            this.chkFilterEvents.Text = manager.GetString("EventHistoryFilterEvents", cul);
            this.chkFilterLink.Text = manager.GetString("EventHistoryFilterLink", cul);
            this.chkFilterMalfunctions.Text = manager.GetString("EventHistoryFilterMalfunctions", cul);
            this.chkFilterPower.Text = manager.GetString("EventHistoryFilterPower", cul);
            this.chkFilterReports.Text = manager.GetString("EventHistoryFilterReports", cul);
            this.chkFilterSystem.Text = manager.GetString("EventHistoryFilterSystem", cul);
            this.chkFilterTests.Text = manager.GetString("EventHistoryFilterTests", cul);

            // Chained assignment gives both Apply buttons the same caption.
            btnChartApply.Text =
            btnFilterApply.Text = frmProgLX.ResourceConstans.Apply;
        }

        /// <summary>
        /// Tabs are hidden by removing their page from TabPages and shown by adding it back. The
        /// call is idempotent: showing a page that is present, or hiding one that is absent, does
        /// nothing. A page added back goes to the end, so the visible order follows the order in
        /// which pages are re-added.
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
            else
            {
                if (visible)
                {
                    ctrl.TabPages.Add(page);
                }
            }
        }

        /// <summary>
        /// Fills the connection list, then restores _lastComboPosition only when the list has that
        /// many entries, which avoids an out-of-range index. It resets the progress bar, whose
        /// designer value is 40, and stacks the chart and the filter box exactly over txtLog so tab
        /// changes only toggle visibility. Only the parameters tab stays visible until a read
        /// starts or data is loaded.
        /// </summary>
        private void frmEventHistory_Load(object sender, EventArgs e)
        {
            Functions.PopulateConnection(
                _appSettings.Connection, null,
                ref this.cboRWConnection,
                true,
                true,
                true
                );
            if (cboRWConnection.Items.Count > _lastComboPosition)
                this.cboRWConnection.SelectedIndex = _lastComboPosition;
            this.prbProgress.Value = this.prbProgress.Minimum;
            this.cboDeviceType.SelectedIndex = 0;
            SetGraphSize();
            // txtLogFilter must cover txtLog exactly, because
            // tabControlHistory_SelectedIndexChanged shows it on top instead of moving it.
            txtLogFilter.Location = txtLog.Location;
            txtLogFilter.Size = txtLog.Size;

            // The pane is configured once here; ShowGraph only replaces its curves and title.
            CreateGraph(zgcChart);

            showHideTabs(tabControlHistory, tabPageRead, false);
            showHideTabs(tabControlHistory, tabPageFilters, false);
            showHideTabs(tabControlHistory, tabPageCharts, false);
        }

        /// <summary>
        /// Enables scroll, pan and zoom on both axes. The X axis is a date axis, which expects the
        /// XDate values ShowGraph produces. The Y axis is fixed at 0 to 100, shown with a percent
        /// sign, because ShowGraph scales its level series into that range.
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

            // Get a reference to the GraphPane instance in the ZedGraphControl
            GraphPane pane = zgc.GraphPane;
            // Set the Title
            pane.Title.Text = manager.GetString("EventHistoryChartTitle", cul);
            // Set the XAxis title
            pane.XAxis.Title.Text = manager.GetString("DateAndTime", cul);

            // ShowGraph builds its point tooltips from this same format string, so changing it
            // also changes the time shown in the tooltips.
            pane.XAxis.Scale.Format = "dd-MMM HH:mm:ss";
            pane.XAxis.Scale.MinAuto = true;
            pane.XAxis.Scale.MaxAuto = true;
            pane.XAxis.Scale.FormatAuto = true;
            // Set the YAxis title
            pane.YAxis.Title.Text = manager.GetString("Level", cul);
            // Fixed range instead of auto-scaling: GSM and battery levels are normalized to
            // percent, and the stacked state series stay far below 100 unless many are checked.
            pane.YAxis.Scale.Max = 100.0;
            pane.YAxis.Scale.Min = 0.0;
            pane.YAxis.Scale.Format = "0'%'";

            // Set the XAxis to date type
            pane.XAxis.Type = AxisType.Date;
            // Fill the axis background with a gradient
            pane.Chart.Fill = new Fill(Color.Gray, Color.FromArgb(255, 255, 166), 90F);
            // Fill the pane background with a color gradient
            pane.Fill = new Fill(Color.FromArgb(205, 205, 255), Color.FromArgb(235, 235, 255), 90F);

        }

        /// <summary>
        /// PrepareProgress runs first so the log is cleared and the controls are locked before any
        /// step adds a message. Functions.GetConnection fills either gprs or rs depending on the
        /// returned type. The RS, MINIPROG and modem branches block until done and call EndProgress
        /// themselves. The GPRS branch returns at once and the read finishes later in
        /// DelegateChangeApplicationMode.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            //przygotuj progress bar
            PrepareProgress();

            GPRS gprs;
            RS232 rs;
            Functions.ConnType cType = Functions.GetConnection(ref _appSettings.Connection, cboRWConnection.SelectedItem as string, out gprs, out rs);

            if (cType == Functions.ConnType.RS)
            {
                ReadHistoryRS232(rs);
            }
            else if (cType == Functions.ConnType.GPRS)
            {
                // txtSN serves two purposes: it holds the device serial number for GPRS and the
                // phone number for the modem. cboRWConnection_SelectedIndexChanged relabels it to
                // match.
                gprs.SerialNumber = txtSN.Text.Trim();
                // Maps combo position to a device code: 0 gives "lx", 1 "ag", 2 "at", and any
                // other index, including 3, gives "cp". The branches follow the item order set in
                // the designer, so reordering those items changes which code is sent.
                gprs.DeviceType =
                    cboDeviceType.SelectedIndex == 0 ? "lx" :
                    cboDeviceType.SelectedIndex == 1 ? "ag" :
                    cboDeviceType.SelectedIndex == 2 ? "at" :
                    "cp";
                ReadHistoryGPRS(gprs);
            }
            else if (cType == Functions.ConnType.Modem)
            {
                rs.PhoneNumber = txtSN.Text.Trim();
                ReadHistoryModem(rs);
            }
            else if (cType == Functions.ConnType.MINIPROG)
            {
                // MINIPROG uses the serial path with the extra open-retry and programming-mode
                // handshake in ReadHistoryRS232.
                rs.MINIPROG = true;
                ReadHistoryRS232(rs);
            }
        }

        /// <summary>
        /// Builds a TCPServer in History mode and subscribes every callback before starting the
        /// thread, so no early notification is lost. The thread is a background thread, so it does
        /// not keep the process alive after the UI exits. Progress, device details, the password
        /// prompt, read options and history data all come back through the Delegate* methods below.
        /// </summary>
        private void ReadHistoryGPRS(GPRS gprs)
        {
            // Clears the counters so the estimation timer does not extrapolate from a previous
            // session.
            _gprsReadBytes = 0;
            _gprsData = null;

            _tcpServer = new TCPServer(
                this,
                gprs,
                txtRWPIN.Text,
                null, null, //firmware
                TCPServerWorkingMode.History,
                ENDeviceType.NONE,
                false,
                this._appSettings
            );

            _tcpServer.ChangeProgress += DelegateChangeProgress;
            _tcpServer.ChangeApplicationMode += DelegateChangeApplicationMode;
            _tcpServer.AddMessage += DelegateAddMessage;
            _tcpServer.SetTypeVersionAndSN += DelegateSetTypeVersionAndSN;
            _tcpServer.AskAboutSOLTAZOPassword += DelegatAskAboutSOLTAZOPassword;
            _tcpServer.HistorySize += DelegateHistorySize;
            _tcpServer.HistoryPacketReceived += DelegateHistoryPacketReceived;
            _tcpServer.HistoryReadFromBegining += DelegateHistoryReadFromBegining;
            _tcpServer.HistoryReadVerbose += DelegateHistoryReadVerbose;

            Thread t1 = new Thread(new ThreadStart(_tcpServer.ThreadTask));
            t1.IsBackground = true;
            t1.Start();
        }

        /// <summary>
        /// Runs the same command sequence as ReadHistoryRS232 over the modem's own port after
        /// dialing: optional PIN, product ID and version, soft modules and flash size, device type,
        /// firmware, board, serial number, FIFO range and version, the memory read, then parsing.
        /// The early returns inside try still pass through finally, so the modem is always closed
        /// and EndProgress runs with isOk still false unless parsing was reached.
        /// </summary>
        private void ReadHistoryModem(RS232 rs)
        {
            string protectionPin = this.txtRWPIN.Text;
            this._bTerminateRS232 = false;
            bool isOk = false;

            GSMModem modem = new GSMModem(rs);
            try
            {
                if (!TryToConnectMODEM(modem))
                    return;

                // The adapter wraps the modem's serial port, not the form's serialPort, and gets
                // true as its second argument where the direct serial path passes false.
                SNAPInputOutputAdapter ioAdapter = new SNAPInputOutputAdapter(modem.m_serialPort, true);

                bool errValid = false;
                string strError = "";

                //wysłanie kodu dostępu
                if (protectionPin != null && protectionPin.Length > 0)
                {
                    DelegateAddMessage(frmProgLX.ResourceConstans.StepCheckPIN);
                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_CheckPIN(ref ioAdapter, protectionPin, ref strError, ref _bTerminateRS232, out errValid), strError))
                        return;
                }

                // Checked after each step because a command can return OK while the user has
                // pressed Cancel in the meantime; DelegateAddMessage's DoEvents is what lets that
                // click be processed.
                if (_bTerminateRS232)
                    return;

                DelegateAddMessage(frmProgLX.ResourceConstans.StepGetDeviceInfo);

                //odczyt prod id

                serialPort.ReadTimeout = 2400; //zwiększamy timeout wykonania komend (zmniejszony jest timeout operacji transferu bijacego na nim)

                string strProdID = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref ioAdapter, ref strProdID, ref strError, ref _bTerminateRS232), strError))
                    return;

                if (_bTerminateRS232)
                    return;

                //odczyt prod ver
                string strProdVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref ioAdapter, ref strProdVer, ref strError, ref _bTerminateRS232), strError))
                    return;

                if (_bTerminateRS232)
                    return;

                //spróbuj odczytać ID SnapSoftModules
                string struiNSnapSoftModules = "";
                string struiFlashSize = "";

                // The results of these two commands are not checked. When the device does not
                // answer them, the strings stay empty and go to device-type detection as they are.
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref ioAdapter, ref struiNSnapSoftModules, ref strError, ref _bTerminateRS232);
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref ioAdapter, ref struiFlashSize, ref strError, ref _bTerminateRS232);

                if (_bTerminateRS232) return;

                // The device type is derived from all four strings; ENDeviceType.NONE means an
                // unrecognized combination, and the read stops after logging it.
                ENDeviceType eNDeviceTypeResult = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(strProdID, strProdVer, struiNSnapSoftModules, struiFlashSize);

                if (eNDeviceTypeResult == ENDeviceType.NONE)
                {
                    DelegateAddMessage(frmProgLX.ResourceConstans.DeviceUnknown);
                    DelegateAddMessage(frmProgLX.ResourceConstans.StepReadWasCanceled);
                    return;
                }
                if (_bTerminateRS232) return;

                //odczyt firmware version
                string strFirmwareVersion = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FVERSION, ref ioAdapter, ref strFirmwareVersion, ref strError, ref _bTerminateRS232), strError))
                    return;

                if (_bTerminateRS232)
                    return;

                //odczyt board versgion                        
                string strBVersion = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_BOARD_VER, ref ioAdapter, ref strBVersion, ref strError, ref _bTerminateRS232), strError))
                    return;

                if (_bTerminateRS232)
                    return;

                // Firmware and board versions are formatted as "firmware/hardware". The board
                // version is parsed as hexadecimal, so an empty or non-hex answer throws, and the
                // catch block below logs it and reports the read as cancelled.
                this.txtBoard.Text = frmProgLX.parseVersionNumber(strFirmwareVersion) + "/" + frmProgLX.parseVersionNumber(RSSnap.GetFirmware(uint.Parse(strBVersion, System.Globalization.NumberStyles.HexNumber)));

                string strSN = "";
                //odczyt nr seryjnego
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SERIAL, ref ioAdapter, ref strSN, ref strError, ref _bTerminateRS232), strError))
                    return;

                // The identified type replaces the one given to InitForm and is the type used to
                // parse the history.
                _deviceType = eNDeviceTypeResult;
                this.txtDeviceTypeAndSN.Text = eNDeviceTypeResult.ToString() + "/" + strSN;
                //odczyt historii
                if (_bTerminateRS232)
                    return;

                //odczyt zakresu fifo zdarzeń
                string strFifoBegin = "";
                // The FIFO range and version commands are not error-checked. An unanswered query
                // leaves its string empty, and the Length checks below treat that as unsupported
                // history.
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_EFIFO_BEGIN, ref ioAdapter, ref strFifoBegin, ref strError, ref _bTerminateRS232);
                if (_bTerminateRS232)
                    return;
                string strFifoEnd = "";
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_EFIFO_END, ref ioAdapter, ref strFifoEnd, ref strError, ref _bTerminateRS232);
                if (_bTerminateRS232)
                    return;

                string strFifoVersion = "";
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_EFIFO_VERSION, ref ioAdapter, ref strFifoVersion, ref strError, ref _bTerminateRS232);
                if (_bTerminateRS232)
                    return;

                // A version that fails to parse stays 0 and is still passed to isFifoVersionValid,
                // which decides whether it is readable.
                int fifoVersion = 0;
                int.TryParse(strFifoVersion, System.Globalization.NumberStyles.HexNumber,
                            System.Globalization.NumberFormatInfo.InvariantInfo, out fifoVersion);

                if (((strFifoBegin.Length > 0) && (strFifoEnd.Length > 0)) && (Configurator.Logic.Device.Memory.MemoryMap.isFifoVersionValid(fifoVersion)))
                {
                    int iFifoBegin = int.Parse(strFifoBegin, System.Globalization.NumberStyles.HexNumber);
                    int iFifoEnd = int.Parse(strFifoEnd, System.Globalization.NumberStyles.HexNumber);
                    // Reads only a forward, non-empty range below 10 MiB (10,485,760 bytes).
                    // Example: begin 0x10000 and end 0x90000 give 0x80000 = 524,288 bytes, which
                    // passes and becomes the buffer size. Begin 0, or end at or below begin, falls
                    // to the unsupported message.
                    if ((((iFifoBegin > 0) && (iFifoEnd > 0))) && (iFifoBegin < iFifoEnd) && ((iFifoEnd - iFifoBegin) < (10 * 1024 * 1024)))
                    {
                        DelegateAddMessage(manager.GetString("StepGetDeviceEventHistory", cul));
                        //odczytaj bufor fifo
                        //alokacja danych na ale nie więcej niż około 10 MB
                        byte[] dataEventHistory = new byte[iFifoEnd - iFifoBegin];
                        // Fills dataEventHistory from device address iFifoBegin, decoding with
                        // fifoVersion. It reports progress from 0 to 100 through
                        // DelegateChangeProgress, and stops on error or on the cancel flag like
                        // the other steps.
                        if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_G_READMEM(ref ioAdapter, ref strError, protectionPin, ref dataEventHistory, iFifoBegin, true, fifoVersion, ref _bTerminateRS232, this, new RSSnap.RSSnap_DelegateSetProgress(DelegateChangeProgress), 0, 100), strError))
                            return;

                        //koniec transmisji

                        serialPort.Close();
                        DelegateAddMessage(frmProgLX.ResourceConstans.StepCloseConnection);

                        DelegateAddMessage(frmProgLX.ResourceConstans.StepReadSUCCESSFUL);
                        //przetworzenie historii i dodanie do obiektu monitora
                        DelegateAddMessage(manager.GetString("EventHistoryBeginLog", cul).
                            PadRight(160, '-'), false);
                        // Parsing runs only after the port is closed, and setting isOk afterwards
                        // means a parse exception still ends with the unknown-result icon.
                        this.parseMap(dataEventHistory, this._deviceType, fifoVersion);
                        isOk = true;
                    }
                    else
                    {
                        DelegateAddMessage(manager.GetString("StepDeviceHistoryUnsupported", cul));
                    }
                }
                else
                {
                    DelegateAddMessage(manager.GetString("StepDeviceHistoryUnsupported", cul));
                }
            }
            catch (Exception exc)
            {
                // Any exception, including parse errors from the hex conversions, ends the read
                // with its message and a cancellation note instead of reaching the caller.
                DelegateAddMessage(exc.Message);
                DelegateAddMessage(frmProgLX.ResourceConstans.StepReadWasCanceled);
            }
            finally
            {
                // The modem is closed whether the read succeeded, returned early or threw;
                // EndProgress then unlocks the controls and shows the OK or unknown icon.
                modem.close();
                this.EndProgress(isOk);
            }
        }

        /// <summary>
        /// Reads history over the form's shared serialPort, closing it first if it is open and then
        /// pointing it at the chosen port. For MINIPROG it retries opening and polls until the
        /// device answers, because the device must first switch into programming mode. From the PIN
        /// check on, the steps match ReadHistoryModem, with a request to return to diagnostic mode
        /// before closing.
        /// </summary>
        private void ReadHistoryRS232(RS232 rs)
        {
            string strComPort = rs.PortName;
            string protectionPin = this.txtRWPIN.Text;
            this._bTerminateRS232 = false;
            bool isOk = false;

            SNAPInputOutputAdapter ioAdapter = new SNAPInputOutputAdapter(serialPort, false);
            string str_byteArrayReceived = "";

            try
            {
                if (serialPort.IsOpen)
                    serialPort.Close();
                //odczyt PIN'u
                serialPort.PortName = strComPort;
                // The longer 5 s timeout covers connecting and the PIN check; it drops to 2.4 s
                // before the device-info commands.
                serialPort.ReadTimeout = 5000; //zwiększamy timeout wykonania komend (zmniejszony jest timeout operacji transferu bijacego na nim)

                DelegateAddMessage(frmProgLX.ResourceConstans.RS_CONNECT_TO_PORT);

                bool errValid = false;

                string strProdID = "";

                if (rs.MINIPROG)
                {
                    this.serialPort.ReadTimeout = 2000;

                    // Up to three open attempts. An UnauthorizedAccessException (port held
                    // elsewhere) is rethrown to the outer catch at once, while any other failure
                    // is logged as the switch prompt and retried.
                    for (int i = 0; (i < 3) && (!this.serialPort.IsOpen); i++)
                    {
                        try
                        {
                            this.serialPort.Open();
                        }
                        catch (UnauthorizedAccessException)
                        {
                            throw;
                        }
                        catch (Exception)
                        {
                            DelegateAddMessage(frmProgLX.ResourceConstans.RS_BT_SWITCH);
                        }
                    }

                    // The adapter is recreated over the port after it has been opened.
                    ioAdapter = new SNAPInputOutputAdapter(this.serialPort, false);

                    RSSnap.Send_SetProgrammingModeRequest(ref ioAdapter, ref str_byteArrayReceived);

                    int i2 = 0;


                    DelegateAddMessage(frmProgLX.ResourceConstans.RS_BT_SWITCH);

                    // Polls up to ten times, one second apart, with a PIN check and a product-ID
                    // request until the ID comes back non-empty. Example: an answer on the third
                    // pass sets i2 to 10, the increment makes it 11, and the loop ends after that
                    // pass's one-second sleep. The cancel flag is cleared on every pass, so a
                    // failure flagged by these commands does not end the read.
                    while (i2 < 10)
                    {
                        RSSnap.SnapCommand_CheckPIN(ref ioAdapter, protectionPin, ref str_byteArrayReceived, ref _bTerminateRS232, out errValid);
                        RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref ioAdapter, ref strProdID, ref str_byteArrayReceived, ref _bTerminateRS232);

                        if (strProdID != "") i2 = 10;

                        i2++;
                        _bTerminateRS232 = false;
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                else
                {
                    this.serialPort.Open();

                }

                //wysłanie kodu dostępu
                if (protectionPin != null && protectionPin.Length > 0)
                {
                    DelegateAddMessage(frmProgLX.ResourceConstans.StepCheckPIN);
                    // A PIN is sent only when one was typed; an empty field skips straight to
                    // device identification.
                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_CheckPIN(ref ioAdapter, protectionPin, ref str_byteArrayReceived, ref _bTerminateRS232, out errValid), str_byteArrayReceived))
                        return;
                }

                if (_bTerminateRS232)
                    return;

                DelegateAddMessage(frmProgLX.ResourceConstans.StepGetDeviceInfo);

                //odczyt prod id

                serialPort.ReadTimeout = 2400; //zwiększamy timeout wykonania komend (zmniejszony jest timeout operacji transferu bijacego na nim)

                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref ioAdapter, ref strProdID, ref str_byteArrayReceived, ref _bTerminateRS232), str_byteArrayReceived))
                    return;

                if (_bTerminateRS232)
                    return;

                //odczyt prod ver
                string strProdVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref ioAdapter, ref strProdVer, ref str_byteArrayReceived, ref _bTerminateRS232), str_byteArrayReceived))
                    return;

                if (_bTerminateRS232)
                    return;

                //spróbuj odczytać ID SnapSoftModules
                string struiNSnapSoftModules = "";
                string struiFlashSize = "";

                // As on the modem path, these two answers are optional and unchecked; empty
                // strings go to device-type detection.
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref ioAdapter, ref struiNSnapSoftModules, ref str_byteArrayReceived, ref _bTerminateRS232);
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref ioAdapter, ref struiFlashSize, ref str_byteArrayReceived, ref _bTerminateRS232);

                if (_bTerminateRS232) return;

                ENDeviceType eNDeviceTypeResult = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(strProdID, strProdVer, struiNSnapSoftModules, struiFlashSize);

                if (eNDeviceTypeResult == ENDeviceType.NONE)
                {
                    DelegateAddMessage(frmProgLX.ResourceConstans.DeviceUnknown);
                    DelegateAddMessage(frmProgLX.ResourceConstans.StepReadWasCanceled);
                    return;
                }
                if (_bTerminateRS232) return;

                //odczyt firmware version
                string strFirmwareVersion = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FVERSION, ref ioAdapter, ref strFirmwareVersion, ref str_byteArrayReceived, ref _bTerminateRS232), str_byteArrayReceived))
                    return;

                if (_bTerminateRS232)
                    return;

                //odczyt board versgion                        
                string strBVersion = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_BOARD_VER, ref ioAdapter, ref strBVersion, ref str_byteArrayReceived, ref _bTerminateRS232), str_byteArrayReceived))
                    return;

                if (_bTerminateRS232)
                    return;

                this.txtBoard.Text = frmProgLX.parseVersionNumber(strFirmwareVersion) + "/" + frmProgLX.parseVersionNumber(RSSnap.GetFirmware(uint.Parse(strBVersion, System.Globalization.NumberStyles.HexNumber)));

                string strSN = "";
                //odczyt nr seryjnego
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SERIAL, ref ioAdapter, ref strSN, ref str_byteArrayReceived, ref _bTerminateRS232), str_byteArrayReceived))
                    return;

                _deviceType = eNDeviceTypeResult;
                this.txtDeviceTypeAndSN.Text = eNDeviceTypeResult.ToString() + "/" + strSN;
                //odczyt historii
                if (_bTerminateRS232)
                    return;

                //odczyt zakresu fifo zdarzeń
                string strFifoBegin = "";
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_EFIFO_BEGIN, ref ioAdapter, ref strFifoBegin, ref str_byteArrayReceived, ref _bTerminateRS232);
                if (_bTerminateRS232)
                    return;
                string strFifoEnd = "";
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_EFIFO_END, ref ioAdapter, ref strFifoEnd, ref str_byteArrayReceived, ref _bTerminateRS232);
                if (_bTerminateRS232)
                    return;

                string strFifoVersion = "";
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_EFIFO_VERSION, ref ioAdapter, ref strFifoVersion, ref str_byteArrayReceived, ref _bTerminateRS232);
                if (_bTerminateRS232)
                    return;

                int fifoVersion = 0;
                int.TryParse(strFifoVersion, System.Globalization.NumberStyles.HexNumber,
                            System.Globalization.NumberFormatInfo.InvariantInfo, out fifoVersion);

                if (((strFifoBegin.Length > 0) && (strFifoEnd.Length > 0)) && (Configurator.Logic.Device.Memory.MemoryMap.isFifoVersionValid(fifoVersion)))
                {
                    int iFifoBegin = int.Parse(strFifoBegin, System.Globalization.NumberStyles.HexNumber);
                    int iFifoEnd = int.Parse(strFifoEnd, System.Globalization.NumberStyles.HexNumber);
                    if ((((iFifoBegin > 0) && (iFifoEnd > 0))) && (iFifoBegin < iFifoEnd) && ((iFifoEnd - iFifoBegin) < (10 * 1024 * 1024)))
                    {
                        DelegateAddMessage(manager.GetString("StepGetDeviceEventHistory", cul));
                        //odczytaj bufor fifo
                        //alokacja danych na ale nie więcej niż około 10 MB
                        byte[] dataEventHistory = new byte[iFifoEnd - iFifoBegin];
                        if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_G_READMEM(ref ioAdapter, ref str_byteArrayReceived, protectionPin, ref dataEventHistory, iFifoBegin, true, fifoVersion, ref _bTerminateRS232, this, new RSSnap.RSSnap_DelegateSetProgress(DelegateChangeProgress), 0, 100), str_byteArrayReceived))
                            return;

                        //zakończenie transferu do trybu diagnostycznego

                        RSSnap.Send_SetDiagnosticModeRequest(ref ioAdapter, ref str_byteArrayReceived);
                        //koniec transmisji


                        serialPort.Close();
                        // The device has just been sent back to diagnostic mode and the port
                        // closed. The finally block repeats that request only when the port is
                        // still open, which happens only after an early return or an exception.
                        DelegateAddMessage(frmProgLX.ResourceConstans.StepCloseConnection);

                        DelegateAddMessage(frmProgLX.ResourceConstans.StepReadSUCCESSFUL);
                        //przetworzenie historii i dodanie do obiektu monitora
                        DelegateAddMessage(manager.GetString("EventHistoryBeginLog", cul).
                            PadRight(160, '-'), false);
                        this.parseMap(dataEventHistory, this._deviceType, fifoVersion);



                        isOk = true;
                    }
                    else
                    {
                        DelegateAddMessage(manager.GetString("StepDeviceHistoryUnsupported", cul));
                    }
                }
                else
                {
                    DelegateAddMessage(manager.GetString("StepDeviceHistoryUnsupported", cul));
                }
            }
            catch (Exception exc)
            {
                DelegateAddMessage(exc.Message);
                DelegateAddMessage(frmProgLX.ResourceConstans.StepReadWasCanceled);
            }
            finally
            {
                // Runs on every exit. The diagnostic-mode request and close happen only when the
                // port is still open, so a successful read does not send the request twice.
                if (serialPort.IsOpen)
                {
                    //zakończenie transferu do trybu diagnostycznego

                    RSSnap.Send_SetDiagnosticModeRequest(ref ioAdapter, ref str_byteArrayReceived);
                    serialPort.Close();
                }
                EndProgress(isOk);
            }
        }

        /// <summary>
        /// Queried by TCPServer during a GPRS read. chkVerbose is hidden unless toggled with F10,
        /// so it is normally unchecked.
        /// </summary>
        public bool DelegateHistoryReadVerbose()
        {
            return this.chkVerbose.Checked;
        }

        /// <summary>
        /// Tells TCPServer the read direction chosen with the radio buttons; reading from the end
        /// is the designer default.
        /// </summary>
        public bool DelegateHistoryReadFromBegining()
        {
            return this.rbtReadFromBegining.Checked;
        }

        /// <summary>
        /// Dials once. If that fails and the modem gave an answer, the answer is reported and the
        /// attempt ends. If there was no answer, the modem is resynchronized and dialed a second
        /// time. The cancel flag is checked after the resync and after the final dial. It returns
        /// true only when a dial succeeded.
        /// </summary>
        private bool TryToConnectMODEM(GSMModem modem)
        {
            DelegateAddMessage(frmProgLX.ResourceConstans.StepModemConnectionAttempt);
            bool bAnsw1 = modem.dialWithDataMode();
            if (bAnsw1 == false)
            {
                string strError = modem.getLastAnswer();

                if (strError != null)
                {
                    DelegateAddMessage(strError, Functions.StatusType.FAIL);
                    return false;
                }
                else
                {
                    DelegateAddMessage(frmProgLX.ResourceConstans.StepModemInit);
                    bAnsw1 = modem.resync();
                    if (this._bTerminateRS232)
                    {
                        DelegateAddMessage(frmProgLX.ResourceConstans.OPERATION_CANCELED, Functions.StatusType.FAIL);
                        return false;
                    }
                    if (bAnsw1 == false)
                    {
                        DelegateAddMessage(frmProgLX.ResourceConstans.StepModemInitFailed);
                        return false;
                    }

                    //sprawdź ponownie połączenie - bez resetowania
                    DelegateAddMessage(frmProgLX.ResourceConstans.StepModemSecondConnectionAttempt);
                    bAnsw1 = modem.dialWithDataMode();
                }
            }
            if (this._bTerminateRS232)
            {
                DelegateAddMessage(frmProgLX.ResourceConstans.OPERATION_CANCELED, Functions.StatusType.FAIL);
                return false;
            }
            if (bAnsw1 == false)
            {
                string strError = modem.getLastAnswer();
                if (strError != null)
                {
                    DelegateAddMessage(strError, Functions.StatusType.FAIL);
                }
                else
                {
                    DelegateAddMessage(frmProgLX.ResourceConstans.StepModemConnectionFailed, Functions.StatusType.FAIL);
                }
                return false;
            }

            DelegateAddMessage(frmProgLX.ResourceConstans.StepModemConnectionSuccess);

            return true;
        }

        /// <summary>
        /// Shows the password dialog modally and returns its text, or null when the dialog is
        /// closed with anything other than OK.
        /// </summary>
        public string DelegatAskAboutSOLTAZOPassword()
        {
            frmAskAboutSOLTAZOPassword fAsk = new frmAskAboutSOLTAZOPassword();
            if (fAsk.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return fAsk.Output();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Called once the server knows the history length. It allocates a fresh buffer of that
        /// size, replacing any earlier one, and restarts the timing used for the remaining-time
        /// estimate.
        /// </summary>
        public void DelegateHistorySize(int size, int fifoVer)
        {
            this._gprsData = new byte[size];
            this._gprsFifoVer = fifoVer;
            this._gprsReadStart = DateTime.UtcNow.Ticks;
            this._gprsReadBytes = 0;
        }

        /// <summary>
        /// Every packet counts toward the progress estimate, but it is copied only if it fits.
        /// Example: with a 4096-byte buffer, a 256-byte packet with begin 3840 and end 4096 is
        /// copied. One with begin 3900 and end 4156 overruns the buffer and is dropped, though its
        /// 256 bytes still count.
        /// </summary>
        public void DelegateHistoryPacketReceived(byte[] bytes, int begin, int end)
        {
            this._gprsReadBytes += bytes.Length;
            if (this._gprsData != null && 0 <= begin && begin < end && end - begin == bytes.Length && end <= this._gprsData.Length)
            {
                Array.Copy(bytes, 0, this._gprsData, begin, bytes.Length);
            }
        }

        /// <summary>
        /// Can be called off the UI thread, so it re-posts itself with BeginInvoke and returns.
        /// Example: 90 s left is 1.5 minutes, which rounds to 2 and replaces "{0}" in the time-left
        /// text; 45 s gives the less-than-a-minute text.
        /// </summary>
        private void setGPRSTimeLeft(long left)
        {
            MethodInvoker delInvokp = null;
            lblHistTimeLeft.Visible = true; //nie jest widoczne jeżeli od razu nie ma czasu lub ilości bajtów danych

            if (this.InvokeRequired)
            {
                if (delInvokp == null) delInvokp = delegate
                {
                    setGPRSTimeLeft(left);
                };
                this.BeginInvoke(delInvokp); return;
            }

            TimeSpan ts = new TimeSpan(left);
            if (ts.TotalMinutes > 1.0)
                lblHistTimeLeft.Text = manager.GetString("EventHistoryTimeLeft", cul).Replace("{0}", ((int)Math.Round(ts.TotalMinutes)).ToString());
            else
                lblHistTimeLeft.Text = manager.GetString("EventHistoryTimeLessThanMinuteLeft", cul);
        }

        /// <summary>
        /// A null serial number keeps the current type/SN text. The board text becomes
        /// "firmware/hardwareName(hardwareVersion)", and the type becomes the one used to parse the
        /// GPRS data.
        /// </summary>
        public void DelegateSetTypeVersionAndSN(ENDeviceType type, string strSN, string strFirmwareVersion, string strHardwareVersion, string strHardwareName)
        {
            if (strSN != null)
            {
                this.txtDeviceTypeAndSN.Text = type.ToString() + "/" + strSN;
            }
            this.txtBoard.Text = frmProgLX.parseVersionNumber(strFirmwareVersion) + "/" + strHardwareName + "(" + frmProgLX.parseVersionNumber(strHardwareVersion) +")";
            this._deviceType = type;
        }

        /// <summary>
        /// Sets _isReading, which tabControlHistory_Selecting uses to pin the Read tab. It locks
        /// the inputs, clears both logs and the stored FIFO map (which hides the Filters and Charts
        /// tabs), shows the Read tab, and starts the 5 s estimation timer.
        /// </summary>
        private void PrepareProgress()
        {
            this._isReading = true;
            this.Cursor = Cursors.WaitCursor;

            this.cboRWConnection.Enabled = this.cboDeviceType.Enabled = false;
            this.txtSN.Enabled = this.txtRWPIN.Enabled = false;

            this.btnRead.Enabled = false;
            btnReadFromFile.Enabled = btnSaveToFile.Enabled = false;
            this.btnCancel.Enabled = true;
            rbtReadFromBegining.Enabled = rbtReadFromEnd.Enabled = false;

            this.txtLog.Text = "";
            txtLogFilter.Text = "";
            clearLastFifoMap();
            DelegateChangeProgress(0);
            lblHistTimeLeft.Visible = false;


            showHideTabs(tabControlHistory, tabPageRead, true);
            tabControlHistory.SelectedTab = tabPageRead;

            picHistOK.Visible =
            picHistUnk.Visible = false;

            timerEstimation.Start();
        }


        /// <summary>
        /// Clears _isReading before changing tabs, because tabControlHistory_Selecting would
        /// otherwise cancel the switch back to the parameters tab. Device type, serial-number field
        /// and read direction are re-enabled only when the selected connection text starts with
        /// "[GPRS]". Exactly one result icon is shown: OK when isOK is true, unknown otherwise.
        /// </summary>
        private void EndProgress(bool isOK)
        {
            this._isReading = false;

            this.cboRWConnection.Enabled = true;
            string str = cboRWConnection.Items.Count > 0 ? cboRWConnection.Items[cboRWConnection.SelectedIndex] as string : null;
            if (str != null)
            {
                bool onlyGPRS = str.StartsWith("[GPRS]");
                this.cboDeviceType.Enabled = this.txtSN.Enabled =
                rbtReadFromBegining.Enabled = rbtReadFromEnd.Enabled = onlyGPRS;
            }
            else
            {
                this.cboDeviceType.Enabled = this.txtSN.Enabled =
                rbtReadFromBegining.Enabled = rbtReadFromEnd.Enabled = false;
            }

            this.txtRWPIN.Enabled = true;

            this.btnRead.Enabled = true;
            btnReadFromFile.Enabled = btnSaveToFile.Enabled = true;
            this.btnCancel.Enabled = false;

            picHistOK.Visible = isOK;
            picHistUnk.Visible = !isOK;
            lblHistTimeLeft.Visible = false;

            timerEstimation.Stop();

            this.Cursor = Cursors.Default;

            showHideTabs(tabControlHistory, tabPageRead, false);
            tabControlHistory.SelectedTab = tabPageParams;
        }

        public void DelegateAddMessage(string strMessage, bool addTime)
        {
            DelegateAddMessage(strMessage, addTime, Functions.StatusType.NONE);
        }

        public void DelegateAddMessage(string strMessage)
        {
            DelegateAddMessage(strMessage, true, Functions.StatusType.NONE);
        }

        public void DelegateAddMessage(string strMessage, Functions.StatusType status)
        {
            DelegateAddMessage(strMessage, true, status);
        }

        /// <summary>
        /// The overloads all end here. The timestamp, when added, is "yyyy-MM-dd HH:mm:ss" followed
        /// by three spaces. Application.DoEvents after each message repaints the log and lets a
        /// click on Cancel run between the steps of a synchronous serial or modem read.
        /// </summary>
        public void DelegateAddMessage(string strMessage, bool addTime, Functions.StatusType status)
        {
            this.txtLog.AppendText((addTime ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "   " : "")
                + strMessage + Environment.NewLine);
            Application.DoEvents();
        }

        //mapa do generowania CSV i innych rzeczy, nie aktualizowana przez filtrowanie
        private void clearLastFifoMap()
        {
            // With the map null, both calls below hide the Filters and Charts tabs.
            _lastFifoMap.map = null;

            showHideTabs(tabControlHistory, tabPageFilters, _lastFifoMap.map != null && _lastFifoMap.map.Length > 0);
            showHideTabs(tabControlHistory, tabPageCharts, _lastFifoMap.map != null && _lastFifoMap.map.Length > 0);
        }

        //zachowanie mapy do generowania CSV i innych rzeczy, nie aktualizowana przez filtrowanie
        private void setLastFifoMap(byte[] map, ENDeviceType deviceType, int fifoVer)
        {
            // Keeps the raw bytes exactly as read, so filtering, charting and saving are
            // unaffected by later filtering. A non-empty map shows the Filters and Charts tabs and
            // draws the chart at once with the current chart checkboxes; an empty or null map
            // hides the tabs.
            _lastFifoMap.map = map;
            _lastFifoMap.deviceType = deviceType;
            _lastFifoMap.fifoVer = fifoVer;
            showHideTabs(tabControlHistory, tabPageFilters, _lastFifoMap.map != null && _lastFifoMap.map.Length > 0);
            showHideTabs(tabControlHistory, tabPageCharts, _lastFifoMap.map != null && _lastFifoMap.map.Length > 0);

            if (map != null && map.Length > 0)
            {
                btnChartApply_Click(null, null);
            }
        }

        //parsowanie mapy z iteratorem bez filtrowania
        private void parseMap(byte[] map, ENDeviceType deviceType, int fifoVer)
        {
            // Parses the FIFO bytes into colored, numbered log lines. It stores the map first, so
            // the chart is drawn before the text. Each entry line gets its entry number appended
            // between pipes, so that after verbose page headers are mixed in, a second pass can
            // renumber the lines and pick colors.
            setLastFifoMap(map, deviceType, fifoVer);

            // The page size comes from the FIFO version, and chkDontMerge controls whether the
            // parser merges entries, so re-parsing with different settings can give different
            // lines.
            HistoryParser hpPar = new HistoryParser(Configurator.Logic.Device.Memory.MemoryMap.getFifoPageSize(fifoVer), deviceType, fifoVer, chkDontMerge.Checked);
            hpPar.feed(map, fifoVer);
            hpPar.resetIteration();

            ArrayList aLogText = new ArrayList();
            ArrayList aLogTextColors = new ArrayList();
            ArrayList aLogTextColorsNew = new ArrayList();
            
            
            HistoryPage page;
            HistoryPage pageOld = null;
            int logLine = 1;
            string sPageError = manager.GetString("EventHistoryPagePattern", cul);

            HistoryEntry he = hpPar.getNextHistoryEntry(out page);
            while (he != null)
            {
                if (chkVerbose.Checked)
                {
                    //dodaj błędy dla każdej strony
                    if (page != pageOld)
                    {
                        // Page header in verbose mode only: "{0}" becomes the page sequence number
                        // padded to four digits (7 becomes "0007"), "{1}" the page error count and
                        // "{2}" the entry count, and the line is padded with dashes to 160
                        // characters. Headers and error lines get null colors.
                        aLogText.Add(sPageError.
                            Replace("{0}", page.getSQ().ToString().PadLeft(4, '0')).
                            Replace("{1}", page.getPageErrors().Count.ToString()).
                            Replace("{2}", page.getHistoryEntriesCount().ToString()).
                            PadRight(160, '-') +
                            Environment.NewLine);


                        aLogTextColors.Add(null);
                        foreach (string err in page.getPageErrors())
                        {
                            aLogText.Add(err + Environment.NewLine);
                            aLogTextColors.Add(null);
                        }
                    }
                }

                string s = he.ToString(deviceType);
                if (s != null)
                {
                    // Entries whose text is null are skipped and do not use up a number. Example:
                    // text "X" as the seventh entry becomes "X|000007|" plus a newline.
                    aLogText.Add(s + "|" + (logLine++).ToString().PadLeft(6, '0') + "|" + Environment.NewLine);

                    aLogTextColors.Add(he.getColorForLogGUI());
                }

                pageOld = page;
                he = hpPar.getNextHistoryEntry(out page);
            }
            {
                {
                    {
                        //dekoduj nr linii i ustaw kolory
                        for (int i = 0; i < aLogText.Count; i++)
                        {
                            // Rewrites each pipe-tagged line with its final position as number and
                            // looks up its color at the embedded number minus one. Example: at i =
                            // 2, "X|000007|\n" splits into 3 parts, so the color index is 6 and
                            // the line becomes "000003 X\n". If the entry text holds one '|'
                            // itself, there are 4 parts and it is kept: "A|B|000007|\n" becomes
                            // "000003 A|B\n". Untagged header lines keep their text and add no
                            // color.
                            string s = (string)aLogText[i];
                            string[] sb = s.Split('|');
                            int iLineNr = 0;
                            if (sb.Length == 3)
                            {
                                iLineNr = Convert.ToInt32(sb[1]) - 1;
                                s = (i + 1).ToString().PadLeft(6, '0') + " " + sb[0] + sb[2];
                                aLogText.Insert(i, s);
                                aLogText.RemoveAt(i + 1);
                                aLogTextColorsNew.Add(aLogTextColors[iLineNr]);
                            }
                            else if (sb.Length == 4)
                            {
                                iLineNr = Convert.ToInt32(sb[2]) - 1;
                                s = (i + 1).ToString().PadLeft(6, '0') + " " + sb[0] + "|" + sb[1] + sb[3];
                                aLogText.Insert(i, s);
                                aLogText.RemoveAt(i + 1);
                                aLogTextColorsNew.Add(aLogTextColors[iLineNr]);
                            }
                        }
                        {
                            // From here on the colors list holds only the renumbered entries'
                            // colors.
                            aLogTextColors = aLogTextColorsNew;
                        }

                    }
                }
            }

            //wyświetl w kontrolce
            for (int i = 0; i < aLogText.Count; i++)
            {
                // SelectionColor is set before each AppendText, so the appended text takes that
                // color. Lines without a color, such as headers, are shown in black.
                if (i < aLogTextColors.Count && aLogTextColors[i] != null)
                    this.txtLog.SelectionColor = (Color)aLogTextColors[i];
                else
                    this.txtLog.SelectionColor = Color.Black;
                this.txtLog.AppendText((string)aLogText[i]);
            }
        }
        #region Aktualizacja progresbar i statusów podczas transmisji bajtów danych
        /// <summary>
        /// Returns true, meaning stop, when the command result is anything other than OK or
        /// TERMINATE; in that case it logs strError and a cancellation message. For OK or TERMINATE
        /// it stops only if the cancel flag is set. A TERMINATE result with the flag clear
        /// therefore lets the read continue.
        /// </summary>
        public bool IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.ReceivedError recErrMsg, string strError)
        {

            if (recErrMsg != RSSnap.ReceivedError.OK &&
                recErrMsg != RSSnap.ReceivedError.TERMINATE)
            {
                //wstaw info do okienka statusu
                DelegateAddMessage(strError);
                DelegateAddMessage(frmProgLX.ResourceConstans.OPERATION_CANCELED);
                return true;
            }
            else
            {
                if (this._bTerminateRS232)
                {
                    DelegateAddMessage(frmProgLX.ResourceConstans.OPERATION_CANCELED);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The value must lie within the progress bar's range (0 to 100 as designed), or the
        /// ProgressBar setter throws. DoEvents keeps the synchronous reads responsive.
        /// </summary>
        public void DelegateChangeProgress(Int32 iValue)
        {
            this.prbProgress.Value = iValue;
            this.lblProgress.Text = iValue.ToString() + " %";

            Application.DoEvents();
        }
        #endregion

        /// <summary>
        /// Called by TCPServer when the GPRS session ends; bCancel false shows the OK icon.
        /// Whatever is in _gprsData is parsed even after a cancel, so a partial read shows its
        /// received packets, with the missing ranges left zero. EndProgress runs first, so the
        /// Filters and Charts tabs shown by parseMap appear after the Read tab is removed.
        /// </summary>
        public void DelegateChangeApplicationMode(bool bCancel, bool bIsFirmware)
        {
            this.EndProgress(bCancel == false);

            //post-parse
            if (_gprsData != null)
                parseMap(_gprsData, _deviceType, _gprsFifoVer);

            this._tcpServer = null;
        }

        /// <summary>
        /// F10 toggles the normally hidden verbose option, the no-merge option and the raw binary
        /// open button.
        /// </summary>
        private void pnlProgress_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F10)
            {
                chkVerbose.Visible = !chkVerbose.Visible;
                chkDontMerge.Visible = !chkDontMerge.Visible;
                btnReadHistFromFile.Visible = !btnReadHistFromFile.Visible;
            }
        }

        /// <summary>
        /// The output format is chosen by the chosen file's extension. ".log" writes a header and
        /// the visible log lines. ".csv" writes the extended CSV from the stored map when there is
        /// one, otherwise CSV rebuilt from the log text. Any other extension, including the default
        /// ".elg", writes the encrypted form that btnReadFromFile_Click can open. The default name
        /// is type/SN with '/' replaced by '_', plus the current time.
        /// </summary>
        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog diag = new SaveFileDialog();
            diag.Title = manager.GetString("EventHistorySave", cul);
            diag.OverwritePrompt = true;
            diag.DefaultExt = "elg";
            diag.FileName = this.txtDeviceTypeAndSN.Text.Replace('/', '_') + "__" + DateTime.Now.ToString("yyyy_MM_dd HH_mm_ss");
            if (_lastFifoMap.map != null)
            {
                diag.Filter = "Encrypted log files (*.elg)|*.elg|Log files (*.log)|*.log|[Extended] Excel CSV files (*.csv)|*.csv";
            }
            else
            {
                diag.Filter = "Encrypted log files (*.elg)|*.elg|Log files (*.log)|*.log|Excel CSV files (*.csv)|*.csv";
            }
            if (System.Windows.Forms.DialogResult.OK == diag.ShowDialog())
            {
                try
                {
                    StreamWriter sw;
                    StreamWriter sw2;
                    if (diag.FileName.EndsWith(".log"))
                    {
                        sw = new StreamWriter(diag.FileName, false, System.Text.Encoding.Default);
                        // The header ends with ';' and no newline, so the first log line follows
                        // it on the same line. That matches the "fields#...;" layout
                        // setDataFromLogFile splits on.
                        sw.Write(this.txtDeviceTypeAndSN.Text + "#" + this.txtBoard.Text + ";");
                        foreach (string sLine in txtLog.Lines)
                        {
                            sw.WriteLine(sLine);
                        }

                        sw.Close();
                    }

                    else if (diag.FileName.EndsWith(".csv"))
                    {
                        sw2 = new StreamWriter(diag.FileName, false, System.Text.Encoding.Default);
                        if (_lastFifoMap.map != null)
                        {
                            handleExtendedCSVWrite(sw2, _lastFifoMap.map, _lastFifoMap.deviceType, _lastFifoMap.fifoVer);
                        }
                        else
                        {
                            // Reached only when no map is stored, so the map arguments are null
                            // here and the rows are rebuilt from txtLog by createCSVEntry.
                            handleSimpleCSVWrite(sw2, _lastFifoMap.map, _lastFifoMap.deviceType, _lastFifoMap.fifoVer);
                        }
                        sw2.Close();
                    }
                    else
                    {
                        byte[] encData = Functions.Encrypt(getLogBytesForEncryption(),
                            _ciperPassPhrase, _ciperSaltValue, _ciperHashAlgorithm, _ciperPasswordIterations,
                            _ciperInitVector, _ciperKeySize);
                        File.WriteAllBytes(diag.FileName, encData);
                    }

                    MessageBox.Show(frmProgLX.ResourceConstans.
                        SaveToFileSuccess,
                        manager.GetString("EventHistorySave", cul), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(frmProgLX.ResourceConstans.
                        SaveToFileFailure.Replace("{0}", exc.Message),
                        manager.GetString("EventHistorySave", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes one row per history entry of a fresh parse of the stored map, using the same
        /// merge setting as the display. Active filters do not change the rows. The header names
        /// twenty columns in the order ToExtendedCSVString is expected to produce.
        /// </summary>
        private void handleExtendedCSVWrite(StreamWriter sw, byte[] map, ENDeviceType deviceType, int fifoVer)
        {
            sw.WriteLine("DEVICE DATE AND TIME;CSQ;BER;BAT_VOL;POWER;ACCEL;GSM;GPRS;SRV;SMS;DATA_CALL;VOICE_CALL;LOW_POWER;LOW_BATT;VERY_LOW_BATT;CHARGING;CHARGER;SERVICE;EVENT;EVENT ADDITIONAL INFO");
            HistoryParser hpPar = new HistoryParser(Configurator.Logic.Device.Memory.MemoryMap.getFifoPageSize(fifoVer), deviceType, fifoVer, chkDontMerge.Checked);
            hpPar.feed(map, fifoVer);
            HistoryPage page = null;
            hpPar.resetIteration();
            HistoryEntry he = hpPar.getNextHistoryEntry(out page);
            while (he != null)
            {
                sw.WriteLine(he.ToExtendedCSVString());
                he = hpPar.getNextHistoryEntry(out page);
            }
        }

        /// <summary>
        /// Skips log lines that do not match the entry layout createCSVEntry expects, such as
        /// timestamped status messages, which contain no tab.
        /// </summary>
        private void handleSimpleCSVWrite(StreamWriter sw, byte[] p, ENDeviceType eNDeviceType, int p_4)
        {
            sw.WriteLine("NR;DEVICE DATE AND TIME;CSQ;BER;EVENT;EVENT ADDITIONAL INFO");

            foreach (string line in this.txtLog.Lines)
            {
                string eventStr = createCSVEntry(line);
                if (eventStr != null) sw.WriteLine(eventStr);
            }
        }

        /// <summary>
        /// Splits a log line into six CSV fields. Example: "000012 D T (17,0)\tEVT\tinfo\tmore"
        /// gives number "000012", time "D T", 17 and 0 from the parentheses, "EVT", and "info
        /// more" with inner tabs widened to four spaces. Lines with no tab after position 0, fewer
        /// than four space-separated fields before it, or no comma in the fourth field return null.
        /// </summary>
        private string createCSVEntry(string line)
        {
            int i = line.IndexOf('\t');
            if (i > 0)
            {
                string sb0 = line.Substring(0, i);
                string sb1 = line.Substring(i + 1);

                string[] fs0 = sb0.Split(' ');
                if (fs0.Length >= 4)
                {
                    string s00 = fs0[0];
                    string s01 = fs0[1];
                    string s02 = fs0[2];
                    string s03 = fs0[3].Replace('(', ' ').Replace(')', ' ').Trim();

                    string[] s03f = s03.Split(',');

                    if (s03f.Length > 1)
                    {
                        string s03f0 = s03f[0];
                        string s03f1 = s03f[1];

                        string v1 = s00;
                        string v2 = s01 + " " + s02;
                        string v3 = s03f0;
                        string v4 = s03f1;

                        string v5 = sb1;
                        string v6 = "";
                        {
                            int iPos = sb1.IndexOf('\t');
                            if (iPos > 0)
                            {
                                v5 = sb1.Substring(0, iPos);
                                v6 = sb1.Substring(iPos + 1).Replace("\t", "    ");
                            }
                        }
                        return v1 + ";" + v2 + ";" + v3 + ";" + v4 + ";" + v5 + ";" + v6;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the plain text that gets encrypted: "typeSN#board#deviceType#fifoVer#base64Map#;"
        /// followed by the log's RTF. Base64 never contains '#' or ';', so the map cannot break the
        /// separators setDataFromLogFile relies on. With no stored map the Base64 field is empty,
        /// and loading such a file clears the map.
        /// </summary>
        private byte[] getLogBytesForEncryption()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.txtDeviceTypeAndSN.Text + "#");
            sb.Append(this.txtBoard.Text + "#");
            sb.Append(ENDeviceTypePrinter.ToString(_lastFifoMap.deviceType) + "#");
            sb.Append(_lastFifoMap.fifoVer + "#");
            byte[] map = _lastFifoMap.map == null ? new byte[0] : _lastFifoMap.map;
            sb.Append(Convert.ToBase64String(map) + "#");
            {
                byte[] b = Convert.FromBase64String(Convert.ToBase64String(map));
                ArraysEqual(b, map);
            }
            sb.Append(";");
            sb.Append(this.txtLog.Rtf);
            return System.Text.Encoding.Default.GetBytes(sb.ToString());
        }

        /// <summary>
        /// True for the same reference or for equal length and equal bytes; false when exactly one
        /// side is null.
        /// </summary>
        private bool ArraysEqual(byte[] a, byte[] b)
        {
            if (a == b)
                return true;

            if (a == null || b == null)
                return false;

            if (a.Length != b.Length)
                return false;

            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return false;

            return true;
        }

        /// <summary>
        /// Opens only encrypted logs. The stored map is cleared first, so a file without map fields
        /// leaves Filters and Charts hidden. EndProgress then restores the controls and icons. A
        /// file that loads but has no map hides the OK icon as well, so neither icon shows. A
        /// decryption or parse exception only shows the error box.
        /// </summary>
        private void btnReadFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog diag = new OpenFileDialog();
            diag.Title = manager.GetString("EventHistoryOpen", cul);
            diag.DefaultExt = "elg";
            diag.Filter = "Encrypted log files (*.elg)|*.elg";
            //wczytaj pliki
            if (System.Windows.Forms.DialogResult.OK == diag.ShowDialog())
            {
                try
                {
                    _lastFifoMap.map = null;
                    bool isOk = setLogBytesDecrypted(Functions.Decrypt(File.ReadAllBytes(diag.FileName),
                        _ciperPassPhrase, _ciperSaltValue, _ciperHashAlgorithm, _ciperPasswordIterations,
                        _ciperInitVector, _ciperKeySize));
                    if (isOk)
                        MessageBox.Show(frmProgLX.ResourceConstans.
                            ReadFromFileSuccess,
                            manager.GetString("EventHistoryOpen", cul), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show(frmProgLX.ResourceConstans.ReadFromFileNoData,
                            manager.GetString("EventHistoryOpen", cul), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    this.EndProgress(isOk);
                    if (isOk && _lastFifoMap.map == null)
                    {
                        picHistOK.Visible = false;
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(frmProgLX.ResourceConstans.
                        ReadFromFileFailure.Replace("{0}", exc.Message),
                        manager.GetString("EventHistoryOpen", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private bool setLogBytesDecrypted(byte[] data)
        {
            return setDataFromLogFile(System.Text.Encoding.Default.GetString(data));
        }

        /// <summary>
        /// Splits at the first ';': the part before it is '#'-separated fields, and the rest is the
        /// log. Two fields fill type/SN and board. Five or more also give the device type, the
        /// decimal FIFO version and the Base64 map. Example: "LX/1#1.0/2#LX#3#AAEC#" splits into
        /// six parts. The type text is read with ENDeviceTypeConverter, which must accept what
        /// ENDeviceTypePrinter wrote. A log that is not valid RTF is loaded as plain text.
        /// </summary>
        private bool setDataFromLogFile(string str)
        {
            int iSep = str.IndexOf(';', 0);

            if (iSep >= 0)
            {
                string s1 = str.Substring(0, iSep);
                string s3 = str.Substring(iSep + 1);
                string[] s4 = s1.Split('#');
                if (s4.Length > 1)
                {
                    txtDeviceTypeAndSN.Text = s4[0];
                    txtBoard.Text = s4[1];
                    //nowe pola
                    if (s4.Length > 4)
                    {
                        ENDeviceType deviceType = ENDeviceTypeConverter.ToDeviceType(s4[2]);
                        int fifoVer = int.Parse(s4[3]);
                        byte[] map = Convert.FromBase64String(s4[4]);
                        if (map == null || map.Length == 0)
                            clearLastFifoMap();
                        else
                            setLastFifoMap(map, deviceType, fifoVer);
                    }
                    txtLogFilter.Text = "";
                    try
                    {
                        txtLog.Rtf = s3;
                    }
                    catch (Exception)
                    {
                        txtLog.Text = s3;
                    }
                    return true;
                }
            }
            return false;
        }

        private void txtLog_FontChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Parses a raw binary FIFO dump as ActiveGuard data with FIFO version 1. PrepareProgress
        /// is not called, so the parsed lines are appended to the current log.
        /// </summary>
        private void btnReadHistFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog diag = new OpenFileDialog();
            diag.Title = manager.GetString("EventHistoryOpen", cul);
            diag.DefaultExt = "bin";
            diag.Filter = "Binary files (*.bin)|*.bin";
            //wczytaj pliki
            if (System.Windows.Forms.DialogResult.OK == diag.ShowDialog())
            {
                int fifoVer = 1;
                this.parseMap(File.ReadAllBytes(diag.FileName), ENDeviceType.ActiveGuard, fifoVer);
            }
        }
        /// <summary>
        /// Stops a GPRS read through the server, and a serial or modem read through the flag, which
        /// takes effect at its next check.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_tcpServer != null) _tcpServer.Terminate();
            this._bTerminateRS232 = true;
        }

        /// <summary>
        /// Connection entries are recognized by their text prefix. "[GPRS]" enables device type,
        /// serial number and read direction. "[MODEM]" disables those but re-enables the number
        /// field, relabelled as the phone number. Any other entry disables all four and restores
        /// the serial-number label.
        /// </summary>
        private void cboRWConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = cboRWConnection.Items[cboRWConnection.SelectedIndex] as string;
            if (str != null)
            {
                bool onlyGPRS = str.StartsWith("[GPRS]");
                this.cboDeviceType.Enabled = this.txtSN.Enabled =
                rbtReadFromBegining.Enabled = rbtReadFromEnd.Enabled = onlyGPRS;


                if (str.StartsWith("[MODEM]"))
                {
                    this.txtSN.Enabled = true;
                    this.lblSN.Text = frmProgLX.ResourceConstans.PhoneNumber;
                }
                else
                {
                    this.lblSN.Text = frmProgLX.ResourceConstans.SerialNumber;
                }
            }
        }

        /// <summary>
        /// Requests cancellation of any running read; closing itself is not blocked.
        /// </summary>
        private void frmEventHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            btnCancel_Click(null, null);
        }

        /// <summary>
        /// Estimates only after more than 16 read buffers have arrived, since early figures are too
        /// noisy. Example: 200,000 of 2,000,000 bytes read in 10 s (100,000,000 ticks) gives a
        /// total of 1,000,000,000 ticks, so 900,000,000 ticks (90 s) remain, which setGPRSTimeLeft
        /// shows as about 2 minutes.
        /// </summary>
        private void timerEstimation_Tick(object sender, EventArgs e)
        {
            if (_gprsReadBytes > 16 * CGPRSState.READ_DATA_BUFFER)
            {
                long bytesRead = _gprsReadBytes;

                long ticksElapsed = DateTime.UtcNow.Ticks - _gprsReadStart;
                long totalByteCount = _gprsData.Length;

                //zasada - szacowanie czasu, żeby było możliwe konieczne jest zgromadzenie pierwszych dużych danych
                //wybrane jest 16 bloków z rzędu o rozmiarze READ_DATA_BUFFER

                //algorytm szacowanie:
                //bytesRead      - ticksElapsed
                //totalByteCount - totalTickCount
                //=>
                //totalTickCount = ticksElapsed*totalByteCount/bytesRead
                //
                //timeLeft = totalTickCount - ticksElapsed

                long totalTickCount = ticksElapsed * totalByteCount / bytesRead;
                long timeLeft = totalTickCount - ticksElapsed;

                setGPRSTimeLeft(timeLeft);
            }
        }

        private void frmEventHistory_Resize(object sender, EventArgs e)
        {
            SetGraphSize();
        }

        /// <summary>
        /// txtLog is anchored to all four sides and resizes with the form, while the chart is not
        /// anchored, so its bounds are copied from txtLog on every resize.
        /// </summary>
        private void SetGraphSize()
        {
            this.zgcChart.Location = this.txtLog.Location;
            this.zgcChart.Size = this.txtLog.Size;
        }

        /// <summary>
        /// The chart, the filter box and txtLog share one area. Only the chart is shown on the
        /// Charts tab and only the filter box on the Filters tab. They sit above txtLog in the
        /// form's control order, so txtLog appears on the other tabs. Save and open are available
        /// only on the parameters tab.
        /// </summary>
        private void tabControlHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.zgcChart.Visible = tabControlHistory.SelectedTab == tabPageCharts;
            this.txtLogFilter.Visible = tabControlHistory.SelectedTab == tabPageFilters;
            this.btnReadFromFile.Visible = this.btnSaveToFile.Visible = tabControlHistory.SelectedTab == tabPageParams;
        }

        /// <summary>
        /// While a read runs, any tab other than Read is refused, which keeps the read status
        /// visible.
        /// </summary>
        private void tabControlHistory_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (_isReading && e.TabPage != tabPageRead)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Redraws only when at least one series is checked; with none checked, the previous chart
        /// stays as it is. setLastFifoMap also calls this, with null arguments, to draw a chart
        /// right after new data arrives.
        /// </summary>
        private void btnChartApply_Click(object sender, EventArgs e)
        {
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
            {
                ShowGraph(zgcChart);
            }
        }

        /// <summary>
        /// Re-parses the stored map and builds one series per checked box, at most ten. GSM level
        /// and battery voltage come first, as percent curves with symbols. The remaining series
        /// from firstIccCol on are on/off states drawn as filled step curves. Colors and symbols
        /// are picked by series position, which is why both arrays hold ten entries.
        /// </summary>
        private void ShowGraph(ZedGraphControl zgc)
        {
            this.Cursor = Cursors.WaitCursor;
            Color[] cCol = new Color[]{
                Color.Red,
                Color.Blue,
                Color.Green,
                Color.Indigo,
                Color.Brown,
                Color.Orange,
                Color.Cyan,
                Color.Lime,
                Color.HotPink,
                Color.Yellow};

            SymbolType[] cSym = new SymbolType[]{
                SymbolType.Diamond,
                SymbolType.Circle,
                SymbolType.Triangle,
                SymbolType.Square,
                SymbolType.TriangleDown,
                SymbolType.Plus,
                SymbolType.Star,
                SymbolType.XCross,
                SymbolType.VDash,
                SymbolType.HDash};
            string[] cNames = new string[10];
            GraphPane aPane = zgc.GraphPane;

            int iCol = 0;
            if (chkChartGSMLevel.Checked)
            { cNames[iCol] = chkChartGSMLevel.Text; iCol++; }
            if (chkChartBattLevel.Checked)
            { cNames[iCol] = chkChartBattLevel.Text; iCol++; }
            // Index of the first on/off series; everything before it is a level series.
            int firstIccCol = iCol;
            if (chkChartGSMConn.Checked)
            { cNames[iCol] = chkChartGSMConn.Text; iCol++; }
            if (chkChartGPRSConn.Checked)
            { cNames[iCol] = chkChartGPRSConn.Text; iCol++; }
            if (chkChartModeServ.Checked)
            { cNames[iCol] = chkChartModeServ.Text; iCol++; }
            if (chkChartModeSMS.Checked)
            { cNames[iCol] = chkChartModeSMS.Text; iCol++; }
            if (chkChartVoice.Checked)
            { cNames[iCol] = chkChartVoice.Text; iCol++; }
            if (chkChartCSD.Checked)
            { cNames[iCol] = chkChartCSD.Text; iCol++; }
            if (chkChartCharger.Checked)
            { cNames[iCol] = chkChartCharger.Text; iCol++; }
            if (chkChartCharging.Checked)
            { cNames[iCol] = chkChartCharging.Text; iCol++; }

            PointPairList[] pp = new PointPairList[iCol];
            for (int i = 0; i < iCol; i++)
            {
                pp[i] = new PointPairList();
            }

            HistoryParser hpPar = new HistoryParser(Configurator.Logic.Device.Memory.MemoryMap.getFifoPageSize(_lastFifoMap.fifoVer),
                _lastFifoMap.deviceType, _lastFifoMap.fifoVer, chkDontMerge.Checked);
            hpPar.feed(_lastFifoMap.map, _lastFifoMap.fifoVer);
            HistoryPage page = null;
            // Tooltip pattern: the value, two spaces, then the device time in brackets in the
            // X-axis format.
            string tt = "{0}  [{1:" + aPane.XAxis.Scale.Format + "}]";
            hpPar.resetIteration();
            double dMinX = Double.MinValue;
            double dMaxX = Double.MaxValue;
            HistoryEntry he = hpPar.getNextHistoryEntry(out page);
            while (he != null)
            {

                MonitorEvent me = he.getEvent();
                // Entries that are not MonitorEventEx contribute only a GSM level point, so the
                // battery and state series skip those timestamps.
                MonitorEventEx meEx = me as MonitorEventEx;
                double devTime = XDate.DateTimeToXLDate(me.getDeviceTime());
                if (devTime < dMinX) dMinX = devTime;
                if (devTime > dMaxX) dMaxX = devTime;

                int i = 0;
                if (chkChartGSMLevel.Checked)
                {
                    // Signal quality is capped at 32 and scaled to percent: 16 gives 50%, and 99
                    // is capped to 32 and gives 100%.
                    double newVal = ((double)me.getSQ);
                    if (newVal > 32) newVal = 32;
                    pp[i++].Add(devTime, newVal * 100.0 / 32.0, string.Format(tt, me.getSQ, me.getDeviceTime()));
                }
                if (meEx != null)
                {

                    if (chkChartBattLevel.Checked)
                    {
                        double val = (double)meEx.getBatt;

                        // Battery millivolts are clamped to 3250–4250 and mapped linearly onto
                        // 0–100%: 3750 mV gives 50%, 4000 mV gives 75%, and 3000 mV clamps to 0%.
                        if (val > 4250) val = 4250;
                        if (val < 3250) val = 3250;
                        pp[i++].Add(devTime, (val - 3250) * 100.0 / 1000.0,
                            string.Format(tt, meEx.getBatt.ToString() + "mV", me.getDeviceTime()));
                    }

                    // Each checked state adds 10 when active to a running sum, so the curves
                    // stack. Example: with GSM and GPRS checked and both active they read 10 and
                    // 20; with GSM off and GPRS on they read 0 and 10.
                    int valx = 0;
                    if (chkChartGSMConn.Checked)
                    {
                        valx += (meEx.IsGSMStatus ? 10 : 0);
                        pp[i++].Add(devTime, valx);
                    }
                    if (chkChartGPRSConn.Checked)
                    {
                        valx += (meEx.IsGPRSStatus ? 10 : 0);
                        pp[i++].Add(devTime, valx);
                    }
                    if (chkChartModeServ.Checked)
                    {
                        valx += (meEx.IsServerStatus ? 10 : 0);
                        pp[i++].Add(devTime, valx);
                    }
                    if (chkChartModeSMS.Checked)
                    {
                        valx += (meEx.IsSMSModeStatus ? 10 : 0);
                        pp[i++].Add(devTime, valx);
                    }
                    if (chkChartVoice.Checked)
                    {
                        valx += (meEx.IsVoiceCallStatus ? 10 : 0);
                        pp[i++].Add(devTime, valx);
                    }
                    if (chkChartCSD.Checked)
                    {
                        valx += (meEx.IsDataCallStatus ? 10 : 0);
                        pp[i++].Add(devTime, valx);
                    }
                    if (chkChartCharger.Checked)
                    {
                        valx += (meEx.IsChargerConnectedStatus ? 10 : 0);
                        pp[i++].Add(devTime, valx);
                    }
                    if (chkChartCharging.Checked)
                    {
                        valx += (meEx.IsChargeInProgressStatus ? 10 : 0);
                        pp[i++].Add(devTime, valx);
                    }
                }
                he = hpPar.getNextHistoryEntry(out page);

            }
            aPane.CurveList.Clear();


            //sortuj
            for (int i = 0; i < iCol; i++)
            {
                // Entries come out of the FIFO in parse order, so each series is sorted into time
                // order before gaps are found and curves are drawn.
                pp[i].Sort();
            }

            //dodaj info o dziurach
            if (iCol > firstIccCol)
            {
                PointPair ppStart = null;
                for (int i = 0; i < pp[firstIccCol].Count; i++)
                {

                    PointPair ppNext = pp[firstIccCol][i];
                    if (ppStart != null)
                    {
                        TimeSpan delta = XDate.XLDateToDateTime(ppNext.X) - XDate.XLDateToDateTime(ppStart.X);
                        if (delta.TotalMinutes > 5.0)
                            //jeżeli przerwa jest większa niż 5 minut
                            //wstaw po 30 sek po każdej stronie dziurę
                        {
                            PointPair ppNow = new PointPair(XDate.DateTimeToXLDate(XDate.XLDateToDateTime(ppStart.X).AddSeconds(30.0)), 0.0);
                            PointPair ppNew = new PointPair(XDate.DateTimeToXLDate(XDate.XLDateToDateTime(ppNext.X).AddSeconds(-30.0)), 0.0);
                            for (int k = firstIccCol; k < iCol; k++)
                            {
                                pp[k].Insert(i, ppNow);
                                pp[k].Insert(i + 1, ppNew);
                            }
                            i += 2;
                        }
                    }
                    ppStart = ppNext;
                }
            }
            // State series are drawn as forward steps with a white-to-color fill and no smoothing,
            // so each value holds until the next entry. The level series use the symbol for their
            // position.
            for (int i = 0; i < iCol; i++)
            {

                if (i >= firstIccCol)
                {
                    LineItem l = aPane.AddCurve(cNames[i], pp[i], cCol[i], SymbolType.None);
                    l.Line.Fill = new Fill(Color.White, cCol[i], 45F);
                    l.Line.IsSmooth = false;
                    l.Line.StepType = StepType.ForwardStep;
                }
                else
                    aPane.AddCurve(cNames[i], pp[i], cCol[i], cSym[i]);
            }

            // "{0}" in the chart title becomes the current type/SN text. AxisChange recomputes the
            // scales for the new curves before the refresh.
            aPane.Title.Text = manager.GetString("EventHistoryChartTitle", cul).Replace("{0}", this.txtDeviceTypeAndSN.Text);
            zgc.AxisChange();
            zgc.Refresh();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Re-parses the stored map and keeps an entry if any checked category matches it. The
        /// second test then drops test entries, and send-OK acknowledgements that follow a test,
        /// unless Tests is checked, even when another category matched. Kept entries are numbered
        /// consecutively in the filtered view. mePrev follows every entry, kept or not, so
        /// acknowledgement detection does not depend on the filter.
        /// </summary>
        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            HistoryParser hpPar = new HistoryParser(Configurator.Logic.Device.Memory.MemoryMap.getFifoPageSize(_lastFifoMap.fifoVer),
                _lastFifoMap.deviceType, _lastFifoMap.fifoVer, chkDontMerge.Checked);
            hpPar.feed(_lastFifoMap.map, _lastFifoMap.fifoVer);
            HistoryPage page = null;
            hpPar.resetIteration();


            ArrayList aLogText = new ArrayList();
            ArrayList aLogTextColors = new ArrayList();
            int logLine = 1;


            MonitorEvent me;
            MonitorEvent mePrev = null;
            HistoryEntry he = hpPar.getNextHistoryEntry(out page);
            while (he != null)
            {
                me = he.getEvent();

                if ((chkFilterEvents.Checked && me.isEvent())
                    || (chkFilterLink.Checked && me.isLink())
                    || (chkFilterMalfunctions.Checked && me.isMalfunction())
                    || (chkFilterPower.Checked && me.isPower())
                    || (chkFilterReports.Checked && me.isReport())
                    || (chkFilterCommunication.Checked && me.isCommunication())
                    || (chkFilterSystem.Checked && me.isSystem())
                    || (chkFilterDebug.Checked && me.isDebug())
                    || (chkFilterTests.Checked && isTestOrTestAck(me, mePrev))
                    )
                {
                    if (chkFilterTests.Checked || !isTestOrTestAck(me, mePrev))
                    {
                        // przygotuj wpis do loga
                        string s = he.ToString(this._deviceType);
                        if (s != null)
                        {
                            aLogText.Add(logLine++.ToString().PadLeft(6, '0') + " " + s + Environment.NewLine);
                            aLogTextColors.Add(he.getColorForLogGUI());
                        }
                    }
                }
                mePrev = me;
                he = hpPar.getNextHistoryEntry(out page);
            }

            txtLogFilter.Text = "";
            //wywietl wyfiltrowane
            //ustaw kolory
            for (int i = 0; i < aLogText.Count; i++)
            {
                if (i < aLogTextColors.Count && aLogTextColors[i] != null)
                    this.txtLogFilter.SelectionColor = (Color)aLogTextColors[i];
                else
                    this.txtLogFilter.SelectionColor = Color.Black;
                this.txtLogFilter.AppendText((string)aLogText[i]);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// An entry counts as a test if it is one itself, or if it is a send-OK acknowledgement
        /// whose preceding entry was a test less than 12 s earlier by device time. Example: a test
        /// at T followed by a send-OK at T+5 s returns true; at T+15 s it returns false.
        /// </summary>
        private bool isTestOrTestAck(MonitorEvent me, MonitorEvent mePrev)
        {
            if (me.isTest())
                return true;

            //sprawdz czy po teście nastąpiło potwierdzenie wysłania
            if (mePrev != null
                && me.isCommunicationSendingOK()
                && mePrev.isTest())
            {
                //sprawdzenie czasu pomiędzy eventami
                DateTime now = me.getDeviceTime();
                DateTime time = mePrev.getDeviceTime();

                if ((now.Ticks - time.Ticks) < 12 * TimeSpan.TicksPerSecond)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Puts the cursor in the access-code field, since a PIN is usually the first thing typed
        /// before reading.
        /// </summary>
        private void frmEventHistory_Shown(object sender, EventArgs e)
        {
            txtRWPIN.Focus();
        }
    }
}
