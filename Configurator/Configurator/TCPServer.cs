/*
 * Runs one configuration session with a device through a relay server over TCP. It connects,
 * authenticates if the server asks, and looks up the device. It then reads the configuration,
 * writes it, uploads firmware or reads the history log. Requests go either as XML attribute and
 * memory requests relayed to the device, or, when the device is reachable only by a modem call,
 * through SnapCommands over a CSD link. ThreadTask runs on a worker thread and sends numbered
 * requests, while CommandAnalyzerThread parses the reply stream. OnElementEnd matches each reply
 * by its sq number to a CGPRSState in _states and sets the fields and answered flags that the
 * worker polls. Progress, status lines and prompts reach the form through events, mostly
 * marshalled with Form.Invoke.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Xml;
using Configurator;
using System.Collections.Generic;
using System.Globalization;
using Configurator.Logic.CPX;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Users;
using Configurator.Logic.Device.Detectors;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.GPSFrame;
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Connection.Snap.InputOutput;
using Configurator.Settings;
using Configurator.Resources;
using ProgramatorLX.Common;
using ProgramatorLX.Konfiguracja;
using Memory;
using Resources;
using System.Security.Cryptography;
using Configurator.Firmware;
using Configurator.Devices.Wireless;


namespace Configurator
{
    /// <summary>
    /// Holds all state for a single run: an instance is built with the run's inputs, and ThreadTask
    /// is its entry point. Many fields are written by one thread and read by the other (worker and
    /// analyzer). Among them only _states is guarded by a lock; the others are plain flags and
    /// strings that the worker polls in sleep loops.
    /// </summary>
    public class TCPServer
    {
        /// <summary>
        /// Maps each request's frame index, sent as sq, to its CGPRSState. The worker adds an entry
        /// before writing the request and then polls it. The analyzer thread looks entries up by
        /// the sq of each reply. Every access takes a lock on the dictionary. Dictionary.Add throws
        /// on a repeated key, so each request in a run needs a fresh index. Entries are not removed
        /// during the run, which lets later loops look back at frames sent earlier.
        /// </summary>
        Dictionary<int, CGPRSState> _states = new Dictionary<int, CGPRSState>();

        /// <summary>
        /// Runs CommandAnalyzerThread for the length of one ThreadTask call. It is started as a
        /// background thread, so it does not keep the process alive on exit.
        /// </summary>
        private Thread _threadAnswer;
        private Form _frm;
        private TcpClient _client;
        private GPRS _gprs;
        private Device _lxDevice;
        private Configurator.Logic.Device.IDeviceModel _DeviceModel;
        private AppSettings _appSettings;
        private string _strPIN;
        /// <summary>
        /// Stop flag for the run. It is set by SetTerminate after timeouts, server errors and user
        /// cancellation, and cleared by ResetTerminate. Every wait loop tests it, and
        /// UpdateProgressBar drops updates once it is set.
        /// </summary>
        private bool _bTerminate;
        private NetworkStream _stream;
        private SaxTaldera _parser;
        private StreamWriter _writer;
        /// <summary>
        /// Set by the analyzer when a wireless add or delete reply is not EOK.
        /// SendCommandAndWaitForAnswer clears it before each send and throws once a wait ends with
        /// it set.
        /// </summary>
        private bool _commandResultError;
        private byte[] _bytesFirmware;
        /// <summary>
        /// Number of history requests sent in one batch; only the last request of a batch is
        /// awaited directly, the others are checked afterwards.
        /// </summary>
        public const int HIST_MULTI_PACKETS = 16;
        /// <summary>
        /// Same batch size for the main memory and SMS extra-data reads on the GPRS path.
        /// </summary>
        public const int READ_MULTI_PACKETS = 16;
        private DeviceWriteParams _writeParams;
        /// <summary>
        /// When true, read and write on the GPRS path stop right after the main memory map. Extra
        /// data, CPX users, wireless devices, keys and the device reset are then skipped.
        /// </summary>
        private bool _OnlyMainConfiguration;
        private Configurator.Logic.Device.DeviceType _firmwareDevice;


        /// <summary>
        /// One entry from the server's connector list. As a struct it compares equal field by
        /// field, which AddConnector relies on to skip an entry whose name, type and state are all
        /// the same as one already stored.
        /// </summary>
        private struct SConnector
        {
            public string Name;
            public string Type;
            public string State;
            public SConnector(string strName, string strType, string strState)
            {
                this.Name = strName;
                this.Type = strType;
                this.State = strState;
            }
        }
        /// <summary>
        /// Filled by AddConnector from connector elements that arrive outside any tracked request.
        /// IsGPRSConnectionWithDevice and hasGSMModemWorking read it when the device entry is
        /// checked.
        /// </summary>
        public ArrayList Connectors = new ArrayList();
        private DeviceOperationType _threadWorkingMode;
        /// <summary>
        /// Lower-cased text after the colon of the last unlock reply (see GetCommandAnswer). The
        /// unlock loops set it to null before sending, then compare it with "eok", "epermisions"
        /// and the empty string.
        /// </summary>
        private string _unlockResult = "";
        /// <summary>
        /// Answer to the communication-settings lock query; the value "1" makes the GPRS write path
        /// ask for a lock password before sending the map.
        /// </summary>
        private string _commLock = "";
        /// <summary>
        /// Challenge text from the initAuth reply. ThreadTask drops its first two characters and
        /// converts the rest from hex to the bytes that go into the hash.
        /// </summary>
        private string _strAuthChallenge = "";
        /// <summary>
        /// Static, so the last password that passed authentication is shared by every instance in
        /// the process. It is offered first on the next run without a prompt.
        /// </summary>
        private static string _strLastAuthPassUsedOK = "";
        private string _strLastAuthPassUsed = "";
        /// <summary>
        /// Phone number from the device entry; used to open a CSD link when the device has no TCP
        /// or UDP connector.
        /// </summary>
        private string _phone = "";
        /// <summary>
        /// The fields from here to _strRetDevSignature hold raw attribute answers in the form
        /// ATTRIBUTE(id):0x.... OnElementEnd stores each answer according to the state type it was
        /// requested under, and ThreadTask parses the text after "0x".
        /// </summary>
        private string _strProdIdResult = "";
        private string _strProdVerResult = "";
        private string _strFlashSize = "";
        private string _strRetProdSoftModules = "";
        private string _strFversion = "";
        private string _strHversion = "";
        private string _strHname = "";
        private string _strCPXKeyfobs = "";
        private string _strCPXDetectors = "";
        private string _strCPXSirens = "";
        private string _strCPXDetectors2 = "";
        private string _strCPXNVtableVer = "";
        private string _strCPXNVtableStart = "";
        private string _strCPXNVtableEnd = "";
        private string _strSerial = "";
        private string _strEncoding = "";
        private string _strFifoVer = "";
        private string _strRetSysFIFOBegin = "";
        private string _strRetSysFIFOEnd = "";
        private string _strRetSysEventsBegin = "";
        private string _strRetSysEventsEnd = "";
        /// <summary>
        /// Address of the device on the server. It comes from the device entry's src (HTML-escaped)
        /// or from the CSD connect reply and is passed in every device request. An empty value
        /// stops the GPRS path before any device query.
        /// </summary>
        private string _DeviceSRC = "";
        private string _strRetDevSignature = "";
        /// <summary>
        /// Created only on the CSD path. Its ServerSQ tracks the frame numbers the Snap exchange
        /// used, so ThreadTask can continue numbering after it.
        /// </summary>
        private SnapSerialPort _snapAdapter;
        private SnapCommands snapCommands;
        private bool _bIsFinishedRequestThread;
        private bool _bIsTerminateFunctionRun;
        private bool _bIsTerminateFunctionMessageShown;
        /// <summary>
        /// Set when a firmware chunk comes back as "send no ack"; the firmware loop then resends
        /// the same chunk.
        /// </summary>
        private bool _tcpServerDoRepeat;
        /// <summary>
        /// This flag and the next are set by IsWrongStatusInDeviceCommand on a "not send" reply
        /// with error "dev_locked". The firmware and read loops then run their unlock prompts.
        /// </summary>
        private bool _askForFirmwarePassword;
        private bool _askForDeviceLockPassword;
        private bool _useCSD;
        /// <summary>
        /// Once set (after a config or firmware swap), failure statuses on CSD traffic are accepted
        /// as answers instead of ending the run.
        /// </summary>
        private bool _allowCSDSendFailed;
        /// <summary>
        /// Set when the server replies with error code 010; cleared when the auth reply's challenge
        /// result is OK.
        /// </summary>
        private bool _bNeedsAuth;
        /// <summary>
        /// End address of the current transfer. For the main read it starts at 0, and the analyzer
        /// fills it from the configuration header in the first packet. Later phases set it to the
        /// end of their own range.
        /// </summary>
        private int _MaxFrameAddress;
        /// <summary>
        /// Receive buffer size reported by the device. The write and firmware paths turn it into
        /// their chunk size.
        /// </summary>
        private int _devBufferSize;
        private bool _configUsesEncryptedTransmissionProtocol;
        /// <summary>
        /// This flag and the next two route read replies. Once the flag is set, packets at or after
        /// the start address are copied into _SMSExtraDataGPRSRead at their offset instead of into
        /// the device map.
        /// </summary>
        private bool _isSMSExtraDataGPRSRead;
        private byte[] _SMSExtraDataGPRSRead;
        private int _SMSExtraDataGPRSReadStartAddress;
        /// <summary>
        /// 50 000 ms. It is the per-request wait limit, and for WaitForAllProcessed the longest gap
        /// allowed between two new answers.
        /// </summary>
        private int SERVER_ANSWER_TIMEOUT = 50 * 1000;

        /// <summary>
        /// Recreated at the start of each ThreadTask; it receives the RFID and fingerprint disabled
        /// flags decoded from the device's soft-modules value.
        /// </summary>
        public Configurator.Settings.LxConfiguration _lxConfiguration { get; set; }

        /// <summary>
        /// The events below are raised from the worker or the analyzer thread. Most are raised
        /// through _frm.Invoke, so handlers run on the form's thread and the raising thread blocks
        /// until they return.
        /// </summary>
        public delegate void TCPServerThread_DelegateChangeProgress(int iValue);
        public event TCPServerThread_DelegateChangeProgress ChangeProgress;

        public delegate void TCPServerThread_DelegateChangeApplicationMode(bool bFinishThread, bool bIsFirmware);
        public event TCPServerThread_DelegateChangeApplicationMode ChangeApplicationMode;

        public delegate void TCPServerThread_DelegateReplaceMemory(Device device);
        public event TCPServerThread_DelegateReplaceMemory ReplaceMemory;

        public delegate void TCPServerThread_DelegateAddMessage(string strInfo, Functions.StatusType type);
        public event TCPServerThread_DelegateAddMessage AddMessage;

        public delegate void TCPServerThread_SetTypeVersionAndSN(DeviceType type, string strSN, string strFirmwareVersion, string strHardwareVersion, string strHardwareName);
        public event TCPServerThread_SetTypeVersionAndSN SetTypeVersionAndSN;

        /// <summary>
        /// Called with the device's phone number; its boolean result decides whether a CSD link is
        /// tried.
        /// </summary>
        public delegate bool TCPServerThread_ShowCSDMessage(string phone);
        public event TCPServerThread_ShowCSDMessage ShowCSDMessage;

        public delegate string TCPServerThread_AskAboutSOLTAZOPassword();
        public event TCPServerThread_AskAboutSOLTAZOPassword AskAboutSOLTAZOPassword;

        public delegate string TCPServerThread_AskForFirmwarePassword();
        public event TCPServerThread_AskForFirmwarePassword AskForFirmwarePassword;

        /// <summary>
        /// Receives whether an empty code is allowed. The returned DialogResult and Code drive the
        /// read and write unlock loops.
        /// </summary>
        public delegate ProgramatorLX.Common.PasswordConfirmResult TCPServerThread_AskForDeviceLockPassword(bool allowEmpty);
        public event TCPServerThread_AskForDeviceLockPassword AskForDeviceLockPassword;

        public delegate void TCPServerThread_MakeArchivizationStep(Device device, string serialNo, bool isRead, string method);
        public event TCPServerThread_MakeArchivizationStep MakeArchivizationStep;

        /// <summary>
        /// Raised on the analyzer thread, not through Invoke, with each history packet and its
        /// offsets relative to the start of the event area.
        /// </summary>
        public delegate void TCPServerThread_HistoryPacketReceived(byte[] data, int begin, int end);
        public event TCPServerThread_HistoryPacketReceived HistoryPacketReceived;

        /// <summary>
        /// Raised directly with the total history size in bytes and the FIFO version, before any
        /// history packet is requested.
        /// </summary>
        public delegate void TCPServerThread_HistorySize(int size, int fifoVer);
        public event TCPServerThread_HistorySize HistorySize;

        /// <summary>
        /// When the handler returns false, history frames are requested from the end of the event
        /// area backwards.
        /// </summary>
        public delegate bool TCPServerThread_HistoryReadFromBegining();
        public event TCPServerThread_HistoryReadFromBegining HistoryReadFromBegining;

        public delegate bool TCPServerThread_HistoryReadVerbose();
        public event TCPServerThread_HistoryReadVerbose HistoryReadVerbose;

        /// <summary>
        /// Polled during and after the CPX users read on the GPRS path. It is called directly,
        /// without Invoke and without a null test, so that phase expects a handler.
        /// </summary>
        public delegate bool TCPServerThread_IsCancelled();
        public event TCPServerThread_IsCancelled IsCancelled;

        /// <summary>
        /// Only stores the run's inputs and resets flags; no connection is made until ThreadTask
        /// runs. The *ToNull calls close anything already assigned and leave the fields null.
        /// </summary>
        public TCPServer(Form frm, GPRS gprs, string strPIN, DeviceWriteParams writeParams, Device lxDevice, byte[] bytesFirmware, DeviceOperationType threadWorkingMode, Configurator.Logic.Device.DeviceType firmwareDevice, bool configUsesEncryptedTransmissionProtocol, AppSettings appSettings, bool OnlyMainConfiguration = false)
        {
            ThreadAnswerToNull();
            _frm = frm;
            ClientToNull();
            Functions.CopyGPRS(ref gprs, ref _gprs);
            _lxDevice = lxDevice;
            // The model follows the type of the configuration passed in, or UNKNOWN when no device
            // was given; the read path replaces it once the real type is known.
            _DeviceModel = Configurator.Logic.Device.Factory.DeviceModelFactory.GetDeviceModel(_lxDevice != null ? _lxDevice.getDeviceType() : Configurator.Logic.Device.DeviceType.UNKNOWN);
            _appSettings = appSettings;
            _strPIN = strPIN;
            ResetTerminate();
            StreamToNull();
            ParserToNull();
            WriterToNull();
            _bytesFirmware = bytesFirmware;
            _threadWorkingMode = threadWorkingMode;
            _bIsFinishedRequestThread = false;
            _bIsTerminateFunctionRun = false;
            _bIsTerminateFunctionMessageShown = false;
            _firmwareDevice = firmwareDevice;
            _configUsesEncryptedTransmissionProtocol = configUsesEncryptedTransmissionProtocol;
            _writeParams = writeParams;
            _OnlyMainConfiguration = OnlyMainConfiguration;
        }

        /// <summary>
        /// Aborts the analyzer thread and drops the reference. Any exception from Abort is
        /// swallowed, so the cleanup sequences that call this always continue.
        /// </summary>
        private void ThreadAnswerToNull()
        {
            if (_threadAnswer != null)
            {
                try
                {
                    _threadAnswer.Abort();
                }
                catch (Exception) { }
                _threadAnswer = null;
            }
        }
        private void SetTerminate()
        {
            _bTerminate = true;
        }
        /// <summary>
        /// Also re-arms the cancel message, so Terminate can show it again in a later run.
        /// </summary>
        private void ResetTerminate()
        {
            _bTerminate = false;
            _bIsTerminateFunctionMessageShown = false;
        }
        /// <summary>
        /// The *ToNull helpers close their object and ignore any error from closing. They clear the
        /// field in finally, so a second call finds null and does nothing.
        /// </summary>
        private void ClientToNull()
        {
            try
            {
                if (_client != null)
                    _client.Close();
            }
            catch (Exception) { }
            finally
            {
                _client = null;
            }
        }
        private void ParserToNull()
        {
            try
            {
                if (_parser != null)
                    _parser.CloseSteram();
            }
            catch (Exception) { }
            finally
            {
                _parser = null;
            }
        }
        private void StreamToNull()
        {
            try
            {
                if (_stream != null)
                    _stream.Dispose();
            }
            catch (Exception) { }
            finally
            {
                _stream = null;
            }
        }
        private void WriterToNull()
        {
            try
            {
                if (_writer != null)
                    _writer.Dispose();
            }
            catch (Exception) { }
            finally
            {
                _writer = null;
            }
        }

        /// <summary>
        /// Entry point of the worker thread. The order matters: connect and start the analyzer,
        /// probe the server (which may demand authentication), read connector state, then look up
        /// the device. After that it branches to the CSD path or to the GPRS path with its four
        /// operation modes. A true result from SendCommandAndWaitForAnswer means timeout or
        /// termination, and the run returns. The finally block reports the mode change to the form
        /// and closes everything.
        /// </summary>
        public void ThreadTask()
        {
            _lxConfiguration = new Configurator.Settings.LxConfiguration(false);
            try
            {
                ResetTerminate();
                _bIsFinishedRequestThread = false;
                _bNeedsAuth = false;
                _strLastAuthPassUsed = "";
                int iCurrentProgress = 0;
                _useCSD = false;
                _snapAdapter = null;

                UpdateStatus(LocalResource.TCPSERVER_CONNECT_TO_SERVER);
                // The port is parsed from text; a non-numeric port throws here, and the outer
                // catch reports it.
                _client = new TcpClient(_gprs.IP, int.Parse(_gprs.Port));
                _client.SendTimeout = 5000;
                _client.ReceiveTimeout = 2 * 60 * 1000;
                _client.NoDelay = true;
                // Replies are read by the analyzer thread through the SAX parser on this stream;
                // requests are written through _writer on the same stream.
                _client.ReceiveBufferSize = 10;
                _stream = _client.GetStream();
                _writer = new StreamWriter(_stream);
                // Clears any earlier analyzer thread, so the check below starts a new one that
                // parses _stream.
                ThreadAnswerToNull();
                if (_threadAnswer == null)
                {
                    _threadAnswer = new Thread(CommandAnalyzerThread);
                    _threadAnswer.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                    _threadAnswer.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    _threadAnswer.IsBackground = true;
                    _threadAnswer.Start();
                }

                UpdateStatus(LocalResource.TCPSERVER_CHECK_SERVER_CONFIGURATION);
                int iFrameIdx = 1;
                // The frame index starts at 1, and each request takes the next value. It is passed
                // as both message ids to the command builder and is the key in _states.
                string strCommand = GPRSXMLCmd.XmlRequest_GetConnectorsStateInit(iFrameIdx, iFrameIdx, _gprs.AnalyzerName);
                // Sent under CHECK_AUTH. The analyzer either sees error code 010 and moves the
                // state to AUTH_INIT with _bNeedsAuth set, or moves it to GET_DEVICE. Either
                // change ends the wait, because the wait loop runs only while the state still
                // equals the type it was sent with.
                if (SendCommandAndWaitForAnswer(GPRSStateType.CHECK_AUTH, iFrameIdx++, strCommand))
                    return;

                CGPRSState state;
                UpdateProgressBar(iCurrentProgress++);
                if (_bNeedsAuth)
                {
                    // iTry 0 means the first round uses the cached password without a prompt; with
                    // no cached password every round prompts. Each round sends initAuth, then auth
                    // with the hash. A non-OK result puts the state back to CHECK_AUTH and leaves
                    // _bNeedsAuth set, so the loop asks again.
                    int iTry = _strLastAuthPassUsedOK.Length > 0 ? 0 : 1;
                    while (_bNeedsAuth && !_bTerminate)
                    {
                        // An empty or null password, for example from a dialog closed without
                        // input, ends the run.
                        string strSOLTAZOPass = (iTry++ > 0 && AskAboutSOLTAZOPassword != null) ? (string)_frm.Invoke(AskAboutSOLTAZOPassword) : _strLastAuthPassUsedOK;
                        if (strSOLTAZOPass == null || strSOLTAZOPass.Length == 0)
                            return;
                        strCommand = GPRSXMLCmd.XmlRequest_AuthInit(iFrameIdx, iFrameIdx, _gprs.AnalyzerName);
                        if (SendCommandAndWaitForAnswer(GPRSStateType.AUTH_INIT, iFrameIdx++, strCommand))
                            return;
                        // The challenge arrives as hex behind a two-character prefix, which
                        // Substring(2) removes before conversion.
                        byte[] challenge = GPRSXMLCmd.ConvertHexToByteArray(_strAuthChallenge.Substring(2));
                        byte[] challengeRet = GPRSXMLCmd.StrToByteArray(strSOLTAZOPass);
                        byte[] strConnName = GPRSXMLCmd.StrToByteArray(_gprs.AnalyzerName);
                        // Builds name:password:challenge as bytes for MD5. A 2-byte name, a 3-byte
                        // password and a 4-byte challenge give 2 + 3 + 4 + 2 separators = 11
                        // bytes, with ':' at offsets 2 and 6.
                        byte[] input = new byte[challenge.Length + challengeRet.Length + strConnName.Length + 2];
                        Array.Copy(strConnName, 0, input, 0, strConnName.Length);
                        input[strConnName.Length] = (byte)':';
                        Array.Copy(challengeRet, 0, input, strConnName.Length + 1, challengeRet.Length);
                        input[strConnName.Length + 1 + challengeRet.Length] = (byte)':';
                        Array.Copy(challenge, 0, input, strConnName.Length + 1 + challengeRet.Length + 1, challenge.Length);
                        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                        byte[] hash = md5.ComputeHash(input);
                        // Remembered, so that if the loop ends with auth no longer needed it
                        // becomes the cached password for later runs.
                        _strLastAuthPassUsed = strSOLTAZOPass;
                        strCommand = GPRSXMLCmd.XmlRequest_AuthSend(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, hash);
                        if (SendCommandAndWaitForAnswer(GPRSStateType.AUTH_SEND, iFrameIdx++, strCommand))
                            return;
                    }
                    if (!_bNeedsAuth)
                        _strLastAuthPassUsedOK = _strLastAuthPassUsed;
                }


                // Only a reply whose command is connectorsState completes this request. Connector
                // elements that arrive meanwhile carry no tracked sq, so AddConnector stores them
                // for the device-entry check.
                strCommand = GPRSXMLCmd.XmlRequest_GetConnectorsState(iFrameIdx, iFrameIdx, _gprs.AnalyzerName);
                if (SendCommandAndWaitForAnswer(GPRSStateType.GET_CONNECTORS_STATE, iFrameIdx++, strCommand))
                    return;

                // GET_DEVICE checks the device entry. A wrong access code ends the run, and a TCP
                // or UDP connector for the entry's src sets _DeviceSRC. Otherwise, with a phone
                // number and a working GSM connector, the user is asked about CSD while the state
                // passes through WAIT_USER_ANSWER_CSD.
                strCommand = GPRSXMLCmd.XmlRequest_GetDevices(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector, _gprs.SerialNumber);
                if (SendCommandAndWaitForAnswer(GPRSStateType.GET_DEVICE, iFrameIdx++, strCommand))
                    return;

                UpdateProgressBar(iCurrentProgress++);

                // The GET_DEVICE state is fetched again because the analyzer may have moved it
                // into the CSD question. The wait above ends as soon as the state leaves
                // GET_DEVICE. This loop keeps the worker waiting until the dialog's answer has
                // moved it on to USER_ANSWER_CSD.
                lock (_states)
                {
                    state = _states[iFrameIdx - 1];
                }
                while (state.State == GPRSStateType.WAIT_USER_ANSWER_CSD && !_bTerminate)
                    Thread.Sleep(50);

                string strCSDChange;
                DeviceType device;

                // CSD path. The relay server dials the device, and device traffic then goes
                // through SnapCommands over _snapAdapter instead of XML attribute and memory
                // requests.
                if (_useCSD)
                {
                    _allowCSDSendFailed = false;
                    strCommand = GPRSXMLCmd.XmlRequest_InitCSD(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _phone);
                    if (SendCommandAndWaitForAnswer(GPRSStateType.INIT_CSD, iFrameIdx++, strCommand))
                        return;
                    UpdateProgressBar(iCurrentProgress++);
                    // The adapter starts from the current frame index. After the Snap exchange
                    // ThreadTask resumes numbering at ServerSQ + 1.
                    _snapAdapter = new SnapSerialPort(
                           iFrameIdx, _gprs.AnalyzerName, _DeviceSRC, true);
                    snapCommands = new SnapCommands(_snapAdapter);
                    strCSDChange = "";

                    if (_threadWorkingMode != DeviceOperationType.SET_FIRMWARE && _strPIN != null && _strPIN.Length > 0)
                        UpdateStatus(LocalResource.StepCheckPIN);
                    // The PIN check and device info are done for firmware uploads and whenever a
                    // PIN object was given, even an empty one. With a null PIN outside firmware
                    // mode nothing is read, and only the CSD link is closed below.
                    if (_threadWorkingMode == DeviceOperationType.SET_FIRMWARE || _strPIN != null)
                    {
                        snapCommands.CheckPIN(_strPIN);
                        UpdateProgressBar(iCurrentProgress++);
                        UpdateStatus(LocalResource.StepGetDeviceInfo);

                        string deviceFlags = snapCommands.GetDeviceInfo(Configurator.Logic.Device.DeviceInfo.SOFT_MODULES);
                        UpdateProgressBar(iCurrentProgress++);
                        device = snapCommands.GetDeviceType();

                        if (device == DeviceType.UNKNOWN)
                        {
                            strCSDChange = LocalResource.DeviceUnknown;
                        }
                        else
                        {
                            // The soft-modules value comes back as hex text. On this path bit
                            // 0x4000 sets HasRFIDDisabled and bit 0x2000 sets
                            // HasFingerprintDisabled.
                            int iDeviceFlags = GPRSXMLCmd.ConvertHexToInt(deviceFlags);

                            bool hasRFIDDisabled = ((GPRSXMLCmd.ConvertHexToInt(deviceFlags) & 0x4000) != 0);
                            bool hasFingerprintDisabled = ((GPRSXMLCmd.ConvertHexToInt(deviceFlags) & 0x2000) != 0);
                            _lxConfiguration.HasRFIDDisabled = hasRFIDDisabled;
                            _lxConfiguration.HasFingerprintDisabled = hasFingerprintDisabled;

                            string firmware = snapCommands.GetDeviceInfo(Configurator.Logic.Device.DeviceInfo.FIRMWARE_VER);
                            string strHversion = snapCommands.GetDeviceInfo(Configurator.Logic.Device.DeviceInfo.HARDWARE_VER);
                            string strHname = snapCommands.DeviceInfoFromBuffer(Configurator.Logic.Device.DeviceInfo.HARDWARE_NAME);
                            UpdateProgressBar(iCurrentProgress++);
                            string sn = snapCommands.GetDeviceInfo(Configurator.Logic.Device.DeviceInfo.SN);
                            string sMapEncodingKey = snapCommands.GetDeviceInfo(Configurator.Logic.Device.DeviceInfo.MAP_ENCODING);
                            UpdateProgressBar(iCurrentProgress++);
                            // A non-zero map-encoding value turns on setEncodeDecodeMap with the
                            // serial before the transfer and decodeMap after a read.
                            bool bWithMapEncodingKey = UInt32.Parse(sMapEncodingKey) != 0;
                            // Holds the serial text parsed as an integer. It is the value the
                            // encryption-protocol check and the extra-data helpers receive below.
                            UInt32 uFirmwareVer = UInt32.Parse(sn);

                            // The hardware version text is hex. Functions.GetFirmware turns it
                            // into display form before the type, serial and versions are shown.
                            string hardwareStr =
                                Functions.GetFirmware(uint.Parse(strHversion, System.Globalization.NumberStyles.HexNumber));
                            UpdateTypeSNAndVersion(device, sn, firmware, hardwareStr, strHname);

                            switch (_threadWorkingMode)
                            {
                                case DeviceOperationType.READ_FROM_DEVICE:
                                    {
                                        UpdateStatus(LocalResource.ActionOpenRead);

                                        Device readedDevice = null;

                                        // The device type picks the model class. The listed AG
                                        // types get AGDevice with the all-events setting and the
                                        // RFID flag, GD30v2 gets its own class, and every other
                                        // type gets LxDevice.
                                        switch (device)
                                        {
                                            case DeviceType.EFI2:
                                            case DeviceType.EFI2_ECO:
                                            case DeviceType.EFI3:
                                            case DeviceType.GD20:
                                            case DeviceType.MGD20:
                                            case DeviceType.EFR6:
                                                readedDevice = new AGDevice(_appSettings._AGAllEvents, device, hasRFIDDisabled);
                                                break;
                                            case DeviceType.GD30v2:
                                                readedDevice = new GD30v2Device();
                                                break;
                                            default:
                                                readedDevice = new LxDevice(device);
                                                break;
                                        }

                                        if (bWithMapEncodingKey)
                                        {
                                            readedDevice.setEncodeDecodeMap(sn);
                                        }


                                        // Extra data is read for the SMS extension (an LxDevice
                                        // with the setting on and the flag set in the device
                                        // flags) or for any CPX type, where it holds the users.
                                        bool isSMSEXT = _appSettings._isSMSExtOn && readedDevice is LxDevice && LxDevice.isExtSMSEnabled(iDeviceFlags);
                                        bool readExtData = DeviceHas.IsCpx(readedDevice.getDeviceType());
                                        if (isSMSEXT || readExtData)
                                        {
                                            UpdateStatus(LocalResource.StepReadingExtraData);
                                            DeviceType readedType = readedDevice.getDeviceType();
                                            // For the four CPX types, users come from Snap user
                                            // queries; advanced-option models use the PIN-based
                                            // query. Other types read user memory through the NV
                                            // table attributes below.
                                            if (readedType == DeviceType.CPX_ECO || readedType == DeviceType.CPX
                                                || readedType == DeviceType.CPX2 || readedType == DeviceType.CPX2_ECO)
                                            {
                                                if (DeviceHas.AdvancedUserOptions(readedType))
                                                    readedDevice.Users = snapCommands.GetAdvanceUsers(_strPIN);
                                                else
                                                    readedDevice.Users = snapCommands.GetUsers(readedType);
                                            }
                                            else
                                            {
                                                string tmp = null;
                                                string hstartFIFO = null;
                                                string hendFIFO = null;
                                                int userCount = 0;
                                                int usersStart = 0;
                                                int usersSize = 0;

                                                // userCount holds the NV table version, and
                                                // hstartFIFO and hendFIFO hold the NV table start
                                                // and memory buffer end in hex. A missing answer
                                                // leaves each value at 0.
                                                tmp = snapCommands.GetDeviceInfo(Configurator.Logic.Device.DeviceInfo.NVTABLE_VER);
                                                if (tmp != null)
                                                    userCount = int.Parse(tmp);

                                                hstartFIFO = snapCommands.GetDeviceInfo(Configurator.Logic.Device.DeviceInfo.NVTABLE_FIRST_ELEM_ADDR);
                                                if (hstartFIFO != null)
                                                    usersStart = int.Parse(hstartFIFO, System.Globalization.NumberStyles.HexNumber);

                                                hendFIFO = snapCommands.GetDeviceInfo(Configurator.Logic.Device.DeviceInfo.MEMORY_BUFFER_END);
                                                if (hendFIFO != null)
                                                    usersSize = int.Parse(hendFIFO, System.Globalization.NumberStyles.HexNumber);

                                                int begin = usersStart;
                                                int end = usersSize;
                                                // With no NV table version, the range comes from the
                                                // NV table start and buffer end when both are set.
                                                // Otherwise it is derived from the flash size.
                                                if (userCount == 0)
                                                {
                                                    if (usersStart == 0 || usersSize == 0)
                                                    {
                                                        hstartFIFO = snapCommands.GetDeviceInfo(Configurator.Logic.Device.DeviceInfo.FLASH_GWL0_BYTESIZE);
                                                        hendFIFO = snapCommands.GetDeviceInfo(Configurator.Logic.Device.DeviceInfo.MEMORY_BUFFER_END);
                                                        if (hstartFIFO != null && hendFIFO != null && hstartFIFO.Length > 0 && hendFIFO.Length > 0)
                                                        {
                                                            // Flash size times two is the start after both
                                                            // configuration blocks. A flash size of 0x4000 gives
                                                            // 32768, and with a buffer end of 65536 the area is
                                                            // 32768 bytes. That is at least 16384, so it is
                                                            // halved: 32768–49152 when the primary header is in
                                                            // the first block, otherwise 49152–65536.
                                                            usersStart = int.Parse(hstartFIFO, System.Globalization.NumberStyles.HexNumber) * 2;
                                                            usersSize = int.Parse(hendFIFO, System.Globalization.NumberStyles.HexNumber);
                                                            int iFifoSize = usersSize - usersStart;
                                                            if (iFifoSize >= 16384)
                                                            {
                                                                // default block method
                                                                if (readedDevice.GetPrimaryConfigHeaderAddress() == (int)EFLASH.FIRST_BLOCK_ADDR)
                                                                {
                                                                    begin = usersStart;
                                                                    end = usersStart + (iFifoSize / 2);
                                                                }
                                                                else
                                                                {
                                                                    begin = usersStart + (iFifoSize / 2);
                                                                    end = usersSize;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // no block in FIFO
                                                                begin = usersStart;
                                                                end = usersSize;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            UpdateStatus(string.Format(LocalResource.StepReadWriteErrorRange, begin.ToString(), end.ToString()));
                                                        }
                                                    }

                                                    // The range must be positive, ordered and at most 16
                                                    // 777 216 bytes before any buffer is allocated from
                                                    // it.
                                                    if (begin > 0 && end > 0 && begin < end && end - begin <= 16777216)
                                                    {
                                                        UpdateStatus(LocalResource.StepReadingFrom + begin + " - " + end);

                                                        // A 12-byte header is read first to learn the real
                                                        // data length. The loop only drains the returned
                                                        // sequence; the bytes land in userBuf.
                                                        byte[] userBuf = new byte[12];
                                                        foreach (DeviceResult dr in snapCommands.GetDeviceMemoryMapPart(_strPIN, userBuf, begin, true))
                                                        {
                                                        }

                                                        int headerLength = (int)readedDevice.parseExtraDataLengthSMSExt(userBuf, uFirmwareVer, begin, bWithMapEncodingKey);
                                                        UpdateStatus("Size of SMSExtra memory: " + headerLength);
                                                        // The header length is used only when it is positive
                                                        // and smaller than the range. Exactly that many
                                                        // bytes are then read, and end is pulled in to begin
                                                        // + length.
                                                        if (headerLength > 0 && headerLength < end - begin)
                                                        {
                                                            end = begin + headerLength;
                                                            byte[] bytes = new byte[end - begin];
                                                            foreach (DeviceResult dr in snapCommands.GetDeviceMemoryMapPart(_strPIN, bytes, begin))
                                                            {
                                                            }
                                                            if (isSMSEXT)
                                                            {
                                                                readedDevice.parseExtraData(bytes, (uint)uFirmwareVer, begin, bWithMapEncodingKey);
                                                            }
                                                            else if (readExtData)
                                                            {
                                                                // User memory is decoded with the serial text before
                                                                // it is parsed into a fresh UsersCollection for the
                                                                // device's type.
                                                                bytes = readedDevice.decodeData(sn, bytes, begin);
                                                                readedDevice.Users = new UsersCollection(readedDevice.getDeviceType());
                                                                readedDevice.Users.FromByteList(bytes, false);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        UpdateStatus(LocalResource.StepReadWriteErrorEmptyRange + hstartFIFO + " - " + hendFIFO);
                                                    }
                                                }
                                                else if (userCount != 0 && usersStart != 0 && usersSize != 0)
                                                {
                                                    if (begin > 0 && end > 0 && begin < end && end - begin <= 16777216)
                                                    {
                                                        UpdateStatus(LocalResource.StepReadingFrom + begin + " - " + end);

                                                        byte[] bytes = new byte[end - begin];
                                                        foreach (DeviceResult dr in snapCommands.GetDeviceMemoryMapPart(_strPIN, bytes, begin))
                                                        {
                                                        }

                                                        if (readExtData)
                                                        {
                                                            bytes = readedDevice.decodeData(sn, bytes, begin);
                                                            readedDevice.Users = new UsersCollection(readedDevice.getDeviceType());
                                                            readedDevice.Users.FromByteList(bytes, false);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    UpdateStatus("Error reading memory info attributes from device.");
                                                }
                                            }
                                        }

                                        // Decoding runs after all reads, so the device object
                                        // holds decoded data when it is handed to the form.
                                        if (bWithMapEncodingKey)
                                        {
                                            readedDevice.decodeMap(sn);
                                        }

                                        // ReplaceMemory hands the read device to the form.
                                        // MakeArchivizationStep then records it with isRead true
                                        // and the method text OSMCSD.
                                        if (ReplaceMemory != null)
                                            _frm.Invoke(ReplaceMemory, new object[] { readedDevice });

                                        UpdateStatus(LocalResource.TCPSERVER_READ_FINISH, Functions.StatusType.SUCCESS);

                                        if (MakeArchivizationStep != null)
                                            _frm.Invoke(MakeArchivizationStep, new object[] { readedDevice, _gprs.SerialNumber, true, "OSMCSD" });

                                    }
                                    break;
                                case DeviceOperationType.WRITE_TO_DEVICE:
                                    {
                                        // A write is refused when the type reported by the device
                                        // differs from the configuration's type. It is also
                                        // refused when the device requires the encrypted protocol
                                        // and the configuration does not use it.
                                        if (_lxDevice.getDeviceType() != device)
                                        {
                                            UpdateStatus(LocalResource.DeviceNotCompatible.Replace("{0}", device.ToString()).Replace("{1}", _lxDevice.getDeviceType().ToString()),
                                                Functions.StatusType.FAIL);
                                            break;
                                        }
                                        else if (Device.DeviceMustUseEncryptedProtocol(uFirmwareVer) && !_configUsesEncryptedTransmissionProtocol)
                                        {
                                            UpdateStatus(LocalResource.DeviceMustUseEncryptedProtocol, Functions.StatusType.FAIL);
                                            break;
                                        }
                                        // writedDevice is built from _lxDevice for the archive
                                        // step only. The data sent comes from _lxDevice.GetMap.
                                        Device writedDevice = null;

                                        switch (_lxDevice.getDeviceType())
                                        {
                                            case DeviceType.EFI2:
                                            case DeviceType.EFI2_ECO:
                                            case DeviceType.EFI3:
                                            case DeviceType.GD20:
                                            case DeviceType.MGD20:
                                            case DeviceType.EFR6:
                                                writedDevice = new AGDevice(_lxDevice);
                                                break;
                                            case DeviceType.GD30v2:
                                                writedDevice = new GD30v2Device(_lxDevice);
                                                break;
                                            default:
                                                writedDevice = new LxDevice(_lxDevice);
                                                break;
                                        }

                                        if (bWithMapEncodingKey)
                                        {
                                            _lxDevice.setEncodeDecodeMap(sn);
                                        }
                                        UpdateStatus(LocalResource.StepSendingDataToDevice);

                                        // SendMap yields progress values while it sends the map,
                                        // and each value moves the progress bar.
                                        byte[] data = _lxDevice.GetMap(true);
                                        bool isSMSEXT = _appSettings._isSMSExtOn && _lxDevice is LxDevice && LxDevice.isExtSMSEnabled(iDeviceFlags) && _lxDevice.hasExtraData();
                                        foreach (int dr in snapCommands.SendMap(data))
                                        {
                                            UpdateProgressBar(dr);
                                        }

                                        if (isSMSEXT)
                                        {
                                            // Extra data is placed right after the configuration
                                            // block, at blockSize, and may take up to 8192 bytes.
                                            // A larger result ends the run after a status message.
                                            int beginForExtData = (int)_lxDevice.Memory.blockSize;
                                            int size = 8192;
                                            int endForExtData = beginForExtData + size;
                                            UpdateStatus("Znaleziono obszar pamiêci: " + beginForExtData + " - " + endForExtData);

                                            byte[] bytes = _lxDevice.generateExtraData(uFirmwareVer, beginForExtData);
                                            if (endForExtData - beginForExtData >= bytes.Length)
                                            {
                                                foreach (int dr in snapCommands.SendMap(bytes, beginForExtData))
                                                {
                                                }
                                            }
                                            else
                                            {
                                                UpdateStatus("B³¹d, dodatkowe dane maj¹ zbyt du¿y rozmiar: " + bytes.Length);
                                                return;
                                            }
                                        }

                                        UpdateStatus(LocalResource.StepModemConfigSwap);

                                        // The swap made the Snap adapter use frame numbers up to
                                        // ServerSQ. The keys request continues at ServerSQ + 1,
                                        // and the adapter is then given the next free number.
                                        snapCommands.SwapConfig();
                                        iFrameIdx = _snapAdapter.ServerSQ + 1;
                                        strCommand = GPRSXMLCmd.XmlRequest_SetKeys(
                                            iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector, _gprs.SerialNumber, _gprs.NewAccessCode, _gprs.KeyGPRS, _gprs.KeySMS);

                                        SendCommandAndWaitForAnswer(GPRSStateType.SET_AC_KEYS, iFrameIdx++, strCommand);
                                        _snapAdapter.ServerSQ = iFrameIdx;
                                        // From here on, failure statuses on CSD traffic are
                                        // accepted as answers, since the device is being reset.
                                        _allowCSDSendFailed = true;
                                        UpdateStatus(LocalResource.resetDevice);
                                        snapCommands.ResetDevice();
                                        UpdateStatus(LocalResource.TCPSERVER_WRITE_FINISH, Functions.StatusType.SUCCESS);
                                        if (MakeArchivizationStep != null)
                                            _frm.Invoke(MakeArchivizationStep, new object[] { writedDevice, _gprs.SerialNumber, false, "OSMCSD" });
                                    }
                                    break;
                                case DeviceOperationType.SET_FIRMWARE:
                                    // Firmware is sent only when the device type equals the
                                    // firmware's target type. Otherwise the mismatch text is
                                    // reported as a failure below.
                                    if (_firmwareDevice != device)
                                    {
                                        strCSDChange = LocalResource.DeviceNotCompatible.Replace("{0}", device.ToString()).Replace("{1}", _firmwareDevice.ToString());

                                    }
                                    else
                                    {
                                        UpdateStatus(LocalResource.FirmwareMsgLoadingNewSoft);
                                        foreach (int dr in snapCommands.SendFirmware(_bytesFirmware))
                                        {
                                            UpdateProgressBar(dr);
                                        }
                                        UpdateStatus(LocalResource.StepModemFirmwareSwap);
                                        snapCommands.SwapFirmware();
                                        _allowCSDSendFailed = true;
                                        UpdateStatus(LocalResource.resetDevice);
                                        snapCommands.ResetDevice();
                                        UpdateStatus(LocalResource.TCPSERVER_FIRMWARE_FINISH, Functions.StatusType.SUCCESS);
                                    }
                                    break;
                            }
                        }
                    }
                    // Any mismatch text gathered above is shown as a failure before the CSD link
                    // is closed. The close request uses the frame after the adapter's last one.
                    if (strCSDChange != null && strCSDChange.Length > 0)
                        UpdateStatus(strCSDChange, Functions.StatusType.FAIL);
                    iFrameIdx = _snapAdapter.ServerSQ + 1;
                    UpdateStatus(LocalResource.StepCloseConnection);
                    strCommand = GPRSXMLCmd.XmlRequest_TerminateCSD(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _DeviceSRC);
                    SendCommandAndWaitForAnswer(GPRSStateType.CLOSE_CSD, iFrameIdx++, strCommand);
                }
                else
                {
                    // GPRS path. Without a device address from the device entry there is nothing
                    // to query, so the run ends.
                    if (_DeviceSRC == null || _DeviceSRC.Length == 0)
                        return;
                    UpdateStatus(LocalResource.StepGetDeviceInfo);
                    // Clearing the attribute fields first means only answers from this run can
                    // pass the StartsWith("ATTRIBUTE") checks below.
                    _strProdVerResult = _strProdIdResult = _strFlashSize = _strSerial =
                        _strHname = _strHversion = _strFversion = _strEncoding = _strRetProdSoftModules =
                        _strCPXKeyfobs = _strCPXDetectors2 = _strCPXDetectors =
                        _strCPXNVtableVer = _strCPXNVtableStart = _strRetDevSignature = _strCPXNVtableEnd =
                        _strCPXSirens = _strCPXKeyfobs = "";
                    // Each attribute pairs a DeviceInfo id with the state type under which its
                    // answer is stored. OnElementEnd uses that state type to route the reply into
                    // the matching _str field.
                    List<AttributeState> attributesToRead = new List<AttributeState>(10);
                    attributesToRead.Add(new AttributeState(DeviceInfo.PROD_ID, GPRSStateType.GET_PROD_ID));
                    attributesToRead.Add(new AttributeState(DeviceInfo.PROD_VER, GPRSStateType.GET_PROD_VER));
                    attributesToRead.Add(new AttributeState(DeviceInfo.SOFT_MODULES, GPRSStateType.GET_SOFT_MODULES));
                    attributesToRead.Add(new AttributeState(DeviceInfo.FIRMWARE_VER, GPRSStateType.GET_FVERSION));
                    attributesToRead.Add(new AttributeState(DeviceInfo.HARDWARE_VER, GPRSStateType.GET_HVERSION));
                    attributesToRead.Add(new AttributeState(DeviceInfo.HARDWARE_NAME, GPRSStateType.GET_HNAME));
                    attributesToRead.Add(new AttributeState(DeviceInfo.SN, GPRSStateType.GET_SERIAL));
                    attributesToRead.Add(new AttributeState(DeviceInfo.FLASH_GWL0_BYTESIZE, GPRSStateType.GET_FLASH_SIZE));
                    attributesToRead.Add(new AttributeState(DeviceInfo.DEV_SIGNATURE, GPRSStateType.GET_DEV_SIGNATURE));
                    attributesToRead.Add(new AttributeState(DeviceInfo.MAP_ENCODING, GPRSStateType.GET_MAP_ENCODING));

                    // All ten requests go out without waiting, each with a pool entry that adds 2
                    // to progress when processed, so ten answers raise it by 20.
                    // WaitForAllProcessed then runs those callbacks on this thread. It returns
                    // once every entry is answered, or gives up after 50 s with no new answer.
                    ClearCommandAnswerWaitingPool();
                    foreach (AttributeState a in attributesToRead)
                    {
                        CommandStatusPool.Add(new CommandStatus()
                        {
                            sq = iFrameIdx,
                            WhenOK = (data, message) =>
                            {
                                iCurrentProgress += 2;
                                UpdateProgressBar(iCurrentProgress);
                            },
                        });
                        strCommand = GPRSXMLCmd.XmlRequest_GetAttribute(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector, _gprs.SerialNumber, _DeviceSRC, ((int)a.deviceInfo).ToString());
                        if (SendCommandDontWaitForAnswer(a.gprsState, iFrameIdx++, 0, strCommand))
                            return;
                    }
                    WaitForAllProcessed(SERVER_ANSWER_TIMEOUT);

                    // Every attribute except the device signature must have answered with
                    // ATTRIBUTE text. The signature may stay empty because a "not send" for it is
                    // accepted.
                    if (!_strProdIdResult.StartsWith("ATTRIBUTE") || !_strProdVerResult.StartsWith("ATTRIBUTE") || !_strHversion.StartsWith("ATTRIBUTE")
                        || !_strHname.StartsWith("ATTRIBUTE") || !_strFversion.StartsWith("ATTRIBUTE") || !_strSerial.StartsWith("ATTRIBUTE")
                        || !_strEncoding.StartsWith("ATTRIBUTE") || !_strRetProdSoftModules.StartsWith("ATTRIBUTE") || !_strFlashSize.StartsWith("ATTRIBUTE"))
                    {
                        UpdateStatus(LocalResource.DevicePropReadFail, Functions.StatusType.FAIL);
                        return;
                    }
                    // Each value is taken from after "0x"; for example "ATTRIBUTE(24):0x00000000"
                    // yields "00000000".
                    DeviceType deviceType = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(
                        _strProdIdResult.Substring(_strProdIdResult.IndexOf("0x") + 2),
                        _strProdVerResult.Substring(_strProdVerResult.IndexOf("0x") + 2),
                        _strRetProdSoftModules.Substring(_strRetProdSoftModules.IndexOf("0x") + 2),
                        _strFlashSize.Substring(_strFlashSize.IndexOf("0x") + 2));
                    if (deviceType == Configurator.Logic.Device.DeviceType.UNKNOWN)
                    {
                        UpdateStatus(LocalResource.DeviceUnknown, Functions.StatusType.FAIL);
                        return;
                    }
                    var deviceModel = Configurator.Logic.Device.Factory.DeviceModelFactory.GetDeviceModel(deviceType);

                    int iDeviceFlags = GPRSXMLCmd.ConvertHexToInt(_strRetProdSoftModules.Substring(_strRetProdSoftModules.IndexOf("0x") + 2));
                    // On this path the RFID-disabled flag is bit 0x0400 of the soft-modules value.
                    bool hasRFIDDisabled = ((iDeviceFlags & 0x0400) != 0);

                    _lxConfiguration.HasRFIDDisabled = hasRFIDDisabled;

                    UInt32 UFirmware = (UInt32)GPRSXMLCmd.ConvertHexToInt(_strFversion.Substring(_strFversion.IndexOf("0x") + 2));
                    // Versions are packed one byte per part: 0x010203 becomes "1.2.3".
                    string firmware = ((UFirmware & 0xFF0000) >> 16) + "." + ((UFirmware & 0x00FF00) >> 8) + "." + (UFirmware & 0x0000FF);
                    UInt32 UHversion = (UInt32)GPRSXMLCmd.ConvertHexToInt(_strHversion.Substring(_strHversion.IndexOf("0x") + 2));
                    string strHversion = ((UHversion & 0xFF0000) >> 16) + "." + ((UHversion & 0x00FF00) >> 8) + "." + (UHversion & 0x0000FF);
                    UInt32 uSerial = GPRSXMLCmd.ConvertHexToUInt(_strSerial.Substring(_strSerial.IndexOf("0x") + 2));
                    string strSN = uSerial.ToString();

                    // The hardware name is plain text after the "(id):" marker. The fixed offset
                    // of 5 skips that marker when the id has two digits.
                    string strHname = _strHname.Substring(_strHname.IndexOf("(" + (int)DeviceInfo.HARDWARE_NAME + "):") + 5);

                    UInt32 iFirmware = uint.Parse(strSN);
                    UpdateTypeSNAndVersion(deviceType, strSN, firmware, strHversion, strHname);
                    // A non-zero map-encoding value turns on encoding around writes. The read path
                    // sets it back to false below.
                    bool bWithMapEncoding = GPRSXMLCmd.ConvertHexToInt(_strEncoding.Substring(_strEncoding.IndexOf("0x") + 2)) != 0;

                    UpdateStatus(LocalResource.TCP_SERVER_DEV_PARAMS_READ);

                    switch (_threadWorkingMode)
                    {
                        case DeviceOperationType.READ_FROM_DEVICE:
                            {
                                bool isCPX = DeviceHas.IsCpx(deviceType);
                                // The model class depends on the connector type. For "lx"
                                // connectors only GD30v2Device and LxDevice are used. For other
                                // connectors, devices that are neither CPX nor GD30v2 get
                                // AGDevice.
                                if ("lx".Equals(_gprs.SOLTAZOConnector))
                                {
                                    if (deviceType == DeviceType.GD30v2)
                                    {
                                        _lxDevice = new GD30v2Device();
                                    }
                                    else
                                    {
                                        _lxDevice = new LxDevice(deviceType);
                                    }
                                }
                                else
                                {
                                    if (deviceType == DeviceType.GD30v2)
                                    {
                                        _lxDevice = new GD30v2Device();
                                    }
                                    else if (isCPX)
                                    {
                                        _lxDevice = new LxDevice(deviceType);
                                    }
                                    else
                                    {
                                        _lxDevice = new AGDevice(_appSettings._AGAllEvents, deviceType, hasRFIDDisabled);
                                    }
                                }
                                _DeviceModel = Configurator.Logic.Device.Factory.DeviceModelFactory.GetDeviceModel(deviceType);

                                // Encoding is switched off for reads, so the decodeMap step at the
                                // end of this case does not run.
                                bWithMapEncoding = false;

                                bool isSMSEXT = _appSettings._isSMSExtOn && _lxDevice is LxDevice && LxDevice.isExtSMSEnabled(iDeviceFlags);
                                // When extra data or CPX users follow, the main map fills progress
                                // only up to 90, leaving room for the later phases.
                                int progessLastNotExtraData = (isSMSEXT || isCPX) ? (100 - 10) : 100;
                                string strCPXSirens = "";

                                UpdateStatus(LocalResource.TCPSERVER_START_READING);
                                _MaxFrameAddress = 0;
                                bool repeatRead = true;
                                int askingCount = 0;
                                int maxAsk = 4;
                                // The first read asks for frame 0, from address 0 up to one read
                                // buffer. Its reply carries the configuration header, from which
                                // the analyzer sets _MaxFrameAddress. If the device is locked, the
                                // reply sets _askForDeviceLockPassword instead, and the read is
                                // repeated after a successful unlock.
                                while (repeatRead)
                                {
                                    _askForDeviceLockPassword = false;
                                    repeatRead = false;
                                    strCommand = GPRSXMLCmd.XmlRequest_GetData(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector, _gprs.SerialNumber, 0,
                                        CGPRSState.READ_DATA_BUFFER, 8,
                                        out strCPXSirens,
                                        _DeviceSRC);
                                    if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iFrameIdx++, strCommand))
                                        return;

                                    if (_askForDeviceLockPassword)
                                    {
                                        // The first unlock round uses the run's PIN without a
                                        // dialog; later rounds ask the user. The limit of four is
                                        // tested on entering the inner loop. Inside it, a reply of
                                        // empty or "epermisions" asks again, "eok" repeats the
                                        // read, and a dialog that is not confirmed ends the run.
                                        if (AskForDeviceLockPassword != null && askingCount < maxAsk)
                                        {
                                            string strCode = "";
                                            bool tryNextPassword = true;
                                            while (tryNextPassword)
                                            {
                                                tryNextPassword = false;
                                                PasswordConfirmResult res = null;
                                                if (askingCount == 0)
                                                    res = new PasswordConfirmResult() { DialogResult = DialogResult.OK, Code = _strPIN };
                                                else
                                                    res = (PasswordConfirmResult)_frm.Invoke(AskForDeviceLockPassword, new object[] { false });
                                                if (res != null && res.DialogResult == DialogResult.OK)
                                                {
                                                    strCode = res.Code;

                                                    _unlockResult = null;
                                                    string unlockCmd = GPRSXMLCmd.XmlRequest_TmpUnlockConfiguration(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                                        _gprs.SerialNumber, _DeviceSRC, strCode);
                                                    if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA_UNLOCK, iFrameIdx++, unlockCmd))
                                                        return;
                                                    if (_unlockResult == "" || _unlockResult == "epermisions")
                                                        tryNextPassword = true;
                                                    else
                                                        if (_unlockResult == "eok")
                                                        repeatRead = true;
                                                }
                                                else
                                                {
                                                    return;
                                                }
                                                askingCount++;
                                            }
                                        }
                                        else
                                            return;
                                    }
                                }
                                iCurrentProgress += 3;
                                UpdateProgressBar(iCurrentProgress);

                                UpdateStatus(" - " + LocalResource.TCPSERVER_TAKE_1_DATA_PACKET);
                                // Frame count, rounded up. An end address of 1000 with a 256-byte
                                // buffer gives 3 full frames plus 1 partial, so 4.
                                int LastFrameIdx = _MaxFrameAddress / CGPRSState.READ_DATA_BUFFER +
                                    ((_MaxFrameAddress % CGPRSState.READ_DATA_BUFFER == 0) ? 0 : 1);

                                int startAddr = 0, endAddr = CGPRSState.READ_DATA_BUFFER;
                                // Progress per frame is the room left divided by the frame count,
                                // in whole steps.
                                int progressStep = (progessLastNotExtraData - iCurrentProgress) / LastFrameIdx;
                                int loopCountToGetOnceMultipacketCommands = 0;
                                // Frame 0 was read already, so i starts at 1. Requests go in
                                // batches of 16. All but the last in a batch are sent without
                                // waiting and update progress and status when their reply arrives.
                                // The last one, or the final frame, is awaited, which paces the
                                // stream to one batch at a time.
                                for (int i = 1; i < LastFrameIdx; i += READ_MULTI_PACKETS)
                                {
                                    loopCountToGetOnceMultipacketCommands = 0;
                                    for (; loopCountToGetOnceMultipacketCommands < READ_MULTI_PACKETS; loopCountToGetOnceMultipacketCommands++)
                                    {
                                        // The start address is frame number times the buffer size.
                                        // The last frame ends at _MaxFrameAddress, so it may be
                                        // shorter: with a 256-byte buffer and an end of 1000,
                                        // frame 3 reads 768–1000.
                                        startAddr = (i + loopCountToGetOnceMultipacketCommands) * CGPRSState.READ_DATA_BUFFER;
                                        if (_MaxFrameAddress - startAddr == 0 || i + loopCountToGetOnceMultipacketCommands == LastFrameIdx - 1)
                                            endAddr = _MaxFrameAddress;
                                        else
                                            endAddr = startAddr + CGPRSState.READ_DATA_BUFFER;

                                        strCommand = GPRSXMLCmd.XmlRequest_GetData(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                            _gprs.SerialNumber, startAddr, endAddr, 8,
                                            out strCPXSirens,
                                            _DeviceSRC);

                                        iCurrentProgress += progressStep;
                                        int iCurrentPacket = i + loopCountToGetOnceMultipacketCommands + 1;
                                        string mess = " - " + LocalResource.TCPSERVER_TAKE_N_DATA_PACKET.Replace("{0}", (iCurrentPacket).ToString()).Replace("{1}", LastFrameIdx.ToString());
                                        // The break leaves the batch after the awaited frame. The
                                        // outer loop's step of 16 then starts the next batch at
                                        // the following frame number.
                                        if (loopCountToGetOnceMultipacketCommands == READ_MULTI_PACKETS - 1 || i + loopCountToGetOnceMultipacketCommands == LastFrameIdx - 1)
                                        {
                                            // synchronize
                                            if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iFrameIdx++, strCommand))
                                                return;
                                            UpdateProgressBar(iCurrentProgress);
                                            UpdateStatus(mess);
                                            break;
                                        }
                                        else
                                        {
                                            SendCommandDontWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iFrameIdx++, iCurrentProgress, mess, strCommand);
                                        }
                                    }
                                }
                                // Reports any of the most recent LastFrameIdx requests that still
                                // has no answer. The check only adds status lines and does not
                                // stop the read.
                                for (int idx = 0; idx < LastFrameIdx; idx++)
                                {
                                    if (!_states[iFrameIdx - 1 - idx].anserwerReceived)
                                        UpdateStatus("No answer for frame: " + (LastFrameIdx - idx));
                                }

                                // With only the main configuration wanted, the map is handed to
                                // the form here, and the rest of the read case is skipped.
                                if (_OnlyMainConfiguration)
                                {
                                    if (ReplaceMemory != null)
                                        _frm.Invoke(ReplaceMemory, new object[] { _lxDevice });
                                    break;
                                }

                                // The first frame at blockSize lands in _SMSExtraDataGPRSRead
                                // through the analyzer's routing. Its header gives the real
                                // length, and only that many bytes are then read in the same
                                // batched way.
                                if (isSMSEXT)
                                {
                                    UpdateStatus(LocalResource.StepReadingExtraData);
                                    int ExtraDataBegin = (int)_lxDevice.Memory.blockSize;
                                    int size2 = 8192;
                                    int endForExtData = ExtraDataBegin + size2;
                                    _isSMSExtraDataGPRSRead = true;
                                    _SMSExtraDataGPRSReadStartAddress = ExtraDataBegin;
                                    _SMSExtraDataGPRSRead = new byte[endForExtData - ExtraDataBegin];

                                    strCommand = GPRSXMLCmd.XmlRequest_GetData(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                    _gprs.SerialNumber, ExtraDataBegin, ExtraDataBegin + CGPRSState.READ_DATA_BUFFER, 8,
                                                out strCPXSirens,
                                                _DeviceSRC);
                                    if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iFrameIdx++, strCommand))
                                        return;

                                    // The length is decoded from the start of the buffer. It is
                                    // used only when it is positive and below the 8192-byte
                                    // window.
                                    int bytesLength = (int)_lxDevice.parseExtraDataLengthSMSExt(_SMSExtraDataGPRSRead, uSerial, _SMSExtraDataGPRSReadStartAddress, bWithMapEncoding);

                                    UpdateStatus("Size of SMSExtra memory: " + bytesLength);
                                    if (bytesLength > 0 && bytesLength < endForExtData - ExtraDataBegin)
                                    {
                                        _MaxFrameAddress = _SMSExtraDataGPRSReadStartAddress + bytesLength;
                                        // The end address becomes start + length, so the final
                                        // frame is cut to fit the data.
                                        LastFrameIdx = bytesLength / CGPRSState.READ_DATA_BUFFER +
                                        ((bytesLength % CGPRSState.READ_DATA_BUFFER == 0) ? 0 : 1);
                                        progressStep = (100 - iCurrentProgress) / LastFrameIdx;
                                        loopCountToGetOnceMultipacketCommands = 0;
                                        for (int i = 1; i < LastFrameIdx; i += READ_MULTI_PACKETS)
                                        {
                                            loopCountToGetOnceMultipacketCommands = 0;
                                            for (; loopCountToGetOnceMultipacketCommands < READ_MULTI_PACKETS; loopCountToGetOnceMultipacketCommands++)
                                            {
                                                startAddr = _SMSExtraDataGPRSReadStartAddress +
                                                    (i + loopCountToGetOnceMultipacketCommands) * CGPRSState.READ_DATA_BUFFER;
                                                if (_MaxFrameAddress - startAddr == 0 || i + loopCountToGetOnceMultipacketCommands == LastFrameIdx - 1)
                                                    endAddr = _MaxFrameAddress;
                                                else
                                                    endAddr = startAddr + CGPRSState.READ_DATA_BUFFER;

                                                strCommand = GPRSXMLCmd.XmlRequest_GetData(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                                    _gprs.SerialNumber, startAddr, endAddr, 8,
                                                    out strCPXSirens,
                                                    _DeviceSRC);
                                                iCurrentProgress += progressStep;
                                                int iCurrentPacket = i + loopCountToGetOnceMultipacketCommands + 1;
                                                string mess = " * " + LocalResource.TCPSERVER_TAKE_N_DATA_PACKET.Replace("{0}", (iCurrentPacket).ToString()).Replace("{1}", LastFrameIdx.ToString());
                                                if (loopCountToGetOnceMultipacketCommands == READ_MULTI_PACKETS - 1 || i + loopCountToGetOnceMultipacketCommands == LastFrameIdx - 1)
                                                {
                                                    if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iFrameIdx++, strCommand))
                                                        return;
                                                    UpdateProgressBar(iCurrentProgress);
                                                    UpdateStatus(mess);
                                                    break;
                                                }
                                                else
                                                {
                                                    SendCommandDontWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iFrameIdx++, iCurrentProgress, mess, strCommand);
                                                }
                                            }
                                        }
                                        for (int idx = 0; idx < LastFrameIdx; idx++)
                                        {
                                            if (!_states[iFrameIdx - 1 - idx].anserwerReceived)
                                                UpdateStatus("No answer for frame: " + (LastFrameIdx - idx));
                                        }
                                        // Only the first bytesLength bytes of the 8192-byte buffer
                                        // are parsed as extra data.
                                        byte[] bytesExtraData = new byte[bytesLength];
                                        System.Array.Copy(_SMSExtraDataGPRSRead, bytesExtraData, bytesLength);
                                        if (isSMSEXT)
                                            _lxDevice.parseExtraData(bytesExtraData, uSerial, ExtraDataBegin, false);
                                    }
                                }

                                // get cpx users from nv table
                                int iCPXGetNVTableBegin = 0, iCPXGetNVTableEnd = 0, iCPXGetNVTableVer = 0;
                                try
                                {
                                    if (isCPX)
                                    {
                                        UpdateStatus(LocalResource.READING_CPX_USERS_DATA);

                                        // The MEMORY_BUFFER_END attribute is requested under the
                                        // GET_SYS_EVENTS_BEGIN state, so its answer lands in
                                        // _strRetSysEventsBegin. The fallback below reads that
                                        // field as the NV table end.
                                        strCommand = GPRSXMLCmd.XmlRequest_GetAttribute(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector, _gprs.SerialNumber, _DeviceSRC,
                                            ((int)DeviceInfo.MEMORY_BUFFER_END).ToString());
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.GET_SYS_EVENTS_BEGIN, iFrameIdx++, strCommand))
                                            return;
                                        ++iCurrentProgress;
                                        UpdateProgressBar(iCurrentProgress);

                                        strCommand = GPRSXMLCmd.XmlRequest_GetAttribute(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                            _gprs.SerialNumber, _DeviceSRC, ((int)DeviceInfo.NVTABLE_VER).ToString());
                                        // These three NV table attributes may be missing. A
                                        // timeout on their states does not end the run, and a
                                        // failure status for them is not fatal. A true result here
                                        // only zeroes the value.
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_NVTABLE_VER, iFrameIdx++, strCommand))
                                            iCPXGetNVTableVer = 0;
                                        ++iCurrentProgress;
                                        UpdateProgressBar(iCurrentProgress);

                                        strCommand = GPRSXMLCmd.XmlRequest_GetAttribute(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                            _gprs.SerialNumber, _DeviceSRC, ((int)DeviceInfo.NVTABLE_FIRST_ELEM_ADDR).ToString());
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_NVTABLE_START, iFrameIdx++, strCommand))
                                            iCPXGetNVTableBegin = 0;
                                        ++iCurrentProgress;
                                        UpdateProgressBar(iCurrentProgress);

                                        strCommand = GPRSXMLCmd.XmlRequest_GetAttribute(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                            _gprs.SerialNumber, _DeviceSRC, ((int)DeviceInfo.NVTABLE_END_ADDR).ToString());
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_NVTABLE_END, iFrameIdx++, strCommand))
                                            iCPXGetNVTableEnd = 0;
                                        ++iCurrentProgress;
                                        UpdateProgressBar(iCurrentProgress);

                                        // Each NV table value is parsed only if its answer starts
                                        // with ATTRIBUTE; otherwise it is 0.
                                        if (!_strCPXNVtableVer.StartsWith("ATTRIBUTE"))
                                        {
                                            iCPXGetNVTableVer = 0;
                                        }
                                        else
                                        {
                                            iCPXGetNVTableVer = GPRSXMLCmd.ConvertHexToInt(_strCPXNVtableVer.Substring(_strCPXNVtableVer.IndexOf("0x") + 2));
                                        }
                                        if (!_strCPXNVtableStart.StartsWith("ATTRIBUTE"))
                                        {
                                            iCPXGetNVTableBegin = 0;
                                        }
                                        else
                                        {
                                            iCPXGetNVTableBegin = GPRSXMLCmd.ConvertHexToInt(_strCPXNVtableStart.Substring(_strCPXNVtableStart.IndexOf("0x") + 2));
                                        }
                                        if (!_strCPXNVtableEnd.StartsWith("ATTRIBUTE"))
                                        {
                                            iCPXGetNVTableEnd = 0;
                                        }
                                        else
                                        {
                                            iCPXGetNVTableEnd = GPRSXMLCmd.ConvertHexToInt(_strCPXNVtableEnd.Substring(_strCPXNVtableEnd.IndexOf("0x") + 2));
                                        }

                                        ++iCurrentProgress;
                                        UpdateProgressBar(iCurrentProgress);

                                        // if not cpx nvtable users address - try retreive by memory map
                                        int iCPXGetNVTableSize = iCPXGetNVTableEnd - iCPXGetNVTableBegin;

                                        // Without an NV table version and with either address
                                        // missing, the range is derived: the start is flash size
                                        // times two, and the end is the memory buffer end. For
                                        // GD10 and the CPX/CPX2 family the end is start + 513
                                        // instead. A flash size of 0x4000 gives 32768–33281.
                                        if (iCPXGetNVTableVer == 0)
                                        {
                                            if (iCPXGetNVTableBegin == 0 || iCPXGetNVTableEnd == 0)
                                            {
                                                iCPXGetNVTableEnd = GPRSXMLCmd.ConvertHexToInt(_strRetSysEventsBegin.Substring(_strRetSysEventsBegin.IndexOf("0x") + 2));
                                                iCPXGetNVTableBegin = GPRSXMLCmd.ConvertHexToInt(_strFlashSize.Substring(_strFlashSize.IndexOf("0x") + 2)) * 2;  // Flash bytesize * 2 (two blocks)
                                                // offset NVTable!
                                                if (
                                                    _lxDevice.getDeviceType() == DeviceType.GD10 ||
                                                    _lxDevice.getDeviceType() == DeviceType.CPX ||
                                                    _lxDevice.getDeviceType() == DeviceType.CPX2 ||
                                                    _lxDevice.getDeviceType() == DeviceType.CPX2_ECO
                                                    )
                                                {
                                                    iCPXGetNVTableEnd = iCPXGetNVTableBegin + 513;
                                                }
                                                iCPXGetNVTableSize = iCPXGetNVTableEnd - iCPXGetNVTableBegin;
                                            }
                                        }
                                        // The buffer and start address are set before the range
                                        // check. Replies in the loop below are copied into this
                                        // buffer at their offset from the table start.
                                        _SMSExtraDataGPRSRead = new byte[iCPXGetNVTableSize];
                                        _isSMSExtraDataGPRSRead = true;
                                        _SMSExtraDataGPRSReadStartAddress = iCPXGetNVTableBegin;
                                        // Same bounds as elsewhere: positive, ordered, and no
                                        // larger than 16 MiB.
                                        if (iCPXGetNVTableBegin > 0 && iCPXGetNVTableEnd > 0 && iCPXGetNVTableBegin < iCPXGetNVTableEnd && iCPXGetNVTableEnd - iCPXGetNVTableBegin <= 16777216)
                                        {
                                            _MaxFrameAddress = iCPXGetNVTableBegin + iCPXGetNVTableSize;
                                            LastFrameIdx = iCPXGetNVTableSize / CGPRSState.READ_DATA_BUFFER +
                                                ((iCPXGetNVTableSize % CGPRSState.READ_DATA_BUFFER == 0) ? 0 : 1);

                                            // Progress is spread over what is left up to 99, as a
                                            // real-valued step, and is pushed only when the
                                            // whole-number value grows. Starting at 90 with 3
                                            // frames the step is 3, giving 93, 96 and 99.
                                            int startProgress = iCurrentProgress;
                                            int freeProgress = 99 - startProgress;
                                            if (freeProgress < 0)
                                                freeProgress = 0;
                                            double gpsProgressStep = (double)freeProgress / (double)LastFrameIdx;

                                            int iPorgressL = startProgress;
                                            loopCountToGetOnceMultipacketCommands = 0;
                                            // Frames are read one at a time here, each awaited.
                                            // The loop stops early once the form reports
                                            // cancellation.
                                            for (int i = 0; i < LastFrameIdx; i++)
                                            {
                                                if (IsCancelled())
                                                    break;
                                                startAddr = iCPXGetNVTableBegin + i * CGPRSState.READ_DATA_BUFFER;
                                                if (_MaxFrameAddress - startAddr == 0 || i == LastFrameIdx - 1)
                                                    endAddr = _MaxFrameAddress;
                                                else
                                                    endAddr = startAddr + CGPRSState.READ_DATA_BUFFER;

                                                strCommand = GPRSXMLCmd.XmlRequest_GetData(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                                    _gprs.SerialNumber, startAddr, endAddr, 16,
                                                    out strCPXSirens,
                                                    _DeviceSRC);

                                                int tmp = i + 1;
                                                // Progress for frame i + 1 is computed from the
                                                // starting point, not accumulated, so rounding does
                                                // not add up across frames.
                                                int progStep = startProgress +
                                                      (int)((double)(tmp) * gpsProgressStep);
                                                iCurrentProgress = iPorgressL;
                                                if (progStep > iPorgressL)
                                                {
                                                    iPorgressL = progStep;
                                                    UpdateProgressBar(iPorgressL);
                                                }

                                                string mess = " * " + LocalResource.TCPSERVER_TAKE_N_DATA_PACKET.Replace("{0}", (tmp).ToString()).Replace("{1}", LastFrameIdx.ToString());

                                                UpdateStatus(mess);
                                                if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iFrameIdx++, strCommand))
                                                    return;
                                            }
                                            if (!IsCancelled())
                                            {
                                                for (int idx = 0; idx < LastFrameIdx; idx++)
                                                {
                                                    if (!_states[iFrameIdx - 2 - idx].anserwerReceived)
                                                        UpdateStatus("No answer for frame: " + (LastFrameIdx - idx));
                                                }
                                                byte[] bytesExtraData = new byte[iCPXGetNVTableSize];
                                                // Version 1 tables are filtered for this device
                                                // model before decoding.
                                                if (iCPXGetNVTableVer == 1)
                                                {
                                                    _SMSExtraDataGPRSRead = UsersCollection.FilterNVTableV1(_SMSExtraDataGPRSRead, deviceModel);
                                                }
                                                // Decoding uses offset 0 because the buffer starts
                                                // at the table start rather than at the table's
                                                // device address.
                                                iCPXGetNVTableBegin = 0;
                                                {
                                                    bytesExtraData = _lxDevice.decodeData(strSN, _SMSExtraDataGPRSRead, iCPXGetNVTableBegin);
                                                    _lxDevice.Users = new UsersCollection(_lxDevice.getDeviceType());
                                                    var usersLimit = DeviceCapsFactory.GetDeviceCaps(_lxDevice.getDeviceType()).UsersCount;
                                                    _lxDevice.Users.FromByteList(bytesExtraData, true);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            UpdateStatus(String.Format(LocalResource.StepReadWriteErrorRange, iCPXGetNVTableBegin.ToString(), iCPXGetNVTableEnd.ToString()));
                                        }

                                        if (!IsCancelled())
                                        {
                                            // For models with wireless devices, the detector and
                                            // remote lists are read as text and stored on the
                                            // device object.
                                            if (deviceModel.Has.WirelessDevices)
                                            {
                                                _lxDevice.cpxGPRSDetectorsInfo = GetCPXDetectors(ref iFrameIdx);
                                                _lxDevice.cpxGPRSRemotesInfo = GetCPXRemotes(ref iFrameIdx);
                                            }
                                            UpdateProgressBar(100);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Errors in the CPX users phase are shown as a status line and
                                    // do not stop the run. The map read earlier is still handed to
                                    // the form below.
                                    UpdateStatus(ex.Message);
                                }
                                // A cancelled read sets progress to 0 and neither replaces the
                                // form's memory nor archives.
                                if (!IsCancelled())
                                {
                                    iCurrentProgress += progressStep;
                                    UpdateProgressBar(iCurrentProgress);


                                    if (bWithMapEncoding)
                                    {
                                        _lxDevice.decodeMap(strSN);
                                    }

                                    if (ReplaceMemory != null)
                                        _frm.Invoke(ReplaceMemory, new object[] { _lxDevice });

                                    UpdateStatus(LocalResource.TCPSERVER_READ_FINISH, Functions.StatusType.SUCCESS);
                                    UpdateProgressBar(100);
                                    if (MakeArchivizationStep != null)
                                        _frm.Invoke(MakeArchivizationStep, new object[] { _lxDevice, _gprs.SerialNumber, true, "GPRS" });
                                }
                                else
                                {
                                    UpdateProgressBar(0);
                                }
                            }
                            break;
                        case DeviceOperationType.WRITE_TO_DEVICE:
                            {
                                // Same type and encryption checks as on the CSD path. Here the
                                // serial integer is what the encryption check receives, and a
                                // refusal ends the run.
                                if (_lxDevice.getDeviceType() != deviceType)
                                {
                                    UpdateStatus(LocalResource.DeviceNotCompatible.Replace("{0}", deviceType.ToString()).Replace("{1}", _lxDevice.getDeviceType().ToString()),
                                        Functions.StatusType.FAIL);
                                    return;
                                }
                                else if (Device.DeviceMustUseEncryptedProtocol(uSerial) && !_configUsesEncryptedTransmissionProtocol)
                                {
                                    UpdateStatus(LocalResource.DeviceMustUseEncryptedProtocol, Functions.StatusType.FAIL);
                                    return;
                                }

                                Device writedDevice = null;
                                switch (_lxDevice.getDeviceType())
                                {
                                    case DeviceType.EFI2:
                                    case DeviceType.EFI2_ECO:
                                    case DeviceType.EFI3:
                                    case DeviceType.GD20:
                                    case DeviceType.MGD20:
                                    case DeviceType.EFR6:
                                        writedDevice = new AGDevice(_lxDevice);
                                        break;
                                    case DeviceType.GD30v2:
                                        writedDevice = new GD30v2Device(_lxDevice);
                                        break;
                                    default:
                                        writedDevice = new LxDevice(_lxDevice);
                                        break;
                                }

                                // When the configuration is written on a model that asks for a
                                // communication-settings lock, the lock state is queried first. A
                                // value of "1" requires an unlock before the map is sent.
                                if (_writeParams.writeConfiguration)
                                {
                                    if (deviceModel.Has.AskForCommunicationSettingsLock)
                                    {
                                        _commLock = null;
                                        string unlockCmd = GPRSXMLCmd.XmlRequest_GetCommLock(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                            _gprs.SerialNumber, _DeviceSRC);
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.GET_COMM_LOCK, iFrameIdx++, unlockCmd))
                                            return;

                                        if (_commLock == "1")
                                        {
                                            bool tryNextPassword = true;
                                            int count = 0;
                                            int maxAsk = 3;
                                            bool unlocked = false;
                                            for (; tryNextPassword && count < maxAsk; count++)
                                            {
                                                tryNextPassword = false;
                                                // The dialog allows an empty code. Cancel or no
                                                // result ends the run, and OK sends the code,
                                                // counting as unlocked only on "eok". Any other
                                                // dialog result counts as unlocked without sending.
                                                // Three failed codes end the run.
                                                PasswordConfirmResult res = (PasswordConfirmResult)_frm.Invoke(AskForDeviceLockPassword, new object[] { true });
                                                if (res == null ||
                                                    res.DialogResult == DialogResult.Cancel
                                                    )
                                                {
                                                    return;
                                                }
                                                else if (res.DialogResult == DialogResult.OK)
                                                {
                                                    string strCode = res.Code;

                                                    _unlockResult = null;
                                                    string unlockCmd2 = GPRSXMLCmd.XmlRequest_TmpUnlockConfiguration(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                                        _gprs.SerialNumber, _DeviceSRC, strCode);
                                                    if (SendCommandAndWaitForAnswer(GPRSStateType.SET_MEMORY_DTA_UNLOCK, iFrameIdx++, unlockCmd2))
                                                        return;
                                                    unlocked = (_unlockResult == "eok");
                                                    if (!unlocked)
                                                        tryNextPassword = true;
                                                }
                                                else
                                                {
                                                    unlocked = true;
                                                }
                                            }
                                            if (!unlocked)
                                            {
                                                UpdateStatus(LocalResource.badAccessCode);
                                                return;
                                            }
                                        }
                                    }

                                    if (bWithMapEncoding)
                                    {
                                        _lxDevice.setEncodeDecodeMap(strSN);
                                    }
                                    _devBufferSize = 0;
                                    string strBufferSizeCommand = GPRSXMLCmd.XmlRequest_GetDeviceRecvBufferSize(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                        _gprs.SerialNumber, _DeviceSRC).ToString();
                                    if (SendCommandAndWaitForAnswer(GPRSStateType.GET_DEV_RECV_BUFFER_SIZE, iFrameIdx++, strBufferSizeCommand))
                                        return;

                                    // The device's receive size sets the chunk: below 64 it
                                    // becomes 64, otherwise three quarters of it. For example, 200
                                    // gives 150 and 40 gives 64.
                                    if (_devBufferSize < 64)
                                        _devBufferSize = 64;
                                    else
                                        _devBufferSize = (3 * _devBufferSize / 4);

                                    bool isSMSEXT = _appSettings._isSMSExtOn && _lxDevice is LxDevice && LxDevice.isExtSMSEnabled(iDeviceFlags) && _lxDevice.hasExtraData();

                                    int progessLastNotExtraData = isSMSEXT ? (100 - 10) : 100;
                                    int iFrameCount = 0;
                                    int endAddr = 0;
                                    byte[] data = _lxDevice.GetMap(true);
                                    // The end pool address from the configuration header limits
                                    // how much of the map is sent.
                                    _MaxFrameAddress = _lxDevice.GetEndPoolAddress();

                                    // Chunk count, rounded up. An end of 1000 with a chunk of 150
                                    // gives 7 frames, the last covering 900–1000.
                                    int LastFrameIdx = _MaxFrameAddress / _devBufferSize +
                                    ((_MaxFrameAddress % _devBufferSize == 0) ? 0 : 1);
                                    int progressStep2 = (progessLastNotExtraData - iCurrentProgress) / LastFrameIdx;
                                    UpdateStatus(LocalResource.TCPSERVER_WRITE_START);
                                    bool getTailPart = false;
                                    ClearCommandAnswerWaitingPool();
                                    // Before each frame after the first, the worker waits until
                                    // the previous frame is answered and clears the pool, so at
                                    // most one write is outstanding. Each pool entry advances
                                    // progress and prints the packet number when it is processed.
                                    for (int i = 0; i < LastFrameIdx; i++)
                                    {
                                        if (i > 0)
                                        {
                                            WaitForAllProcessed(SERVER_ANSWER_TIMEOUT);
                                            ClearCommandAnswerWaitingPool();
                                        }
                                        iFrameCount = i * _devBufferSize;
                                        if (_MaxFrameAddress - iFrameCount == 0 || i == LastFrameIdx - 1)
                                        {
                                            getTailPart = true;
                                            endAddr = _MaxFrameAddress;
                                        }
                                        else
                                        {
                                            // endAddr grows by one chunk per frame from 0, so
                                            // frame i covers i*chunk up to (i+1)*chunk.
                                            endAddr += _devBufferSize;
                                        }
                                        string strRetReadCommand = "";
                                        // With extra data to follow, no main-map frame carries the
                                        // tail marker 5; it is then sent only with the last
                                        // extra-data frame.
                                        if (isSMSEXT)
                                        {
                                            getTailPart = false;
                                        }
                                        CommandStatusPool.Add(new CommandStatus()
                                        {
                                            sq = iFrameIdx,
                                            data = i + 1,
                                            WhenOK = (packetNo, message) =>
                                            {
                                                iCurrentProgress += progressStep2;
                                                UpdateProgressBar(iCurrentProgress);
                                                UpdateStatus(" - " + LocalResource.TCPSERVER_SEND_N_DATA_PACKET.Replace("{0}", packetNo.ToString()).Replace("{1}", LastFrameIdx.ToString()));
                                            },
                                        });
                                        // Frame type byte: 5 on the tail frame, 1 on the others.
                                        strCommand = GPRSXMLCmd.XmlRequest_SetData(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector, _gprs.SerialNumber, iFrameCount, endAddr, data,
                                                                                    getTailPart ? (byte)5 : (byte)1, out strRetReadCommand, _DeviceSRC);
                                        if (SendCommandDontWaitForAnswer(GPRSStateType.SET_MEMORY_DTA, iFrameIdx++, 0, strCommand))
                                            return;
                                    }
                                    WaitForAllProcessed(SERVER_ANSWER_TIMEOUT);


                                    // With only the main configuration wanted, the case ends here:
                                    // no wireless devices, keys or reset.
                                    if (_OnlyMainConfiguration)
                                    {
                                        if (ReplaceMemory != null)
                                            _frm.Invoke(ReplaceMemory, new object[] { _lxDevice });
                                        break;
                                    }
                                    else if (isSMSEXT)
                                    {
                                        int beginForExtData = (int)_lxDevice.Memory.blockSize;
                                        int size = 8192;
                                        int endForExtData = beginForExtData + size;
                                        UpdateStatus("Znaleziono obszar pamiêci: " + beginForExtData + " - " + endForExtData);

                                        byte[] bytes = _lxDevice.generateExtraData(uSerial, beginForExtData);
                                        if (endForExtData - beginForExtData >= bytes.Length)
                                        {
                                            // Extra data goes in the same chunk size. Offsets are
                                            // relative to the generated bytes, device addresses
                                            // are shifted by blockSize, and each frame is awaited.
                                            _MaxFrameAddress = bytes.Length;

                                            LastFrameIdx = _MaxFrameAddress / _devBufferSize +
                                                ((_MaxFrameAddress % _devBufferSize == 0) ? 0 : 1);
                                            progressStep2 = (100 - iCurrentProgress) / LastFrameIdx;

                                            getTailPart = false;
                                            for (int i = 0; i < LastFrameIdx; i++)
                                            {
                                                iFrameCount = i * _devBufferSize;
                                                if (_MaxFrameAddress - iFrameCount == 0 || i == LastFrameIdx - 1)
                                                {
                                                    getTailPart = true;
                                                    endAddr = _MaxFrameAddress;
                                                }
                                                else
                                                {
                                                    endAddr = iFrameCount + _devBufferSize;
                                                }
                                                string strRetReadCommand = "";
                                                strCommand = GPRSXMLCmd.XmlRequest_SetData(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector, _gprs.SerialNumber,
                                                    iFrameCount + beginForExtData, endAddr + beginForExtData,
                                                    bytes, iFrameCount, endAddr,
                                                                                        getTailPart ? (byte)5 : (byte)1, out strRetReadCommand, _DeviceSRC);
                                                if (SendCommandAndWaitForAnswer(GPRSStateType.SET_MEMORY_DTA, iFrameIdx++, strCommand))
                                                    return;
                                                iCurrentProgress += progressStep2;
                                                UpdateProgressBar(iCurrentProgress);

                                                int tmp = i + 1;
                                                UpdateStatus(" * " + LocalResource.TCPSERVER_SEND_N_DATA_PACKET.Replace("{0}", (tmp).ToString()).Replace("{1}", LastFrameIdx.ToString()));

                                            }
                                        }
                                        else
                                        {
                                            UpdateStatus("B³¹d, dodatkowe dane maj¹ zbyt du¿y rozmiar: " + bytes.Length);
                                            return;
                                        }
                                    }
                                }

                                // add wireless
                                if (Configurator.Logic.Device.DeviceHas.WirelessDevices(deviceType) && _writeParams.writeWirelessDevices)
                                {
                                    UpdateStatus(LocalResource.AddWirelessDevices);
                                    // A failed delete makes the wait throw. The exception is
                                    // caught here, so the add phase still runs.
                                    try
                                    {
                                        strCommand = GPRSXMLCmd.XmlRequest_DelWirelessDetectorsAll(iFrameIdx, iFrameIdx, _gprs.AnalyzerName,
                                            _gprs.SOLTAZOConnector, _gprs.SerialNumber, _DeviceSRC);
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.DEL_WIRELESS_DETECTORS_ALL, iFrameIdx++, strCommand))
                                            return;
                                        if (deviceModel.Has.WirelessOutputs)
                                        {
                                            strCommand = GPRSXMLCmd.XmlRequest_DelWirelessSirensAll(iFrameIdx, iFrameIdx, _gprs.AnalyzerName,
                                                _gprs.SOLTAZOConnector, _gprs.SerialNumber, _DeviceSRC);
                                            if (SendCommandAndWaitForAnswer(GPRSStateType.DEL_WIRELESS_SIRENS_ALL, iFrameIdx++, strCommand))
                                                return;
                                        }
                                    }
                                    catch { }
                                    // Clearing the pool also resets CommandStatus to true. Any
                                    // failed reply or unsupported device below sets it back to
                                    // false.
                                    ClearCommandAnswerWaitingPool();

                                    int idx = 0;
                                    foreach (var dev in _lxDevice.WirelessDevicesList)
                                    {
                                        // Before every fourth device the worker waits for all
                                        // outstanding adds, so at most four are in flight. With 10
                                        // devices it waits before the 1st, 5th and 9th.
                                        if (idx % 4 == 0)
                                        {
                                            WaitForAllProcessed(SERVER_ANSWER_TIMEOUT);
                                        }
                                        idx++;
                                        if (dev is ISupportOldRsSnapWithSnAndLine)
                                        {
                                            var supported = (ISupportOldRsSnapWithSnAndLine)dev;
                                            GPRSStateType type = GPRSStateType.NULL;
                                            // A device is described by its line number and
                                            // hexadecimal serial, joined by a colon.
                                            string descr = supported.LineNum + ":" + dev.Sn.ToString("X");
                                            strCommand = null;
                                            switch (dev.Class)
                                            {
                                                case WirelessDeviceClass.DETECTOR:
                                                    type = GPRSStateType.ADD_WIRELESS_DETECTOR;
                                                    strCommand = GPRSXMLCmd.XmlRequest_AddWirelessDetector(iFrameIdx, iFrameIdx, _gprs.AnalyzerName,
                                                        _gprs.SOLTAZOConnector, _gprs.SerialNumber, _DeviceSRC, descr);
                                                    break;
                                                case WirelessDeviceClass.OUTPUT:
                                                    // Outputs are added as sirens only on models with
                                                    // wireless outputs. Otherwise no command is built
                                                    // and the device is skipped.
                                                    if (deviceModel.Has.WirelessOutputs)
                                                    {
                                                        type = GPRSStateType.ADD_WIRELESS_SIREN;
                                                        strCommand = GPRSXMLCmd.XmlRequest_AddWirelessSiren(iFrameIdx, iFrameIdx, _gprs.AnalyzerName,
                                                            _gprs.SOLTAZOConnector, _gprs.SerialNumber, _DeviceSRC, descr);
                                                    }
                                                    break;
                                            }
                                            try
                                            {
                                                if (strCommand != null)
                                                {
                                                    CommandStatusPool.Add(new CommandStatus()
                                                    {
                                                        sq = iFrameIdx,
                                                        WhenOK = (data, message) =>
                                                        {
                                                            UpdateStatus(LocalResource.AddWirelessDeviceOK
                                                            .Replace("{0}", dev.Sn.ToString("X")));
                                                        },
                                                        WhenFail = (data, msg, errMsg) =>
                                                        {
                                                            UpdateStatus(LocalResource.AddWirelessDeviceFAILED
                                                            .Replace("{0}", dev.Sn.ToString("X")) + errMsg);
                                                        },
                                                    });
                                                    if (SendCommandDontWaitForAnswer(type, iFrameIdx++, iCurrentProgress + 1, strCommand))
                                                        return;
                                                }
                                            }
                                            catch { }
                                        }
                                        else
                                        {
                                            UpdateStatus(LocalResource.AddWirelessDeviceUNSUPPORTED.Replace("{0}", dev.Sn.ToString("X")));
                                            // An unsupported device marks the batch as failed, so
                                            // the read-back below is skipped and the run stops.
                                            this.CommandStatus = false;
                                        }
                                    }
                                    WaitForAllProcessed(SERVER_ANSWER_TIMEOUT);
                                    // The read-back runs only if every add succeeded. The list
                                    // from the device must then match the configured list.
                                    bool allsensorsOk = false;

                                    if (this.CommandStatus)
                                    {
                                        string strCPXDetectors = GetCPXDetectors(ref iFrameIdx);
                                        List<IWirelessDeviceInfo> newdetectors = Functions.DecodeWilessDeviceInfo(_lxDevice, strCPXDetectors);
                                        allsensorsOk = Functions.DeviceListCompare(_lxDevice.WirelessDevicesList, newdetectors);
                                    }
                                    UpdateStatus(allsensorsOk ? LocalResource.AddAllWirelessDevicesOK : LocalResource.AddAllWirelessDevicesFailed);
                                    if (!allsensorsOk)
                                        return;

                                    UpdateStatus(LocalResource.AddRemoteControllers);
                                    try
                                    {
                                        strCommand = GPRSXMLCmd.XmlRequest_DelWirelessRemotesAll(iFrameIdx, iFrameIdx, _gprs.AnalyzerName,
                                        _gprs.SOLTAZOConnector, _gprs.SerialNumber, _DeviceSRC);
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.DEL_WIRELESS_REMOTES_ALL, iFrameIdx++, strCommand))
                                            return;
                                    }
                                    catch { }

                                    ClearCommandAnswerWaitingPool();
                                    idx = 0;
                                    // Remotes follow the same pattern: delete all, add in groups
                                    // of four, then read back. The pool entry's message carries
                                    // the hex serial shown in the result text.
                                    foreach (var dev in _lxDevice.WirelessRemotesList)
                                    {
                                        if (idx % 4 == 0)
                                        {
                                            WaitForAllProcessed(SERVER_ANSWER_TIMEOUT);
                                        }
                                        idx++;
                                        if (dev is ISupportOldRsSnapWithSnAndLine)
                                        {
                                            try
                                            {
                                                var supported = (ISupportOldRsSnapWithSnAndLine)dev;
                                                string descr = supported.LineNum + ":" + dev.Sn.ToString("X");
                                                strCommand = GPRSXMLCmd.XmlRequest_AddWirelessRemote(iFrameIdx, iFrameIdx, _gprs.AnalyzerName,
                                                    _gprs.SOLTAZOConnector, _gprs.SerialNumber, _DeviceSRC, descr);
                                                CommandStatusPool.Add(new CommandStatus()
                                                {
                                                    sq = iFrameIdx,
                                                    WhenOK = (data, msg) =>
                                                    {
                                                        UpdateStatus(LocalResource.AddRemoteDeviceOK.Replace("{0}", msg));
                                                    },
                                                    WhenFail = (data, msg, errMsg) =>
                                                    {
                                                        UpdateStatus(LocalResource.AddRemoteDeviceFAILED.Replace("{0}", msg) + errMsg);
                                                    },
                                                    message = dev.Sn.ToString("X"),
                                                });
                                                if (SendCommandDontWaitForAnswer(GPRSStateType.ADD_WIRELESS_REMOTE, iFrameIdx++, iCurrentProgress + 1, strCommand))
                                                    return;
                                            }
                                            catch { }
                                        }
                                        else
                                        {
                                            UpdateStatus(LocalResource.AddRemoteDeviceUNSUPPORTED.Replace("{0}", dev.Sn.ToString("X")));
                                        }
                                    }
                                    WaitForAllProcessed(SERVER_ANSWER_TIMEOUT);

                                    bool allremotesOk = false;
                                    if (this.CommandStatus)
                                    {
                                        strCommand = GPRSXMLCmd.XmlRequest_GetWirelessRemotes(iFrameIdx, iFrameIdx, _gprs.AnalyzerName,
                                        _gprs.SOLTAZOConnector, _gprs.SerialNumber, _DeviceSRC);
                                        if (!SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_KEYFOBS, iFrameIdx++, strCommand))
                                        {
                                            // A keyfob answer of CPGETKEYFOBS:EEMPTY is an empty
                                            // list, which matches only when no remotes are
                                            // configured.
                                            if (_strCPXKeyfobs.StartsWith("CPGETKEYFOBS"))
                                            {
                                                if (!_strCPXKeyfobs.StartsWith("CPGETKEYFOBS:EEMPTY"))
                                                {
                                                    string strCPXDetectors = _strCPXKeyfobs.Substring("CPGETKEYFOBS:".Length);
                                                    List<IWirelessDeviceInfo> newremotes = Functions.DecodeWilessDeviceInfo(_lxDevice, strCPXDetectors);
                                                    allremotesOk = Functions.DeviceListCompare(_lxDevice.WirelessRemotesList, newremotes);
                                                }
                                                else
                                                {
                                                    allremotesOk = (_lxDevice.WirelessRemotesList.Count == 0);
                                                }
                                            }
                                        }
                                    }
                                    UpdateStatus(allremotesOk ? LocalResource.AddAllRemoteControllersOK : LocalResource.AddAllRemoteControllersFAILED);
                                    if (!allremotesOk)
                                        return;
                                }


                                // The access code and keys are set last. A failure is reported,
                                // and the stop flag is cleared so the reset and finish steps still
                                // go out.
                                strCommand = GPRSXMLCmd.XmlRequest_SetKeys(
                                    iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector, _gprs.SerialNumber, _gprs.NewAccessCode, _gprs.KeyGPRS, _gprs.KeySMS);

                                if (SendCommandAndWaitForAnswer(GPRSStateType.SET_AC_KEYS, iFrameIdx++, strCommand))
                                {
                                    UpdateStatus(LocalResource.SOLTAZOEditDeviceFailed);
                                    _bTerminate = false;
                                }
                                UpdateStatus(LocalResource.resetDevice);
                                strCommand = GPRSXMLCmd.XmlRequest_ResetDevice(
                                   iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector, _gprs.SerialNumber);
                                // The reset is not awaited; its reply, if any, only sets progress
                                // to 100.
                                SendCommandDontWaitForAnswer(GPRSStateType.RESET_DEVICE, iFrameIdx++, 100, strCommand);
                                UpdateStatus(LocalResource.TCPSERVER_WRITE_FINISH, Functions.StatusType.SUCCESS);
                                UpdateProgressBar(100);
                                if (MakeArchivizationStep != null)
                                    _frm.Invoke(MakeArchivizationStep, new object[] { writedDevice, _gprs.SerialNumber, false, "GPRS" });
                            }
                            break;
                        case DeviceOperationType.SET_FIRMWARE:
                            {
                                // An EFI2 firmware file with a signature must match the device
                                // signature. They are compared case-insensitively, using the text
                                // after the "(id):" marker. Other files are checked by device-type
                                // compatibility.
                                string strEfi2Signature = "";
                                if (FirmwareCommon.isEfi2FirmwareFile(_bytesFirmware, ref strEfi2Signature)
                                    && strEfi2Signature.Length > 0)
                                {
                                    string tmpSig = _strRetDevSignature.Substring(_strRetDevSignature.IndexOf("(" + (int)DeviceInfo.DEV_SIGNATURE + "):") + 5);
                                    if (!(strEfi2Signature.Length > 0 && strEfi2Signature.ToLower().Equals(tmpSig.ToLower())))
                                    {
                                        UpdateStatus(
                                            LocalResource.DeviceNotCompatibleFirmware.Replace("{0}", tmpSig.ToLower()).Replace("{1}", strEfi2Signature.ToLower()),
                                            Functions.StatusType.FAIL);
                                        break;
                                    }
                                }
                                else if (!LxDevice.isFirmwareCompatible(deviceType, _firmwareDevice))
                                {
                                    UpdateStatus(LocalResource.DeviceNotCompatibleFirmware.Replace("{0}", deviceType.ToString()).Replace("{1}", _firmwareDevice.ToString()),
                                        Functions.StatusType.FAIL);
                                    break;
                                }
                                _devBufferSize = 0;
                                string strBufferSizeCommand = GPRSXMLCmd.XmlRequest_GetDeviceRecvBufferSize(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                    _gprs.SerialNumber, _DeviceSRC).ToString();
                                if (SendCommandAndWaitForAnswer(GPRSStateType.GET_DEV_RECV_BUFFER_SIZE, iFrameIdx++, strBufferSizeCommand))
                                    return;
                                // Same chunk-size rule as for writes: at least 64, otherwise three
                                // quarters of the reported size.
                                if (_devBufferSize < 64)
                                    _devBufferSize = 64;
                                else
                                    _devBufferSize = (3 * _devBufferSize / 4);

                                // Firmware is sent in chunks of the adjusted receive size. Frame
                                // type byte 6 marks the last chunk, and 2 marks the others.
                                _MaxFrameAddress = _bytesFirmware.Length;
                                int LastFrameIdx = _MaxFrameAddress / _devBufferSize +
                                    ((_MaxFrameAddress % _devBufferSize == 0) ? 0 : 1);

                                UpdateStatus(LocalResource.TCPSERVER_FIRMWARE_START);
                                int iFrameCount = 0;
                                int endAddr = 0;
                                int askingCount = 0;
                                int maxAsk = 3;
                                _askForFirmwarePassword = false;
                                for (int i = 0; i < LastFrameIdx && !_bTerminate; i++)
                                {
                                    iFrameCount = i * _devBufferSize;
                                    if (_MaxFrameAddress - iFrameCount == 0 || i == LastFrameIdx - 1)
                                    {
                                        endAddr = _MaxFrameAddress;
                                    }
                                    else
                                    {
                                        endAddr = iFrameCount + _devBufferSize;
                                    }
                                    // Each chunk is resent while the wait returns true with a
                                    // repeat flagged and no cancellation. A locked answer on the
                                    // first chunk starts up to three firmware-code prompts. A
                                    // locked answer on any later chunk ends the run.
                                    bool retry = true;
                                    while (retry && !_bTerminate)
                                    {
                                        _tcpServerDoRepeat = false;
                                        _askForFirmwarePassword = false;
                                        retry = false;
                                        string strRetReadCommand = "";

                                        strCommand = GPRSXMLCmd.XmlRequest_SetData(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector, _gprs.SerialNumber,
                                                                                    iFrameCount, endAddr, _bytesFirmware,
                                                                                    (endAddr == _MaxFrameAddress) ? (byte)6 : (byte)2,
                                                                                    out strRetReadCommand,
                                                                                    _DeviceSRC);
                                        // The repeat flag is set by the analyzer on a "send no
                                        // ack" status for this chunk.
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.SET_FIRMWARE, iFrameIdx++, strCommand) && _tcpServerDoRepeat && !IsCancelled())
                                        {
                                            retry = true;
                                        }
                                        else if (_askForFirmwarePassword && !_bTerminate)
                                        {
                                            if (i == 0 && AskForFirmwarePassword != null)
                                            {
                                                for (bool tryNextPassword = true; tryNextPassword && askingCount < maxAsk; askingCount++)
                                                {
                                                    tryNextPassword = false;
                                                    UpdateStatus(askingCount == 0 ? LocalResource.FirmwareCodeRequired : LocalResource.WrongFirmwareCode);

                                                    string strCode = (string)_frm.Invoke(AskForFirmwarePassword);
                                                    if (strCode == null)
                                                        return;
                                                    _unlockResult = null;
                                                    strCommand = GPRSXMLCmd.XmlRequest_TmpUnlockFirmware(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                                        _gprs.SerialNumber, _DeviceSRC, strCode);
                                                    if (SendCommandAndWaitForAnswer(GPRSStateType.SET_FIRMWARE_UNLOCK, iFrameIdx++, strCommand))
                                                        return;
                                                    // An "eok" unlock sets retry, so the same chunk is
                                                    // sent again. Empty or "epermisions" asks for
                                                    // another code while tries remain.
                                                    if (_unlockResult == "" || _unlockResult == "epermisions")
                                                        tryNextPassword = true;
                                                    else
                                                        if (_unlockResult == "eok")
                                                        retry = true;
                                                }
                                            }
                                            else
                                                return;
                                        }
                                    }

                                    if (!_bTerminate)
                                    {
                                        // Progress grows linearly with the chunk number. Starting
                                        // at 10 with 90 chunks, chunk 45 shows 10 + 45*90/90 = 55.
                                        int iCurrentFrameProgress = iCurrentProgress + (i * (100 - iCurrentProgress) / LastFrameIdx);
                                        UpdateProgressBar(iCurrentFrameProgress);

                                        int tmp = i + 1;
                                        UpdateStatus(" - " + LocalResource.TCPSERVER_FIRMWARE_N_DATA_PACKET.Replace("{0}", (tmp).ToString()).Replace("{1}", LastFrameIdx.ToString()));
                                    }
                                }
                                // A stopped upload skips the reset and the finish message.
                                if (_bTerminate)
                                    break;
                                iCurrentProgress = 99;
                                UpdateProgressBar(iCurrentProgress);

                                UpdateStatus(LocalResource.resetDevice);
                                strCommand = GPRSXMLCmd.XmlRequest_ResetDevice(
                                   iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector, _gprs.SerialNumber);
                                SendCommandDontWaitForAnswer(GPRSStateType.RESET_DEVICE, iFrameIdx++, 100, strCommand);
                                UpdateStatus(LocalResource.TCPSERVER_FIRMWARE_FINISH, Functions.StatusType.SUCCESS);
                                UpdateProgressBar(100);
                            }
                            break;
                        // History read. Four address attributes are sent without waiting, and the
                        // FIFO version request is awaited. The version may be missing; the four
                        // addresses may not.
                        case DeviceOperationType.GET_HISTORY_LOG:
                            {
                                UpdateStatus(LocalResource.TCP_SERVER_DEV_FIFO);

                                _strRetSysFIFOBegin = _strRetSysFIFOEnd = _strRetSysEventsBegin = _strRetSysEventsEnd =
                                _strFifoVer = "";

                                strCommand = GPRSXMLCmd.XmlRequest_GetAttribute(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                    _gprs.SerialNumber, _DeviceSRC, ((int)DeviceInfo.BUFFER_FIFO_BEGIN_ADDR).ToString());
                                if (SendCommandDontWaitForAnswer(GPRSStateType.GET_SYS_FIFO_BEGIN, iFrameIdx++, iCurrentProgress++, strCommand))
                                    return;

                                strCommand = GPRSXMLCmd.XmlRequest_GetAttribute(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                    _gprs.SerialNumber, _DeviceSRC, ((int)DeviceInfo.BUFFER_FIFO_END_ADDR).ToString());
                                if (SendCommandDontWaitForAnswer(GPRSStateType.GET_SYS_FIFO_END, iFrameIdx++, iCurrentProgress++, strCommand))
                                    return;

                                strCommand = GPRSXMLCmd.XmlRequest_GetAttribute(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                    _gprs.SerialNumber, _DeviceSRC, ((int)DeviceInfo.BUFFER_EVENTS_BEGIN_ADDR).ToString());
                                if (SendCommandDontWaitForAnswer(GPRSStateType.GET_SYS_EVENTS_BEGIN, iFrameIdx++, iCurrentProgress++, strCommand))
                                    return;

                                strCommand = GPRSXMLCmd.XmlRequest_GetAttribute(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                    _gprs.SerialNumber, _DeviceSRC, ((int)DeviceInfo.BUFFER_EVENTS_END_ADDR).ToString());
                                if (SendCommandDontWaitForAnswer(GPRSStateType.GET_SYS_EVENTS_END, iFrameIdx++, iCurrentProgress++, strCommand))
                                    return;

                                strCommand = GPRSXMLCmd.XmlRequest_GetAttribute(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                    _gprs.SerialNumber, _DeviceSRC, ((int)DeviceInfo.FIFO_HISTORY_VERSION).ToString());
                                if (SendCommandAndWaitForAnswer(GPRSStateType.GET_FIFO_VER, iFrameIdx++, strCommand))
                                    return;

                                // The four addresses must all have answered; the wait on the
                                // version request above also covers their replies, which arrive on
                                // the same stream.
                                if (
                                    !_strRetSysEventsBegin.StartsWith("ATTRIBUTE") || !_strRetSysEventsEnd.StartsWith("ATTRIBUTE")
                                    || !_strRetSysFIFOBegin.StartsWith("ATTRIBUTE") || !_strRetSysFIFOEnd.StartsWith("ATTRIBUTE")
                                    )
                                {
                                    UpdateStatus(LocalResource.DevicePropReadFail, Functions.StatusType.FAIL);
                                    return;
                                }

                                ++iCurrentProgress;
                                UpdateProgressBar(iCurrentProgress);

                                int memoryFifoBegin = GPRSXMLCmd.ConvertHexToInt(_strRetSysFIFOBegin.Substring(_strRetSysFIFOBegin.IndexOf("0x") + 2));
                                int memoryFifoEnd = GPRSXMLCmd.ConvertHexToInt(_strRetSysFIFOEnd.Substring(_strRetSysFIFOEnd.IndexOf("0x") + 2));
                                int memoryEventsBegin = GPRSXMLCmd.ConvertHexToInt(_strRetSysEventsBegin.Substring(_strRetSysEventsBegin.IndexOf("0x") + 2));
                                int memoryEventsEnd = GPRSXMLCmd.ConvertHexToInt(_strRetSysEventsEnd.Substring(_strRetSysEventsEnd.IndexOf("0x") + 2));

                                // A missing FIFO version counts as 0. The page size for that
                                // version rounds the events start down to a page boundary: with a
                                // 256-byte page, 4500 becomes 4352.
                                int iFifoVer = _strFifoVer.Length == 0 ? 0 : GPRSXMLCmd.ConvertHexToInt(_strFifoVer.Substring(_strFifoVer.IndexOf("0x") + 2));
                                int memoryFifoPageSize = Configurator.Logic.Device.Memory.MemoryMap.getFifoPageSize(iFifoVer);
                                if (memoryEventsBegin % memoryFifoPageSize != 0)
                                    memoryEventsBegin = (memoryEventsBegin / memoryFifoPageSize) * memoryFifoPageSize;

                                // The event area is a ring inside the FIFO. If begin < end, the
                                // size is end - begin. Otherwise it wraps: with a FIFO of
                                // 1000–5000 and events from 4488 to 2000, the size is 5000 - 4488
                                // + 2000 - 1000 = 1512 bytes.
                                int memoryHistorySize = (memoryEventsBegin < memoryEventsEnd) ? (memoryEventsEnd - memoryEventsBegin)
                                    : (memoryFifoEnd - memoryEventsBegin + (memoryEventsEnd - memoryFifoBegin));

                                if (HistorySize != null)
                                    HistorySize(memoryHistorySize, iFifoVer);

                                _MaxFrameAddress = memoryHistorySize;
                                int LastFrameIdx = _MaxFrameAddress / CGPRSState.READ_DATA_BUFFER +
                                    ((_MaxFrameAddress % CGPRSState.READ_DATA_BUFFER == 0) ? 0 : 1);


                                // Progress per batch of 16 frames. It is a float so that small
                                // steps still add up.
                                float progressStep = 16f * (100 - iCurrentProgress) / LastFrameIdx;

                                if (HistoryReadVerbose != null && HistoryReadVerbose())
                                {
                                    UpdateStatus("History size (ver " + iFifoVer + "): " + memoryHistorySize + " bytes (" + memoryFifoBegin + "-" + memoryFifoEnd + ") -> (" +
                                        memoryEventsBegin + "-" + memoryEventsEnd + "), frames: " + LastFrameIdx);
                                }

                                float iExactProgress = iCurrentProgress;
                                // Without a handler the log is read from the first frame onwards;
                                // a handler returning false reverses the order.
                                bool fromBegining = HistoryReadFromBegining != null ? HistoryReadFromBegining() : true;
                                int startAddr, endAddr, relBegin, relEnd;
                                int loopCountToGetOnceMultipacketCommands = 0;
                                // The bound adds one when the frame count is not a multiple of 16,
                                // so the final partial batch still starts. With 20 frames the
                                // outer loop runs for i = 0 and 16, and the second batch stops at
                                // frame 19.
                                for (int i = 0; i < LastFrameIdx + ((LastFrameIdx % HIST_MULTI_PACKETS == 0) ? 0 : 1); i += HIST_MULTI_PACKETS)
                                {
                                    loopCountToGetOnceMultipacketCommands = 0;
                                    for (; loopCountToGetOnceMultipacketCommands < HIST_MULTI_PACKETS; loopCountToGetOnceMultipacketCommands++)
                                    {
                                        // walkTo counts frames from the start of the event area,
                                        // or in reverse mode from its end.
                                        int walkTo = fromBegining ? i + loopCountToGetOnceMultipacketCommands : LastFrameIdx - (i + loopCountToGetOnceMultipacketCommands) - 1;
                                        getHistoryBeginAndEnd(
                                            memoryFifoBegin, memoryFifoEnd,
                                            memoryEventsBegin, memoryEventsEnd,
                                            walkTo,
                                            out startAddr, out endAddr, out relBegin, out relEnd);
                                        if (HistoryReadVerbose != null && HistoryReadVerbose())
                                        {
                                            UpdateStatus("History read: " + startAddr + "-" + endAddr + " -> (" + relBegin + "-" + relEnd + ")");
                                        }


                                        string strCPXDetectors = "";
                                        strCommand = GPRSXMLCmd.XmlRequest_GetHistData(iFrameIdx, iFrameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                                        _gprs.SerialNumber, startAddr, endAddr, 16,
                                        out strCPXDetectors,
                                        _DeviceSRC);
                                        if (loopCountToGetOnceMultipacketCommands == HIST_MULTI_PACKETS - 1 || i + loopCountToGetOnceMultipacketCommands == LastFrameIdx - 1)
                                        {
                                            // The last frame of a batch is awaited and carries its
                                            // offsets relative to the event start. The break
                                            // leaves the counter at that frame's position in the
                                            // batch.
                                            if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iFrameIdx++, strCommand, relBegin, relEnd))
                                                return;
                                            break;
                                        }
                                        else
                                        {
                                            // Progress -1 and no message: these frames only store
                                            // their packet when answered.
                                            SendCommandDontWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iFrameIdx++, -1, null, strCommand, relBegin, relEnd);
                                        }
                                    }

                                    // After a batch, the frames sent before the awaited one are
                                    // checked. With iFrameIdx one past the last frame and the
                                    // counter at k, positions iFrameIdx-1-k up to iFrameIdx-2 are
                                    // exactly the frames not awaited. Each one still missing gets
                                    // up to 5 s more, and a timeout ends the run.
                                    int hasNotAnswered = -1;
                                    // wait for history data answered
                                    do
                                    {
                                        hasNotAnswered = -1;
                                        for (int idxe = 0; idxe < loopCountToGetOnceMultipacketCommands; idxe++)
                                        {
                                            int framePosInIdx = iFrameIdx - 1 - loopCountToGetOnceMultipacketCommands + idxe;

                                            lock (_states)
                                            {
                                                if (!_states[framePosInIdx].anserwerReceived)
                                                {
                                                    if (HistoryReadVerbose != null && HistoryReadVerbose())
                                                    {
                                                        UpdateStatus("Still waiting for: " + framePosInIdx);
                                                    }
                                                    hasNotAnswered = framePosInIdx;
                                                }
                                            }
                                        }
                                        if (hasNotAnswered >= 0 && WaitForAnswer(hasNotAnswered, 5000))
                                            return;
                                    }
                                    while (hasNotAnswered >= 0);

                                    // Progress advances once per batch, not per frame.
                                    iExactProgress += progressStep;
                                    UpdateProgressBar((int)iExactProgress);

                                    int tmp = i + loopCountToGetOnceMultipacketCommands + 1;
                                    UpdateStatus(" - " + LocalResource.TCPSERVER_TAKE_N_DATA_PACKET.Replace("{0}", (tmp).ToString()).Replace("{1}", LastFrameIdx.ToString()));
                                }
                                iCurrentProgress = (int)iExactProgress;
                                UpdateProgressBar(100);
                            }
                            break;
                    }
                }
                // On a normal finish, the end-connection request tells the server the session is
                // over. The run is then marked finished, so errors while closing are not reported.
                if (_writer != null)
                {
                    _writer.Write(GPRSXMLCmd.XmlRequest_EndConnection());
                    _writer.Flush();
                }
                _bIsFinishedRequestThread = true;
                UpdateStatus(LocalResource.TCPSERVER_CLOSE_CONNECTION);
            }
            catch (Exception e)
            {
                // An exception is reported only if the run was neither stopping nor finished.
                // SetTerminate then releases any remaining waits.
                if (!_bTerminate && !_bIsFinishedRequestThread)
                {
                    SetTerminate();
                    e.Source = "TCP Server";
                    UpdateStatus(e.Message, Functions.StatusType.FAIL);
                }
            }
            finally
            {
                // The form is told to leave busy mode; the first argument is true when the run did
                // not reach its end. Then every resource is closed, including the analyzer thread.
                if (_frm != null && ChangeApplicationMode != null && !_frm.IsDisposed)
                {
                    try
                    {
                        _frm.Invoke(ChangeApplicationMode, new object[] { !_bIsFinishedRequestThread, _threadWorkingMode == DeviceOperationType.SET_FIRMWARE });
                    }
                    catch (Exception)
                    {
                    }
                }
                ClientToNull();
                StreamToNull();
                WriterToNull();
                ParserToNull();
                ThreadAnswerToNull();
            }
        }

        /// <summary>
        /// Reads the wireless detector list as text. The reply's CPGETDETECTORS prefix and
        /// separator are cut off, and EEMPTY means none. A trailing ';' means more entries follow;
        /// they are fetched with a second request and joined with a comma. "CPGETDETECTORS:A,B;"
        /// plus "CPGETDETECTORS2:C" gives "A,B,C". The result is empty on timeout or when there are
        /// none, and frameIdx advances by one per request.
        /// </summary>
        string GetCPXDetectors(ref int frameIdx)
        {
            string strCPXDetectors = "";
            string strCommand = GPRSXMLCmd.XmlRequest_GetWirelessDetectors(frameIdx, frameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                    _gprs.SerialNumber, _DeviceSRC);
            if (!SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_DETECTORS, frameIdx++, strCommand))
            {
                bool bool_equeue = false;
                if (_strCPXDetectors.StartsWith("CPGETDETECTORS"))
                {
                    _strCPXDetectors = _strCPXDetectors.Substring("CPGETDETECTORS".Length + 1);
                    if (!_strCPXDetectors.StartsWith("EEMPTY"))
                    {
                        strCPXDetectors = _strCPXDetectors;
                        if (strCPXDetectors.EndsWith(";"))
                        {
                            strCPXDetectors = strCPXDetectors.TrimEnd(';');
                            bool_equeue = true;
                        }
                    }
                }
                if (bool_equeue)
                {
                    strCommand = GPRSXMLCmd.XmlRequest_GetWirelessDetectors2(frameIdx, frameIdx, _gprs.AnalyzerName, _gprs.SOLTAZOConnector,
                    _gprs.SerialNumber, _DeviceSRC);
                    if (!SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_DETECTORS2, frameIdx++, strCommand) && _strCPXDetectors2.StartsWith("CPGETDETECTORS2"))
                    {
                        _strCPXDetectors2 = _strCPXDetectors2.Substring("CPGETDETECTORS2".Length + 1);
                        if (!_strCPXDetectors2.StartsWith("EEMPTY") && _strCPXDetectors2.Length > 0)
                        {
                            if (strCPXDetectors.Length > 0)
                                strCPXDetectors += ",";
                            strCPXDetectors += _strCPXDetectors2;
                        }
                    }
                }
            }
            return strCPXDetectors;
        }

        /// <summary>
        /// Same as for detectors, for remotes: prefix and separator are removed, and EEMPTY gives
        /// an empty string. A trailing ';' is trimmed, and no second request is made.
        /// </summary>
        string GetCPXRemotes(ref int frameIdx)
        {
            string strCPXKeyfobs = "";
            string strCommand = GPRSXMLCmd.XmlRequest_GetWirelessRemotes(frameIdx, frameIdx, _gprs.AnalyzerName,
            _gprs.SOLTAZOConnector, _gprs.SerialNumber, _DeviceSRC);
            if (!SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_KEYFOBS, frameIdx++, strCommand))
            {
                if (_strCPXKeyfobs.StartsWith("CPGETKEYFOBS"))
                {
                    _strCPXKeyfobs = _strCPXKeyfobs.Substring("CPGETKEYFOBS".Length + 1);
                    if (!_strCPXKeyfobs.StartsWith("EEMPTY"))
                    {
                        strCPXKeyfobs = _strCPXKeyfobs;
                        if (strCPXKeyfobs.EndsWith(";"))
                            strCPXKeyfobs = strCPXKeyfobs.TrimEnd(';');
                    }
                }
            }
            return strCPXKeyfobs;
        }

        /// <summary>
        /// Maps frame number idx to device addresses in the ring. The start is events start plus
        /// idx buffers, wrapped to the FIFO start past the FIFO end. The end is one buffer later,
        /// cut at the FIFO end, or at the events end when the area does not wrap. relBegin and
        /// relEnd measure the same points from the events start along the ring. With FIFO
        /// 1000–5000, events 4488–2000 and a 256-byte buffer, idx 1 gives 4744–5000 (relative
        /// 256–512) and idx 2 gives 1000–1256 (relative 512–768).
        /// </summary>
        private void getHistoryBeginAndEnd(int beginFIFO, int endFIFO, int beginEVENTS, int endEVENTS, int idx,
            out int iOffset, out int iEndAddr, out int relBegin, out int relEnd)
        {
            iOffset = beginEVENTS + idx * CGPRSState.READ_DATA_BUFFER;
            if (iOffset >= endFIFO)
                iOffset = beginFIFO + (iOffset - endFIFO);

            iEndAddr = iOffset + CGPRSState.READ_DATA_BUFFER;
            if (iEndAddr >= endFIFO)
                iEndAddr = endFIFO;
            else if (beginEVENTS < endEVENTS && iEndAddr > endEVENTS)
                iEndAddr = endEVENTS;

            relBegin = (iOffset >= beginEVENTS) ? iOffset - beginEVENTS : iOffset - beginFIFO + endFIFO - beginEVENTS;
            relEnd = (iEndAddr >= beginEVENTS) ? iEndAddr - beginEVENTS : iEndAddr - beginFIFO + endFIFO - beginEVENTS;
        }

        /// <summary>
        /// Default form: uses the 50 s timeout, stops the run on timeout, and carries no history
        /// offsets.
        /// </summary>
        public bool SendCommandAndWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, string strXMLCommand)
        {
            return SendCommandAndWaitForAnswer(gprsStateType, iFrameIdx, strXMLCommand, SERVER_ANSWER_TIMEOUT, true, 0, 0);
        }

        /// <summary>
        /// History form: stores the frame's offsets relative to the events start so the analyzer
        /// can pass them with the packet.
        /// </summary>
        public bool SendCommandAndWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, string strXMLCommand, int HistBegin, int HistEnd)
        {
            return SendCommandAndWaitForAnswer(gprsStateType, iFrameIdx, strXMLCommand, SERVER_ANSWER_TIMEOUT, true, HistBegin, HistEnd);
        }

        /// <summary>
        /// Registers a state for the frame, writes the request and polls every 15 ms. The wait ends
        /// when the analyzer marks the answer, moves the state away from the sent type or reports a
        /// command error, or when the run is stopped. True means stop: a timeout, or a run being
        /// terminated. A timeout on the three NV table states, or with terminateOnTimeout false,
        /// still returns true but leaves the run going. Without a writer it returns the stop flag
        /// and sends nothing.
        /// </summary>
        public bool SendCommandAndWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, string strXMLCommand, int timeout, bool terminateOnTimeout, int HistBegin, int HistEnd)
        {
            if (_writer == null)
            {
                return _bTerminate;
            }

            CGPRSState state = new CGPRSState(iFrameIdx, iFrameIdx, gprsStateType, -1, null);
            state.LastHistBeginAddress = HistBegin;
            state.LastHistEndAddress = HistEnd;

            lock (_states)
            {
                _states.Add(iFrameIdx, state);
            }
            _commandResultError = false;
            _writer.Write(strXMLCommand);
            _writer.Flush();
            // Milliseconds from UTC ticks, so the timeout is wall time since the request was
            // flushed.
            long startTime = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
            while (state.State == gprsStateType && !_bTerminate && !state.anserwerReceived && !_commandResultError)
            {
                if (DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond - startTime > timeout)
                {
                    if (terminateOnTimeout &&
                        state.State != GPRSStateType.GET_CPX_NVTABLE_END &&
                        state.State != GPRSStateType.GET_CPX_NVTABLE_START &&
                        state.State != GPRSStateType.GET_CPX_NVTABLE_VER)
                    {
                        UpdateStatus(LocalResource.TCPSERVER_ERR_TIMEOUT_CONN_PROBLEM, Functions.StatusType.FAIL);
                        SetTerminate();
                    }
                    return true;
                }
                Thread.Sleep(15);
            }
            // A command error becomes an exception for the caller. The wireless steps catch it;
            // elsewhere it reaches ThreadTask's outer handler.
            if (_commandResultError)
                throw new Exception("Command result not ok");
            return _bTerminate;
        }
        public bool SendCommandDontWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, int progressToSetAfterReceive, string strXMLCommand)
        {
            return SendCommandDontWaitForAnswer(gprsStateType, iFrameIdx, progressToSetAfterReceive, null, strXMLCommand, 0, 0);
        }
        public bool SendCommandDontWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, int progressToSetAfterReceive, string messageToShowAfterReceive, string strXMLCommand)
        {
            return SendCommandDontWaitForAnswer(gprsStateType, iFrameIdx, progressToSetAfterReceive, messageToShowAfterReceive, strXMLCommand, 0, 0);
        }
        /// <summary>
        /// Registers the state with the progress value and message that the analyzer applies when
        /// the reply arrives, writes the request and returns at once. It returns true when there is
        /// no writer or the run is stopping.
        /// </summary>
        public bool SendCommandDontWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, int progressToSetAfterReceive,
            string messageToShowAfterReceive, string strXMLCommand, int HistBegin, int HistEnd)
        {
            if (_writer == null)
            {
                return true;
            }
            CGPRSState state = new CGPRSState(iFrameIdx, iFrameIdx, gprsStateType,
                progressToSetAfterReceive, messageToShowAfterReceive);
            state.LastHistBeginAddress = HistBegin;
            state.LastHistEndAddress = HistEnd;
            lock (_states)
            {
                _states.Add(iFrameIdx, state);
            }
            _writer.Write(strXMLCommand);
            _writer.Flush();
            return _bTerminate;
        }

        /// <summary>
        /// Entries for requests sent without waiting; the list is created by the first
        /// ClearCommandAnswerWaitingPool. The analyzer marks answers here, and the worker runs the
        /// callbacks in CommandsAllProcessed.
        /// </summary>
        private List<CommandStatus> CommandStatusPool = null;
        /// <summary>
        /// False once any pooled command has failed since the last clear, or when a wireless device
        /// could not be added.
        /// </summary>
        bool CommandStatus = false;

        /// <summary>
        /// Must be called before filling the pool for a batch; it creates the list on first use and
        /// marks the batch as successful so far.
        /// </summary>
        public void ClearCommandAnswerWaitingPool()
        {
            if (CommandStatusPool != null)
                CommandStatusPool.Clear();
            else
                CommandStatusPool = new List<CommandStatus>();
            this.CommandStatus = true;
        }

        /// <summary>
        /// Called by the analyzer: marks the first entry with this sq as answered and stores its
        /// result. A failure clears CommandStatus even when no entry matches.
        /// </summary>
        public void CommandStatusUpdate(int sq, bool success, string msg)
        {
            if (CommandStatusPool != null)
            {
                foreach (var status in CommandStatusPool)
                {
                    if (status.sq == sq)
                    {
                        status.result = success;
                        status.errorMessage = msg;
                        status.answered = true;
                        break;
                    }
                }
            }
            if (!success) this.CommandStatus = false;
        }

        /// <summary>
        /// Result of one scan of the pool: whether every entry is answered, and whether this scan
        /// processed any new answer.
        /// </summary>
        public struct QueueStatus
        {
            public bool allProcessed;
            public bool newAnswer;
        }

        /// <summary>
        /// Scans the pool once. Any unanswered entry clears allProcessed. Each answered entry whose
        /// callback has not run gets WhenOK or WhenFail now, on the calling thread, and sets
        /// newAnswer. actionDone keeps each callback to a single run.
        /// </summary>
        public QueueStatus CommandsAllProcessed()
        {
            QueueStatus res = new QueueStatus() { allProcessed = true, newAnswer = false };
            if (CommandStatusPool != null)
            {
                foreach (var status in CommandStatusPool)
                {
                    if (!status.answered)
                    {
                        res.allProcessed = false;
                    }
                    else if (!status.actionDone)
                    {
                        if (status.result)
                            status.WhenOK?.Invoke(status.data, status.message);
                        else
                            status.WhenFail?.Invoke(status.data, status.message, status.errorMessage);
                        status.actionDone = true;
                        res.newAnswer = true;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Loops every 15 ms until every entry is answered. The timeout counts from the last new
        /// answer, not from the start, so a long batch passes as long as replies keep coming. 50 s
        /// with no new answer reports the problem, stops the run and returns false.
        /// </summary>
        public bool WaitForAllProcessed(int timeout)
        {
            bool OK = true;
            bool allReady = false;
            long lastNewTime = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
            while (OK && !_bTerminate && !allReady)
            {
                var res = CommandsAllProcessed();
                if (res.allProcessed)
                {
                    allReady = true;
                }
                else
                {
                    long ticks = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
                    if (res.newAnswer) lastNewTime = ticks;
                    if (ticks - lastNewTime > timeout)
                    {
                        UpdateStatus(LocalResource.TCPSERVER_ERR_TIMEOUT_CONN_PROBLEM, Functions.StatusType.FAIL);
                        SetTerminate();
                        OK = false;
                    }
                }
                Thread.Sleep(15);
            }
            return OK;
        }
        /// <summary>
        /// Waits for one frame that is already registered. True means stop, after a timeout or a
        /// termination; a timeout here also ends the run.
        /// </summary>
        public bool WaitForAnswer(int iFrameIdx, int timeout)
        {
            CGPRSState state;
            lock (_states)
            {
                state = _states[iFrameIdx];
            }
            long startTime = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
            while (!_bTerminate && !state.anserwerReceived)
            {
                if (DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond - startTime > timeout)
                {
                    UpdateStatus(LocalResource.TCPSERVER_ERR_TIMEOUT_CONN_PROBLEM, Functions.StatusType.FAIL);
                    SetTerminate();
                    return true;
                }
                Thread.Sleep(15);
            }
            return _bTerminate;
        }

        /// <summary>
        /// Ignored once the run is stopping, and values over 100 are capped. Off the form's thread
        /// the value is marshalled once. On the form's thread the handler is called three times:
        /// with the value, with one less (not below 0), then with the value again.
        /// </summary>
        private void UpdateProgressBar(int iCurrentProgress)
        {
            if (_bTerminate)
                return;

            if (iCurrentProgress > 100)
                iCurrentProgress = 100;
            if (ChangeProgress != null)
            {
                if (_frm != null && _frm.InvokeRequired)
                {
                    _frm.Invoke(ChangeProgress, new object[] { iCurrentProgress });
                }
                else
                {
                    ChangeProgress.Invoke(iCurrentProgress);
                    ChangeProgress.Invoke(Math.Max(0, iCurrentProgress - 1));
                    ChangeProgress.Invoke(iCurrentProgress);
                }
            }
        }

        private void UpdateStatus(string strInfo)
        {
            UpdateStatus(strInfo, Functions.StatusType.NONE);
        }

        /// <summary>
        /// Posts a status line to the form, marshalled when called off its thread. Errors from the
        /// handler are swallowed, so reporting cannot break the run.
        /// </summary>
        private void UpdateStatus(string strInfo, Functions.StatusType type)
        {
            if (AddMessage != null)
            {
                try
                {
                    if (_frm != null && _frm.InvokeRequired)
                        _frm.Invoke(AddMessage, new object[] { strInfo, type });
                    else
                        AddMessage.Invoke(strInfo, type);
                }
                catch (Exception) { }
            }
        }

        public void Terminate()
        {
            Terminate(true);
        }

        /// <summary>
        /// Stops the run from any thread; the flags keep it from running twice at once or after a
        /// normal finish. It sets the stop flag and shows the cancel message once. It then
        /// optionally switches the form's mode and sends end-connection unless firmware is being
        /// written. Finally it closes writer, client, parser and analyzer thread.
        /// </summary>
        public void Terminate(bool changeMode)
        {
            if (!_bIsTerminateFunctionRun && !_bIsFinishedRequestThread)
            {
                _bIsTerminateFunctionRun = true;
                SetTerminate();

                if (!_bIsTerminateFunctionMessageShown && !_bIsFinishedRequestThread)
                {
                    UpdateStatus(LocalResource.OPERATION_CANCELED, Functions.StatusType.FAIL);
                    _bIsTerminateFunctionMessageShown = true;
                }
                if (changeMode)
                {
                    try
                    {
                        if (ChangeApplicationMode != null)
                            _frm.Invoke(ChangeApplicationMode, new object[] { true, _threadWorkingMode == DeviceOperationType.SET_FIRMWARE });
                    }
                    catch (Exception)
                    {
                    }
                }
                if (_client != null && _client.Connected && _writer != null && _threadWorkingMode != DeviceOperationType.SET_FIRMWARE)
                {
                    try
                    {
                        if (_writer != null)
                        {
                            _writer.Write(GPRSXMLCmd.XmlRequest_EndConnection());
                        }
                        if (_writer != null)
                        {
                            _writer.Flush();
                        }
                    }
                    catch (Exception) { }
                }
                WriterToNull();
                ClientToNull();
                ParserToNull();
                ThreadAnswerToNull();
                // Cleared at the end, so a later call can run the shutdown again.
                _bIsTerminateFunctionRun = false;
            }
        }

        /// <summary>
        /// Body of the analyzer thread: parses the reply stream with SaxTaldera and hands each
        /// finished element to OnElementEnd until the stream ends. Parse errors stop the run only
        /// if it is not already stopping or finished, so closing the connection is not reported as
        /// an error.
        /// </summary>
        public void CommandAnalyzerThread()
        {
            try
            {
                _parser = new SaxTaldera(_stream);
                _parser.EventOnElementEnd += new SaxTaldera.OnElementEnd(OnElementEnd);
                _parser.EventOnElementBegin += new SaxTaldera.OnElementBegin(OnElementBegin);
                _parser.Parse();
            }
            catch (XmlException e)
            {
                if (!_bTerminate && !_bIsFinishedRequestThread)
                {
                    e.Source = "XML SAX Parser";
                    UpdateStatus(LocalResource.TCP_ROOT_ELEMENT_MISSING, Functions.StatusType.FAIL);
                    Terminate();
                }
            }
            catch (Exception e)
            {
                if (!_bTerminate && !_bIsFinishedRequestThread)
                {
                    e.Source = "XML SAX Parser";
                    UpdateStatus(e.Message, Functions.StatusType.FAIL);
                    Terminate();
                }
            }
            finally
            {
                // The parser is closed however parsing ends.
                ParserToNull();
            }
        }

        /// <summary>
        /// Matches a reply to its request by sq and applies the progress and message set at send
        /// time. It then handles server error codes and acts on the request's state type. Setting
        /// anserwerReceived, or changing State, is what releases the worker's wait. Elements with
        /// no tracked sq are either connector entries or ignored.
        /// </summary>
        protected void OnElementEnd(MyXMLElement element, StreamWriter writer)
        {
            CGPRSState theState = null;
            int sq = 0;
            if (element.GetName().Equals("msg") && element.GetAttribute("sq") != null)
            {
                sq = int.Parse(element.GetAttribute("sq"));
                lock (_states)
                {
                    if (_states.ContainsKey(sq))
                    {
                        theState = _states[sq];
                        // Awaited requests carry -1 and no message, so only requests sent without
                        // waiting move the bar or print here.
                        if (theState.progressToSetAfterReceive > 0)
                            UpdateProgressBar(theState.progressToSetAfterReceive);
                        if (theState.messageToShowAfterReceive != null)
                            UpdateStatus(theState.messageToShowAfterReceive);
                    }
                }
            }
            if (element.GetName().Equals("msg") && element.GetAttribute("errorCode") != null)
            {
                // Error code 010 means the server wants authentication. The state moves to
                // AUTH_INIT, which ends the worker's CHECK_AUTH wait. Any other error code ends
                // the session and the run.
                if (element.GetAttribute("errorCode") == "010")
                {
                    _bNeedsAuth = true;
                    _strAuthChallenge = "";
                    if (theState != null)
                        theState.State = GPRSStateType.AUTH_INIT;
                }
                else
                {
                    string errdesc = element.GetAttribute("errorDesc");
                    // The writer passed in by the parser ends the session before the run is
                    // stopped.
                    writer.Write(GPRSXMLCmd.XmlRequest_EndConnection());
                    writer.Flush();
                    UpdateStatus(Resource.SOLTAZOServerMessage.Replace("{0}", errdesc), Functions.StatusType.FAIL);
                    Terminate();
                    if (theState != null)
                        theState.State = GPRSStateType.ERROR;
                    return;
                }
            }

            if (theState != null)
            {
                switch (theState.State)
                {
                    case GPRSStateType.CHECK_AUTH:
                        if (element.GetName() == "msg" && element.GetAttribute("errorCode") == "010")
                        {
                            _bNeedsAuth = true;
                            _strAuthChallenge = "";
                            theState.State = GPRSStateType.AUTH_INIT;
                        }
                        else
                        {
                            // Any other reply to the probe moves the state on, ending the wait
                            // without authentication.
                            theState.State = GPRSStateType.GET_DEVICE;
                        }
                        break;
                    case GPRSStateType.AUTH_INIT:
                        if (element.GetName() == "msg" && element.GetAttribute("command") == "initAuth")
                        {
                            // The challenge is kept for the hash, and the state change ends the
                            // wait for AUTH_INIT.
                            _strAuthChallenge = element.GetAttribute("challenge");
                            theState.State = GPRSStateType.AUTH_SEND;
                        }
                        break;
                    case GPRSStateType.AUTH_SEND:
                        if (element.GetName() == "msg" && element.GetAttribute("command") == "auth")
                        {
                            string sResult = element.GetAttribute("challengeResult");
                            // OK clears the need for authentication. Any other result moves the
                            // state back to CHECK_AUTH; that still ends the wait, and the worker
                            // asks again.
                            if (element.GetAttribute("challengeResult") == "OK")
                            {
                                _bNeedsAuth = false;
                                theState.State = GPRSStateType.GET_CONNECTORS_STATE;
                            }
                            else
                            {
                                theState.State = GPRSStateType.CHECK_AUTH;
                            }
                        }
                        break;
                    case GPRSStateType.GET_CONNECTORS_STATE:
                        // Only the connectorsState reply completes this request.
                        if (element.GetAttribute("command").Equals("connectorsState"))
                        {
                            theState.anserwerReceived = true;
                        }
                        break;
                    case GPRSStateType.SEND_CSD:
                        // A status attribute means the CSD send failed or was not acknowledged.
                        // Before _allowCSDSendFailed is set, any status other than "SEND NO ACK"
                        // ends the run, and the state becomes ERROR in both cases; afterwards the
                        // status just counts as the answer. A response attribute carries hex data
                        // after a two-character prefix, which is handed to the Snap adapter with
                        // the sq.
                        if (element.GetName() == "msg" &&
                            (element.GetAttribute("command") == "sendCSDData" || element.GetAttribute("status") != null))
                        {
                            if (element.GetAttribute("status") != null)
                            {
                                if (!_allowCSDSendFailed)
                                {
                                    if (element.GetAttribute("status") != "SEND NO ACK")
                                    {
                                        UpdateStatus(element.GetAttribute("status"), Functions.StatusType.FAIL);
                                        Terminate();
                                    }
                                    else
                                    {
                                        theState.anserwerReceived = true;
                                    }
                                    theState.State = GPRSStateType.ERROR;
                                }
                                else
                                    theState.anserwerReceived = true;
                            }
                            else
                            {
                                if (_snapAdapter == null)
                                    break;
                                string strRetSQ = element.GetAttribute("response");
                                byte[] bytesRet = GPRSXMLCmd.ConvertHexToByteArray(strRetSQ.Substring(2, strRetSQ.Length - 2));
                                _snapAdapter.ServerRespReceived(bytesRet, sq);
                                theState.anserwerReceived = true;
                            }
                        }
                        else if (element.GetName() == "msg")
                        {
                            if (!_allowCSDSendFailed)
                            {
                                if (element.GetAttribute("status") != null)
                                    UpdateStatus(element.GetAttribute("status"), Functions.StatusType.FAIL);
                                Terminate();
                                theState.State = GPRSStateType.ERROR;
                            }
                            else
                            {
                                if (element.GetAttribute("status") != null)
                                {
                                    theState.anserwerReceived = true;
                                }
                            }
                        }
                        break;
                    case GPRSStateType.INIT_CSD:
                        // A CONNECTED status gives the device address used for Snap traffic. Any
                        // other status, or a NOT SEND reply, ends the run.
                        if (element.GetName() == "msg" && element.GetAttribute("command") == "initCSDConnection")
                        {
                            if (element.GetAttribute("status") == "CONNECTED")
                            {
                                _DeviceSRC = element.GetAttribute("src");
                                theState.anserwerReceived = true;
                            }
                            else
                            {
                                UpdateStatus(element.GetAttribute("status"), Functions.StatusType.FAIL);
                                Terminate();
                                theState.State = GPRSStateType.ERROR;
                            }
                        }
                        else if (element.GetName() == "msg" && element.GetAttribute("status") == "NOT SEND")
                        {
                            UpdateStatus(LocalResource.TCP_SERVER_CSD_CONN_NO_MODEM, Functions.StatusType.FAIL);
                            Terminate();
                            theState.State = GPRSStateType.ERROR;
                        }
                        break;
                    case GPRSStateType.CLOSE_CSD:
                        // Any message completes the CSD close.
                        if (element.GetName() == "msg")
                        {
                            theState.anserwerReceived = true;
                        }
                        break;
                    case GPRSStateType.GET_DEVICE:
                        switch (element.GetName())
                        {
                            case "packet":
                                break;
                            case "msg":
                                // Only the entry whose type matches the connector and whose serial
                                // matches the configured one is used.
                                if (element.GetAttribute("command").Equals("deviceEntry")
                                    && GPRSXMLCmd.compareType(element.GetAttribute("type"), _gprs.SOLTAZOConnector)
                                    && element.GetAttribute("sn").Equals(_gprs.SerialNumber))
                                {
                                    string ac = element.GetAttribute("ac");
                                    if (ac != null)
                                    {
                                        // An empty access code is replaced before comparison: with
                                        // a non-empty PIN by a fixed code per connector type, with
                                        // an empty or null PIN by the PIN itself. So an empty code
                                        // matches an empty PIN, while an empty code against PIN
                                        // 1234 fails.
                                        if (_gprs.SOLTAZOConnector == "cp")
                                        {
                                            ac = ac.Trim().Equals("") ? (_strPIN != null && _strPIN.Length > 0) ? "0000" : _strPIN : ac.Trim();
                                        }
                                        else
                                        {
                                            ac = ac.Trim().Equals("") ? (_strPIN != null && _strPIN.Length > 0) ? "1111" : _strPIN : ac.Trim();
                                        }
                                    }
                                    // The access code is not checked for firmware uploads.
                                    if (_threadWorkingMode != DeviceOperationType.SET_FIRMWARE)
                                    {
                                        if (ac == null || !ac.Equals(_strPIN))
                                        {
                                            UpdateStatus(LocalResource.RS_WRONG_PIN_CODE, Functions.StatusType.FAIL);
                                            Terminate();
                                            theState.State = GPRSStateType.ERROR;
                                            break;
                                        }
                                    }

                                    ac = element.GetAttribute("src");
                                    // If src is not a known TCP or UDP connector, the device is
                                    // not reachable over GPRS. A CSD call is then offered only
                                    // with a phone number, a working GSM connector and outside
                                    // history mode.
                                    if (ac == null || !IsGPRSConnectionWithDevice(ac))
                                    {
                                        _phone = element.GetAttribute("phone");

                                        if (_phone != null && _phone.Trim().Length > 0 &&
                                            hasGSMModemWorking() &&
                                            _threadWorkingMode != DeviceOperationType.GET_HISTORY_LOG
                                            )
                                        {
                                            UpdateStatus(LocalResource.TCPSERVER_DEVICE_NOT_GPRS_MODE);
                                            // The state stays at WAIT_USER_ANSWER_CSD while the
                                            // dialog is open. This thread blocks in Invoke until
                                            // the user answers, and ThreadTask polls for the state
                                            // to move on.
                                            theState.State = GPRSStateType.WAIT_USER_ANSWER_CSD;
                                            if (ShowCSDMessage != null)
                                            {
                                                _useCSD = (bool)_frm.Invoke(ShowCSDMessage, new object[] { _phone });
                                            }
                                            else
                                                _useCSD = false;
                                            theState.State = GPRSStateType.USER_ANSWER_CSD;
                                            theState.anserwerReceived = true;
                                            if (_useCSD)
                                                UpdateStatus(LocalResource.TCP_SERVER_CSD_CONN_ATTEMPT);
                                        }
                                        else
                                        {
                                            UpdateStatus(LocalResource.TCPSERVER_DEVICE_NOT_GPRS_MODE, Functions.StatusType.FAIL);
                                            Terminate();
                                            theState.State = GPRSStateType.ERROR;
                                        }
                                    }
                                    else
                                    {
                                        // The src is HTML-escaped before it goes into later XML
                                        // requests.
                                        _DeviceSRC = Configurator.Logic.Common.Functions.HtmlEscape(ac);
                                        theState.anserwerReceived = true;
                                    }
                                }
                                break;
                        }
                        break;
                    case GPRSStateType.GET_MEMORY_DTA:
                        switch (element.GetName())
                        {
                            case "msg":
                                // Failure statuses end the run here, except a locked device, which
                                // only raises the flag the read loop checks.
                                if (IsWrongStatusInDeviceCommand(theState, element))
                                    return;
                                // A locked reply counts as answered, so the worker can run the
                                // unlock prompt.
                                if (_askForDeviceLockPassword)
                                {
                                    theState.anserwerReceived = true;
                                    return;
                                }
                                if (element.GetAttribute("sendAnyCommandResult") != null)
                                {
                                    string strResult = element.GetAttribute("sendAnyCommandResult");
                                    SDeviceCommand deviceCommand = new SDeviceCommand(strResult);

                                    // In history mode each packet goes straight to
                                    // HistoryPacketReceived with the relative offsets stored when
                                    // the request was sent.
                                    if (_threadWorkingMode == DeviceOperationType.GET_HISTORY_LOG)
                                    {
                                        if (HistoryPacketReceived != null)
                                        {
                                            if (HistoryReadVerbose != null && HistoryReadVerbose())
                                            {
                                                UpdateStatus("History packet received: " + theState.LastHistBeginAddress + "-" + theState.LastHistEndAddress +
                                                    " -> (" + deviceCommand.bytes.Length + " bytes)");
                                            }

                                            HistoryPacketReceived(deviceCommand.bytes, theState.LastHistBeginAddress, theState.LastHistEndAddress);
                                            theState.anserwerReceived = true;
                                        }
                                        return;
                                    }
                                    else if (_threadWorkingMode == DeviceOperationType.READ_FROM_DEVICE)
                                    {
                                        // Packets are checked before copying: data present, begin
                                        // not negative, and the range no longer than the data.
                                        int packetLength = deviceCommand.iEnd - deviceCommand.iBegin;
                                        bool packetRangeValid = deviceCommand.bytes != null && deviceCommand.iBegin >= 0
                                            && packetLength >= 0 && packetLength <= deviceCommand.bytes.Length;
                                        // Packets at or after the extra-data start go into that
                                        // buffer at begin minus start. With a start of 4096, a
                                        // packet for 4352–4608 lands at offset 256 and needs room
                                        // for 512 bytes. Other packets replace the device map at
                                        // FIRST_BLOCK_ADDR + begin.
                                        if (_isSMSExtraDataGPRSRead && deviceCommand.iBegin >= _SMSExtraDataGPRSReadStartAddress)
                                        {
                                            int targetOffset = deviceCommand.iBegin - _SMSExtraDataGPRSReadStartAddress;
                                            if (packetRangeValid && _SMSExtraDataGPRSRead != null
                                                && targetOffset <= _SMSExtraDataGPRSRead.Length
                                                && packetLength <= _SMSExtraDataGPRSRead.Length - targetOffset)
                                            {
                                                System.Array.Copy(deviceCommand.bytes, 0, _SMSExtraDataGPRSRead,
                                                    targetOffset, packetLength);
                                            }
                                            else
                                            {
                                                UpdateStatus(string.Format(LocalResource.StepReadWriteErrorRange, deviceCommand.iBegin.ToString(), deviceCommand.iEnd.ToString()));
                                            }
                                        }
                                        else if (!packetRangeValid)
                                        {
                                            UpdateStatus(string.Format(LocalResource.StepReadWriteErrorRange, deviceCommand.iBegin.ToString(), deviceCommand.iEnd.ToString()));
                                        }
                                        else
                                        {
                                            _lxDevice.ReplaceMap(deviceCommand.bytes, 0, packetLength,
                                                (int)Configurator.Logic.Device.Memory.EFLASH.FIRST_BLOCK_ADDR + deviceCommand.iBegin, true);

                                            // The first main-map packet also gives the transfer
                                            // end, read big-endian from the end-pool field of the
                                            // configuration header.
                                            if (_MaxFrameAddress == 0)
                                            {
                                                _MaxFrameAddress = _lxDevice.GetBEIntValue(
                                                    (int)Configurator.Logic.Device.Memory.EFLASH.FIRST_BLOCK_ADDR + deviceCommand.iBegin
                                                    + Configurator.Logic.Device.Memory.EFLASH.CONFIG_HEADER_END_POOL_ADDRESS);
                                            }
                                        }
                                    }
                                    theState.anserwerReceived = true;
                                }
                                break;
                        }
                        break;
                    case GPRSStateType.SET_MEMORY_DTA:
                    case GPRSStateType.SET_FIRMWARE:
                        switch (element.GetName())
                        {
                            case "msg":
                                if (IsWrongStatusInDeviceCommand(theState, element))
                                    return;
                                // A locked firmware reply counts as answered, so the worker can
                                // prompt for a code.
                                if (_askForFirmwarePassword)
                                {
                                    theState.anserwerReceived = true;
                                    return;
                                }
                                if (element.GetAttribute("sendAnyCommandResult") != null)
                                {
                                    theState.anserwerReceived = true;
                                    // Marks the pool entry, which WaitForAllProcessed in the write
                                    // loop looks for.
                                    CommandStatusUpdate(sq, true, "");
                                }
                                break;
                        }
                        break;
                    case GPRSStateType.GET_DEV_RECV_BUFFER_SIZE:
                        switch (element.GetName())
                        {
                            case "msg":
                                if (IsWrongStatusInDeviceCommand(theState, element))
                                    return;
                                if (element.GetAttribute("size") != null)
                                {
                                    // The size attribute is the device's receive buffer size; the
                                    // caller turns it into a chunk size.
                                    _devBufferSize = int.Parse(element.GetAttribute("size"));
                                    theState.anserwerReceived = true;
                                }
                                break;
                        }
                        break;
                    case GPRSStateType.GET_PROD_ID:
                    case GPRSStateType.GET_PROD_VER:
                    case GPRSStateType.GET_FVERSION:
                    case GPRSStateType.GET_HVERSION:
                    case GPRSStateType.GET_HNAME:
                    case GPRSStateType.GET_SOFT_MODULES:
                    case GPRSStateType.GET_FLASH_SIZE:
                    case GPRSStateType.GET_SERIAL:
                    case GPRSStateType.GET_MAP_ENCODING:
                    case GPRSStateType.GET_SYS_FIFO_BEGIN:
                    case GPRSStateType.GET_SYS_FIFO_END:
                    case GPRSStateType.GET_CPX_DETECTORS:
                    case GPRSStateType.GET_CPX_KEYFOBS:
                    case GPRSStateType.GET_CPX_NVTABLE_VER:
                    case GPRSStateType.GET_CPX_NVTABLE_START:
                    case GPRSStateType.GET_CPX_NVTABLE_END:
                    case GPRSStateType.GET_SYS_EVENTS_BEGIN:
                    case GPRSStateType.GET_SYS_EVENTS_END:
                    case GPRSStateType.GET_FIFO_VER:
                    case GPRSStateType.GET_DEV_SIGNATURE:
                    case GPRSStateType.GET_CPX_DETECTORS2:
                        switch (element.GetName())
                        {
                            case "msg":
                                // Soft modules may be unsupported. A "not send" stores a zero
                                // value, so device recognition can still go ahead.
                                if (IsWrongStatusInDeviceCommand(theState, element))
                                {
                                    if (theState.State == GPRSStateType.GET_SOFT_MODULES)
                                    {
                                        _strRetProdSoftModules = "ATTRIBUTE(24):0x00000000";
                                        theState.anserwerReceived = true;
                                    }
                                    return;
                                }
                                // A missing result is stored as empty. It still counts as an
                                // answer for the FIFO version and the device signature; for other
                                // attributes the worker keeps waiting.
                                string strResult = element.GetAttribute("sendAnyCommandResult");

                                bool skipEmptyStringCheck = false;
                                bool skipEmptyAnswer = false;

                                if (strResult == null)
                                {
                                    strResult = "";
                                    skipEmptyAnswer = true;
                                }
                                switch (theState.State)
                                {
                                    case GPRSStateType.GET_PROD_ID:
                                        _strProdIdResult = strResult;
                                        break;
                                    case GPRSStateType.GET_PROD_VER:
                                        _strProdVerResult = strResult;
                                        break;
                                    case GPRSStateType.GET_FVERSION:
                                        _strFversion = strResult;
                                        break;
                                    case GPRSStateType.GET_HVERSION:
                                        _strHversion = strResult;
                                        break;
                                    case GPRSStateType.GET_HNAME:
                                        _strHname = strResult;
                                        break;
                                    case GPRSStateType.GET_FLASH_SIZE:
                                        _strFlashSize = strResult;
                                        break;
                                    case GPRSStateType.GET_SERIAL:
                                        _strSerial = strResult;
                                        break;
                                    case GPRSStateType.GET_MAP_ENCODING:
                                        _strEncoding = strResult;
                                        break;
                                    case GPRSStateType.GET_SOFT_MODULES:
                                        _strRetProdSoftModules = strResult;
                                        break;
                                    case GPRSStateType.GET_SYS_EVENTS_BEGIN:
                                        _strRetSysEventsBegin = strResult;
                                        break;
                                    case GPRSStateType.GET_SYS_EVENTS_END:
                                        _strRetSysEventsEnd = strResult;
                                        break;
                                    case GPRSStateType.GET_SYS_FIFO_BEGIN:
                                        _strRetSysFIFOBegin = strResult;
                                        break;
                                    case GPRSStateType.GET_SYS_FIFO_END:
                                        _strRetSysFIFOEnd = strResult;
                                        break;
                                    case GPRSStateType.GET_FIFO_VER:
                                        _strFifoVer = strResult;
                                        skipEmptyStringCheck = true;
                                        break;
                                    case GPRSStateType.GET_CPX_DETECTORS:
                                        _strCPXDetectors = strResult;
                                        break;
                                    case GPRSStateType.GET_CPX_DETECTORS2:
                                        _strCPXDetectors2 = strResult;
                                        break;
                                    case GPRSStateType.GET_CPX_KEYFOBS:
                                        _strCPXKeyfobs = strResult;
                                        break;
                                    case GPRSStateType.GET_CPX_SIRENS:
                                        _strCPXSirens = strResult;
                                        break;
                                    case GPRSStateType.GET_CPX_NVTABLE_VER:
                                        _strCPXNVtableVer = strResult;
                                        break;
                                    case GPRSStateType.GET_CPX_NVTABLE_START:
                                        _strCPXNVtableStart = strResult;
                                        break;
                                    case GPRSStateType.GET_CPX_NVTABLE_END:
                                        _strCPXNVtableEnd = strResult;
                                        break;
                                    case GPRSStateType.GET_DEV_SIGNATURE:
                                        _strRetDevSignature = strResult;
                                        skipEmptyStringCheck = true;
                                        break;
                                }
                                CommandStatusUpdate(sq, true, "");
                                // GET_FIFO_VER without a result gives !true || true = true;
                                // GET_SERIAL without one gives false, so its wait goes on to the
                                // timeout.
                                theState.anserwerReceived = !skipEmptyAnswer || skipEmptyStringCheck;
                                break;
                        }
                        break;
                    case GPRSStateType.CLOSE_CONNECTION:
                        switch (element.GetName())
                        {
                            // The close request completes on the xml_cs element.
                            case "xml_cs":
                                theState.anserwerReceived = true;
                                break;
                        }
                        break;
                    case GPRSStateType.SET_AC_KEYS:
                        // The keys request completes on the deviceEntry message that follows it.
                        if (element.GetName() == "msg" && element.GetAttribute("command").Equals("deviceEntry"))
                        {
                            theState.anserwerReceived = true;
                        }
                        break;
                    case GPRSStateType.DEL_WIRELESS_DETECTORS_ALL:
                    case GPRSStateType.ADD_WIRELESS_DETECTOR:
                    case GPRSStateType.DEL_WIRELESS_REMOTES_ALL:
                    case GPRSStateType.ADD_WIRELESS_REMOTE:
                    case GPRSStateType.DEL_WIRELESS_SIRENS_ALL:
                    case GPRSStateType.ADD_WIRELESS_SIREN:
                        // A wireless reply is OK only when the text after the last ':' is exactly
                        // EOK, which holds for "ADD:3:EOK".
                        bool OK = false;
                        if (element.GetName() == "msg")
                        {
                            string msg = "";
                            string strResult = element.GetAttribute("sendAnyCommandResult");
                            if (strResult != null)
                            {
                                int separator = strResult.LastIndexOf(':');
                                if (separator > 0)
                                {
                                    string result = strResult.Substring(separator + 1);
                                    if (result == "EOK")
                                    {
                                        OK = true;
                                    }
                                }
                            }
                            CommandStatusUpdate(sq, OK, msg);
                        }
                        // A reply without EOK, or any element other than msg, sets the command
                        // error that makes a waiting sender throw; the element still counts as the
                        // answer.
                        _commandResultError = !OK;
                        theState.anserwerReceived = true;
                        break;
                    case GPRSStateType.GET_MEMORY_DTA_UNLOCK:
                    case GPRSStateType.SET_MEMORY_DTA_UNLOCK:
                    case GPRSStateType.SET_FIRMWARE_UNLOCK:
                        if (IsWrongStatusInDeviceCommand(theState, element))
                            return;
                        // The unlock answer is reduced to the lower-case text after the first
                        // colon, such as "eok".
                        _unlockResult = GetCommandAnswer(element.GetAttribute("sendAnyCommandResult"));

                        theState.anserwerReceived = true;
                        break;
                    case GPRSStateType.GET_COMM_LOCK:
                        if (IsWrongStatusInDeviceCommand(theState, element))
                            return;
                        // The lock answer is reduced the same way; "1" means the settings are
                        // locked.
                        _commLock = GetCommandAnswer(element.GetAttribute("sendAnyCommandResult"));

                        theState.anserwerReceived = true;
                        break;
                }
            }
            else
            {
                switch (element.GetName())
                {
                    case "connector":
                        AddConnector(element.GetAttribute("name"), element.GetAttribute("type"), element.GetAttribute("state"));
                        break;
                    case "packet":
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the lower-case text after the first ':' when at least two characters come before
        /// it. "AB:EOK" gives "eok", while "A:EOK" or null gives an empty string.
        /// </summary>
        private string GetCommandAnswer(string answer)
        {
            string result = "";
            if (answer != null)
            {
                int sep = answer.IndexOf(':');
                if (sep > 1)
                {
                    result = answer.Substring(sep + 1).ToLower();
                }
            }
            return result;
        }

        /// <summary>
        /// Shows the device type, serial and versions on the form, marshalled when called off its
        /// thread.
        /// </summary>
        private void UpdateTypeSNAndVersion(DeviceType type, string strSN, string strVersion, string strHardwareVersion, string strHardwareName)
        {
            if (SetTypeVersionAndSN != null)
            {
                if (_frm != null && _frm.InvokeRequired)
                    _frm.Invoke(SetTypeVersionAndSN, new object[] { type, strSN, strVersion, strHardwareVersion, strHardwareName });
                else
                    SetTypeVersionAndSN.Invoke(type, strSN, strVersion, strHardwareVersion, strHardwareName);
            }
        }


        /// <summary>
        /// Reads the status and error attributes in lower case; no status, or "send", is fine.
        /// Otherwise it flags a firmware repeat on "send no ack", or a locked device for the read,
        /// write and firmware loops. It lets a missing FIFO version or device signature pass, and
        /// returns true for missing soft modules so the caller stores a default. NV table failures
        /// are ignored. Any other status is reported, stops the run, sets the state to ERROR and
        /// returns true.
        /// </summary>
        private bool IsWrongStatusInDeviceCommand(CGPRSState state, MyXMLElement element)
        {
            string strResult = element.GetAttribute("status");
            if (strResult != null)
                strResult = strResult.ToLower();
            string deviceError = element.GetAttribute("error");
            if (deviceError != null)
                deviceError = deviceError.ToLower();
            else
                deviceError = "";

            if (strResult != null && !strResult.Equals("send"))
            {
                // The flag cases return false, so the caller goes on and marks the reply answered
                // where its own rules allow.
                if (_threadWorkingMode == DeviceOperationType.SET_FIRMWARE && (strResult.Equals("send no ack")))
                {
                    _tcpServerDoRepeat = true;
                }
                else if (((_threadWorkingMode == DeviceOperationType.WRITE_TO_DEVICE && state.State == GPRSStateType.SET_MEMORY_DTA)
        || (_threadWorkingMode == DeviceOperationType.READ_FROM_DEVICE && state.State == GPRSStateType.GET_MEMORY_DTA))
                    && strResult == "not send" && deviceError == "dev_locked")
                {
                    _askForDeviceLockPassword = true;
                }
                else if (_threadWorkingMode == DeviceOperationType.SET_FIRMWARE
                && state.State == GPRSStateType.SET_FIRMWARE && strResult == "not send" && deviceError == "dev_locked")
                {
                    _askForFirmwarePassword = true;
                }
                else if (_threadWorkingMode == DeviceOperationType.GET_HISTORY_LOG && strResult.Equals("not send")
                    && state.State == GPRSStateType.GET_FIFO_VER)
                {
                    return false;
                }
                else if (state.State == GPRSStateType.GET_SOFT_MODULES && strResult.Equals("not send"))
                {
                    return true;
                }
                else if (state.State == GPRSStateType.GET_DEV_SIGNATURE && strResult.Equals("not send"))
                {
                    return false;
                }
                else if (state.State != GPRSStateType.GET_CPX_NVTABLE_END
                    && state.State != GPRSStateType.GET_CPX_NVTABLE_START && state.State != GPRSStateType.GET_CPX_NVTABLE_VER)
                {
                    string msg;
                    if (strResult == "send no ack")
                    {
                        msg = Resource.DeviceNotResponse;
                    }
                    else
                    {
                        msg = strResult;
                    }
                    UpdateStatus(LocalResource.TCPSERVER_XML_MSG_WRONG_STATUS.Replace("{0}", msg), Functions.StatusType.FAIL);
                    Terminate();
                    state.State = GPRSStateType.ERROR;
                    return true;
                }
            }
            return false;
        }

        protected void OnElementBegin(MyXMLElement element)
        {
        }

        /// <summary>
        /// Connectors without a name or type are ignored. A null state is stored as empty, so the
        /// equality check compares complete entries.
        /// </summary>
        public void AddConnector(string strName, string strType, string strState)
        {
            if (strName == null || strType == null)
                return;
            if (strState == null)
                strState = "";
            SConnector tmp = new SConnector(strName, strType, strState);
            // Contains uses the struct's field-wise equality, so an exact repeat is not added
            // twice.
            if (!Connectors.Contains(tmp))
                Connectors.Add(tmp);
        }

        /// <summary>
        /// True when a connector named like the device's src has type tcp or udp, compared
        /// case-insensitively.
        /// </summary>
        public bool IsGPRSConnectionWithDevice(string strSRC)
        {
            for (int i = 0; i < Connectors.Count; ++i)
            {
                SConnector tmp = (SConnector)Connectors[i];
                if (tmp.Name == null || !tmp.Name.Equals(strSRC) || tmp.Type == null)
                    continue;
                if (tmp.Type.ToLower().Equals("tcp") || tmp.Type.ToLower().Equals("udp"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any connector of type gsm reports the state working, compared
        /// case-insensitively.
        /// </summary>
        public bool hasGSMModemWorking()
        {
            for (int i = 0; i < Connectors.Count; ++i)
            {
                SConnector tmp = (SConnector)Connectors[i];
                if (tmp.Type == null || !tmp.Type.ToLower().Equals("gsm"))
                    continue;
                if (tmp.State != null && tmp.State.ToLower().Equals("working"))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
