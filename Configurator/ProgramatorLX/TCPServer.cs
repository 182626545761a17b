/*
 * Runs one read, write, firmware-upload or history-download session with a remote device through a
 * TCP server that exchanges XML messages. ThreadTask drives the steps in order: connect, optional
 * challenge authentication, connector and device lookup, then either a CSD session carried by
 * RSSnap commands or direct GPRS attribute and memory requests. Each request is registered in
 * _states under its sequence number. CommandAnalyzerThread parses replies on a second thread, and
 * OnElementEnd matches them by their sq attribute, stores results in fields and marks or changes
 * the state the sender is polling. Form updates go through events, and Terminate or any error
 * tears the connection down.
 */
using EFLASH = Configurator.Logic.Device.Memory.EFLASH;
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using GPRSStateType = Configurator.GPRSStateType;
using Functions = Configurator.Functions;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using ProgramatorLX.Common;
using ProgramatorLX.Konfiguracja;
using System.Collections.Generic;
using System.Security.Cryptography;
using ProgramatorLX.Firmware;

namespace ProgramatorLX
{
    /// <summary>
    /// Session state is shared by two threads. The thread running ThreadTask writes requests and
    /// polls states. The answer thread running CommandAnalyzerThread writes results into the _str
    /// fields, the extra-data buffer and _lxDevice through OnElementEnd. The constructor arguments
    /// fix the mode, PIN, firmware bytes and target device for the session.
    /// </summary>
    public class TCPServer
    {
        /************ GPRS change start ********/
        public const int HIST_MULTI_PACKETS = 16;
        /// <summary>
        /// Frames per batch in the GPRS read loops; HIST_MULTI_PACKETS plays the same role for
        /// history. Within a batch only the last frame is awaited, and the others are sent without
        /// waiting.
        /// </summary>
        public const int READ_MULTI_PACKETS = 16;

        /// <summary>
        /// Every event handler is run through this form's Invoke when called from another thread,
        /// so handlers run on its UI thread.
        /// </summary>
        private Form _frm;
        private System.Net.Sockets.TcpClient _client;
        /// <summary>
        /// Connection and device parameters (IP, Port, AnalyzerName, DeviceType, SerialNumber,
        /// access code and keys) used to build every request.
        /// </summary>
        private ProgramatorLX.Common.GPRS _gprs;
        /// <summary>
        /// In write mode this holds the memory image to send. In GPRS read mode it is replaced by a
        /// new device object, which OnElementEnd fills frame by frame as replies arrive.
        /// </summary>
        private Memory.Device _lxDevice;
        private AppSettings _appSettings;
        /// <summary>
        /// Compared with the device's access code in the GET_DEVICE reply and passed to the CSD PIN
        /// check. An empty string skips the CSD PIN check, but null does not.
        /// </summary>
        private String _strPIN;
        /// <summary>
        /// Stop flag checked by every wait loop. It is also passed by ref into RSSnap calls, so
        /// setting it from either thread unwinds the session.
        /// </summary>
        private bool _bTerminate;
        private System.Net.Sockets.NetworkStream _stream;
        /// <summary>
        /// Static, so every instance shares it. A new session aborts any answer thread an earlier
        /// instance left running.
        /// </summary>
        private static System.Threading.Thread _threadAnswer = null;
        /// <summary>
        /// The XML parser reading _stream on the answer thread. Its element callbacks drive
        /// OnElementEnd.
        /// </summary>
        private SaxTaldera _parser;
        /// <summary>
        /// All requests go out through this writer. The SendCommand methods treat a null writer as
        /// a session already torn down.
        /// </summary>
        private StreamWriter _writer;
        private byte[] _bytesFirmware;
        /// <summary>
        /// Selects the Read, Write, Firmware or History branch in both the CSD and GPRS paths of
        /// ThreadTask.
        /// </summary>
        private TCPServerWorkingMode _threadWorkingMode;
        /// <summary>
        /// Created only for a CSD session. Its sequence counter (getSQ/setSQ) must stay in step
        /// with iSendCommandIndex, because both number the entries in _states.
        /// </summary>
        private SNAPInputOutputAdapter _snapAdapter;
        /// <summary>
        /// Set from the initAuth reply. ThreadTask drops its first two characters and hex-decodes
        /// the rest.
        /// </summary>
        private String _strAuthChallenge = "";
        /// <summary>
        /// Set once the end-connection request has been written. After that, exceptions in either
        /// thread and calls to Terminate no longer report anything.
        /// </summary>
        bool _bIsFinishedRequestThread;
        /// <summary>
        /// Re-entrancy guard for Terminate(bool), which both threads can call.
        /// </summary>
        bool _bIsTerminateFunctionRun;
        bool _bIsTerminateFunctionMessageShown;
        /// <summary>
        /// Set by IsWrongStatusInDeviceCommand when a firmware frame is answered with "send no
        /// ack". It tells the upload loop to resend that frame once.
        /// </summary>
        bool _tcpServerDoRepeat;
        /// <summary>
        /// The user's answer from ShowCSDMessage. It selects the CSD branch of ThreadTask after the
        /// device lookup.
        /// </summary>
        bool _useCSD;
        /// <summary>
        /// While true, SEND_CSD replies carrying a status are counted as answered instead of ending
        /// the session. It is set just before the device reset at the end of a CSD write or
        /// firmware upload.
        /// </summary>
        bool _allowCSDSendFailed;
        /// <summary>
        /// Set by OnElementEnd when the server answers with error code 010, and cleared by an
        /// accepted auth reply. It keeps the password loop in ThreadTask running.
        /// </summary>
        bool _bNeedsAuth = false;
        /// <summary>
        /// Static, so it outlives the instance: the last password the server accepted. A later
        /// session tries it once before asking the user.
        /// </summary>
        private static String _strLastAuthPassUsedOK = "";
        /// <summary>
        /// Password of the attempt in progress. It is copied to the static field only after the
        /// loop ends with authentication cleared.
        /// </summary>
        String _strLastAuthPassUsed = "";
        /// <summary>
        /// Phone number from the device entry. It is used to open the CSD connection.
        /// </summary>
        private String _phone = "";
        /// <summary>
        /// Exclusive end address of the range being transferred. In GPRS read it starts at 0, and
        /// the first memory reply sets it from the image header.
        /// </summary>
        int _MaxFrameAddress;
        /// <summary>
        /// Milliseconds the default SendCommandAndWaitForAnswer overloads wait for a reply.
        /// </summary>
        int SERVER_ANSWER_TIMEOUT = 50000;
        /// <summary>
        /// Receive buffer size reported by the device. ThreadTask turns it into the write frame
        /// size.
        /// </summary>
        int _devBufferSize;
        bool _configUsesEncryptedTransmissionProtocol;
        /// <summary>
        /// While this is set, memory replies whose begin address is at or above
        /// _SMSExtraDataGPRSReadStartAddress are copied into _SMSExtraDataGPRSRead at offset begin
        /// minus start, instead of into the device map.
        /// </summary>
        bool _isSMSExtraDataGPRSRead = false;
        /// <summary>
        /// Destination for extra-area replies. It is sized by ThreadTask before the requests go out
        /// and written by the answer thread.
        /// </summary>
        byte[] _SMSExtraDataGPRSRead;
        int _SMSExtraDataGPRSReadStartAddress;
        /// <summary>
        /// Device type the firmware file was built for. It is checked against the detected type
        /// before an upload.
        /// </summary>
        ENDeviceType _firmwareDevice;

        //wyniki odczytu
        private String _strProdIdResult = "";
        /// <summary>
        /// The attribute results below hold the raw reply text stored by OnElementEnd. A valid one
        /// starts with "ATTRIBUTE" and carries its value after "0x". An empty string means no reply
        /// arrived.
        /// </summary>
        private String _strProdVerResult = "";
        private String _strFlashSize = "";
        private String _strRetProdSoftModules = "";
        private String _strFversion = "";
        private String _strHversion = "";
        /// <summary>
        /// Board name reply. Its text follows the "(12):" marker.
        /// </summary>
        private String _strHname = "";
        private String _strCPXKeyfobs = "";
        private String _strCPXDetectors = "";
        private String _strCPXNVtableVer = "";
        private String _strCPXNVtableStart = "";
        private String _strCPXNVtableEnd = "";
        private String _strSerial = "";
        private String _strEncoding = "";
        /// <summary>
        /// Optional FIFO version reply. It stays empty when the device does not send one, and
        /// ThreadTask then uses version 0.
        /// </summary>
        private String _strFifoVer="";
        /// <summary>
        /// The FIFO and event boundary replies fix the ring buffer that history reads walk through.
        /// </summary>
        private String _strRetSysFIFOBegin = "";
        private String _strRetSysFIFOEnd = "";
        private String _strRetSysEventsBegin = "";
        private String _strRetSysEventsEnd = "";
        /// <summary>
        /// Source id of the device link on the server. It comes from the device entry (GPRS) or
        /// from the CSD connect reply, and attribute and memory requests are addressed with it.
        /// </summary>
        private String _DeviceSRC = "";
        /// <summary>
        /// Device signature reply. Its value follows the "(44):" marker and is compared with the
        /// firmware file's signature.
        /// </summary>
        private String _strRetDevSignature = "";

        //kolejki danych z urzadzenia
        private Dictionary<int, CGPRSState> _states = new Dictionary<int, CGPRSState>();
        /// <summary>
        /// SConnector entries added by AddConnector for every connector element.
        /// IsGPRSConnectionWithDevice and hasGSMModemWorking read them when the device entry
        /// arrives.
        /// </summary>
        public System.Collections.ArrayList Connectors = new System.Collections.ArrayList();

        // interfejs do komunikacji z wątkiem TCPServer
        public ProgramatorLX.Settings.LxConfiguration _lxConfiguration { get; set; }

        //delegaty
        public delegate void TCPServerThread_DelegateChangeProgress(int iValue);
        /// <summary>
        /// Receives values capped at 100 by UpdateProgressBar. It is also handed to RSSnap calls as
        /// their progress callback.
        /// </summary>
        public event TCPServerThread_DelegateChangeProgress ChangeProgress;
        public delegate void TCPServerThread_DelegateChangeApplicationMode(bool bFinishThread, bool bIsFirmware);
        /// <summary>
        /// Raised at the end of ThreadTask and from Terminate. The first argument is true when the
        /// session did not reach its normal end, and the second tells whether it was a firmware
        /// upload.
        /// </summary>
        public event TCPServerThread_DelegateChangeApplicationMode ChangeApplicationMode;
        public delegate void TCPServerThread_DelegateReplaceMemory(Memory.Device device);
        /// <summary>
        /// Raised through Invoke with the device filled by a completed read.
        /// </summary>
        public event TCPServerThread_DelegateReplaceMemory ReplaceMemory;
        public delegate void TCPServerThread_DelegateAddMessage(String strInfo, Functions.StatusType type);
        /// <summary>
        /// Status text sink. UpdateStatus marshals calls onto the form's thread.
        /// </summary>
        public event TCPServerThread_DelegateAddMessage AddMessage;
        public delegate void TCPServerThread_SetTypeVersionAndSN(ENDeviceType type, String strSN, String strFirmwareVersion, String strHardwareVersion, String strHardwareName);
        /// <summary>
        /// Receives the detected type, serial number, firmware and hardware versions and board name
        /// once identity attributes are read.
        /// </summary>
        public event TCPServerThread_SetTypeVersionAndSN SetTypeVersionAndSN;
        public delegate bool TCPServerThread_ShowCSDMessage(String phone);
        /// <summary>
        /// Asked on the UI thread whether to fall back to CSD. Its bool result becomes _useCSD.
        /// </summary>
        public event TCPServerThread_ShowCSDMessage ShowCSDMessage;
        public delegate String TCPServerThread_AskAboutSOLTAZOPassword();
        /// <summary>
        /// Asked on the UI thread for a password. A null or empty answer ends the session.
        /// </summary>
        public event TCPServerThread_AskAboutSOLTAZOPassword AskAboutSOLTAZOPassword;
        public delegate void TCPServerThread_MakeArchivizationStep(Memory.Device device, String serialNo, bool isRead, String method);
        /// <summary>
        /// Called after a successful read or write with the device, the serial number, a read flag
        /// and a method label.
        /// </summary>
        public event TCPServerThread_MakeArchivizationStep MakeArchivizationStep;
        public delegate void TCPServerThread_HistoryPacketReceived(byte[] data, int begin, int end);
        /// <summary>
        /// Called on the answer thread for each history frame, with its bytes and its begin and end
        /// relative to the start of the event area.
        /// </summary>
        public event TCPServerThread_HistoryPacketReceived HistoryPacketReceived;
        public delegate void TCPServerThread_HistorySize(int size, int fifoVer);
        /// <summary>
        /// Called directly on the sending thread, once per history read, with the byte count and
        /// FIFO version before any frame is requested.
        /// </summary>
        public event TCPServerThread_HistorySize HistorySize;
        public delegate bool TCPServerThread_HistoryReadFromBegining();
        /// <summary>
        /// Queried once per history read. True, or no handler at all, reads frames from the oldest
        /// onward; false reads from the newest backward.
        /// </summary>
        public event TCPServerThread_HistoryReadFromBegining HistoryReadFromBegining;
        public delegate bool TCPServerThread_HistoryReadVerbose();
        /// <summary>
        /// Queried on every frame. True adds detailed history lines to the status output.
        /// </summary>
        public event TCPServerThread_HistoryReadVerbose HistoryReadVerbose;

        /// <summary>
        /// Only stores the session parameters and clears connection objects. No connection is made
        /// until ThreadTask runs.
        /// </summary>
        public TCPServer(Form frm, ProgramatorLX.Common.GPRS gprs, String strPIN, Memory.Device lxDevice, byte[] bytesFirmware, TCPServerWorkingMode threadWorkingMode, ENDeviceType firmwareDevice, bool configUsesEncryptedTransmissionProtocol, AppSettings appSettings)
        {
            // Aborts an answer thread still left by another instance, since the thread field is
            // static.
            ThreadAnswerToNull();
            _frm = frm;
            ClientToNull();
            Functions.CopyGPRS(ref gprs, ref _gprs);
            _lxDevice = lxDevice;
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
        }

        /// <summary>
        /// Aborts and forgets the shared answer thread. Exceptions from Abort are swallowed so the
        /// cleanup steps after it still run.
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
        /// Clears the stop flag and re-arms the one-time cancel message for a new run.
        /// </summary>
        private void ResetTerminate()
        {
            _bTerminate = false;
            _bIsTerminateFunctionMessageShown = false;
        }

        /// <summary>
        /// ClientToNull, ParserToNull, StreamToNull and WriterToNull each close their object if
        /// present, swallow any exception and null the field in finally. Repeated calls from
        /// several cleanup paths therefore end quietly.
        /// </summary>
        private void ClientToNull()
        {
            try
            {
                if (_client != null)
                {
                    _client.Close();
                }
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
                {
                    _parser.CloseSteram();
                }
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
                {
                    _stream.Dispose();
                }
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
                {
                    _writer.Dispose();
                }
            }
            catch (Exception) { }
            finally
            {
                _writer = null;
            }
        }

        /// <summary>
        /// Startuje thread komunikujący się z serwerem SOLTAZO.
        /// </summary>
        public void ThreadTask()
        {
            // ThreadTask runs the whole session on the calling thread and returns when it ends.
            // Every early return still passes through the finally block, which reports the outcome
            // and releases the socket, writer, parser and answer thread. The send helpers return
            // true to mean stop, and the code returns on that.
            _lxConfiguration = new ProgramatorLX.Settings.LxConfiguration(false);
            try
            {
                // Per-run flags are reset here, so a second run on the same instance starts clean.
                ResetTerminate();
                _bIsFinishedRequestThread = false;
                _bNeedsAuth = false;
                _strLastAuthPassUsed = "";
                // Progress uses a 0..100 scale throughout.
                const int MAXPROG_BAR = 100;
                int iProgress = 0;
                _useCSD = false;
                _snapAdapter = null;
                String strCMD = "";

                UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_CONNECT_TO_SERVER);
                // The port is parsed from text. A bad port or a refused connection throws and is
                // reported by the outer catch.
                _client = new System.Net.Sockets.TcpClient(_gprs.IP, int.Parse(_gprs.Port));
                _client.SendTimeout = 5000;
                _client.ReceiveTimeout = 120000; //maksymalny timeout przerwy w transmisji, na wypadek przerwania transmisji bez NACK, służy też do sprawdzania czy wątek komunikacyjny działa, jeżeli nie to zostanie wywołany wyjątek i można usprawnić timeouty
                // Disables Nagle's algorithm, so each short XML request leaves at once.
                _client.NoDelay = true;
                _client.ReceiveBufferSize = 10;
                // One stream serves both directions: this thread writes requests through _writer,
                // and the answer thread reads replies from it.
                _stream = _client.GetStream();
                _writer = new StreamWriter(_stream);

                // Clears the static answer thread first, so the null check below always passes and
                // exactly one parser reads this stream.
                ThreadAnswerToNull();
                if (_threadAnswer == null)
                {
                    _threadAnswer = new System.Threading.Thread(new ThreadStart(CommandAnalyzerThread));
                    // A background thread does not keep the process alive if the form closes.
                    _threadAnswer.IsBackground = true;
                    _threadAnswer.Start();
                }
                // Sequence number of the next request. Each request is stored in _states under it
                // and the server echoes it as sq. It must not repeat within a session, because
                // Dictionary.Add throws on a duplicate key.
                int iSendCommandIndex = 1;

                /************* Connector state *********************/
                UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_CHECK_SERVER_CONFIGURATION);
                // The first request doubles as an auth probe. Its state starts as CHECK_AUTH, and
                // OnElementEnd moves it to AUTH_INIT on error 010 or to GET_DEVICE otherwise,
                // which ends the wait.
                strCMD = GPRSXMLCmd.XmlRequest_GetConnectorsStateInit(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName);
                if (SendCommandAndWaitForAnswer(GPRSStateType.CHECK_AUTH, iSendCommandIndex++, strCMD))
                    return;
                // Progress goes 0 to 1 here and 1 to 2 after the device lookup. The GPRS attribute
                // requests then add 3 each.
                UpdateProgressBar(iProgress++);

                if (_bNeedsAuth)
                {
                    // With a remembered password the count starts at 0, so the first pass reuses
                    // it without asking. Without one it starts at 1, so the user is asked at once.
                    int attemptCount = (_strLastAuthPassUsedOK.Length > 0) ? 0 : 1; //jeżeli mamy hasło poprzednio udane to nie pytaj o nie, 
                    // Repeats until the server accepts a response or the session stops. A rejected
                    // reply puts the state back to CHECK_AUTH and leaves _bNeedsAuth set.
                    while (_bNeedsAuth && !_bTerminate)
                    {
                        // From the second pass on the user is asked through Invoke. Without a
                        // handler the stored password is reused, and an empty stored password ends
                        // the session on the next line.
                        String strPass = ((attemptCount++) > 0 && AskAboutSOLTAZOPassword != null) ? ((String)_frm.Invoke(AskAboutSOLTAZOPassword)) : TCPServer._strLastAuthPassUsedOK;
                        if (strPass == null || strPass.Length == 0)
                            return;

                        // Each attempt fetches a fresh challenge first. The AUTH_INIT reply stores
                        // it in _strAuthChallenge and moves the state to AUTH_SEND, which ends
                        // this wait.
                        strCMD = GPRSXMLCmd.XmlRequest_AuthInit(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName);
                        if (SendCommandAndWaitForAnswer(GPRSStateType.AUTH_INIT, iSendCommandIndex++, strCMD))
                            return;

                        // konwertuję _strAuthChallenge na byty
                        Byte[] byteChallenge = GPRSXMLCmd.ConvertHexToByteArray(_strAuthChallenge.Substring(2));

                        // konwertuję hasło na byty
                        Byte[] byteHaslo = GPRSXMLCmd.StrToByteArray(strPass);

                        // konwertuję nazwę urządzenia
                        Byte[] byteName = GPRSXMLCmd.StrToByteArray(this._gprs.AnalyzerName);

                        // łączę wszystkie wejścia funkcji md5 w łańcuch
                        // name:password:challenge
                        Byte[] byteAlgorythmInput = new Byte[byteChallenge.Length + byteHaslo.Length + byteName.Length + 2];
                        // Lays out name ':' password ':' challenge. For a 3-byte name, a 4-byte
                        // password and a 16-byte challenge the array is 25 bytes: name at 0..2,
                        // colon at 3, password at 4..7, colon at 8, challenge at 9..24.
                        System.Array.Copy(byteName, 0, byteAlgorythmInput, 0, byteName.Length);
                        byteAlgorythmInput[byteName.Length] = (Byte)':';
                        System.Array.Copy(byteHaslo, 0, byteAlgorythmInput, byteName.Length + 1, byteHaslo.Length);
                        byteAlgorythmInput[byteName.Length + 1 + byteHaslo.Length] = (Byte)':';
                        System.Array.Copy(byteChallenge, 0, byteAlgorythmInput, byteName.Length + 1 + byteHaslo.Length + 1, byteChallenge.Length);

                        // wykonuję funkcję md5
                        MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();
                        // The MD5 digest of that buffer is what goes back to the server. The
                        // password itself is not sent.
                        Byte[] hash_byte = md5CSP.ComputeHash(byteAlgorythmInput);

                        _strLastAuthPassUsed = strPass;
                        strCMD = GPRSXMLCmd.XmlRequest_AuthSend(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, hash_byte);

                        // The reply either clears _bNeedsAuth, which ends the loop, or returns the
                        // state to CHECK_AUTH, which asks again.
                        if (SendCommandAndWaitForAnswer(GPRSStateType.AUTH_SEND, iSendCommandIndex++, strCMD))
                            return;
                    }

                    // Only an accepted password replaces the static one. Leaving the loop because
                    // the session stopped keeps the old value.
                    if (!_bNeedsAuth)
                        _strLastAuthPassUsedOK = _strLastAuthPassUsed;
                }

                // Its reply carries connector elements, which fill Connectors. The device lookup
                // below needs them to decide between GPRS and CSD.
                strCMD = GPRSXMLCmd.XmlRequest_GetConnectorsState(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName);
                if (SendCommandAndWaitForAnswer(GPRSStateType.GET_CONNECTORS_STATE, iSendCommandIndex++, strCMD))
                    return;

                /************* Check if device is online in server *****/
                strCMD = GPRSXMLCmd.XmlRequest_GetDevices(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber);
                // The GET_DEVICE reply checks type, serial number and access code. It then either
                // sets _DeviceSRC for GPRS or offers CSD to the user.
                if (SendCommandAndWaitForAnswer(GPRSStateType.GET_DEVICE, iSendCommandIndex++, strCMD))
                    return;
                UpdateProgressBar(iProgress++);

                CGPRSState deviceState;
                // iSendCommandIndex was post-incremented, so index minus one is the GET_DEVICE
                // state just sent.
                lock (_states) { deviceState = _states[iSendCommandIndex - 1]; }
                // The wait above ends as soon as the state leaves GET_DEVICE. If it moved to
                // WAIT_USER_ANSWER_CSD, the CSD dialog is still open, so this spins until
                // OnElementEnd stores the answer.
                while (deviceState.State == GPRSStateType.WAIT_USER_ANSWER_CSD && !_bTerminate) { Thread.Sleep(50); }

                if (_useCSD)
                {
                    // During the session a failed CSD send is an error. Only the final reset step
                    // relaxes this.
                    _allowCSDSendFailed = false;
                    // Asks the server to dial the device's phone number. A CONNECTED reply sets
                    // _DeviceSRC, which the adapter and the close request use.
                    strCMD = GPRSXMLCmd.XmlRequest_InitCSD(iSendCommandIndex, iSendCommandIndex, _gprs.AnalyzerName, _phone);
                    if (SendCommandAndWaitForAnswer(GPRSStateType.INIT_CSD, iSendCommandIndex++, strCMD))
                        return;
                    UpdateProgressBar(iProgress++);

                    String strErrorResult = "";
                    String strFversionOut = "";
                    String strHversionOut = "";
                    String strBoardDescOut = "";
                    String strSerialOut = "";
                    String strExtConfigEncoded = "";

                    // From here RSSnap commands pass through this adapter, whose numbering starts
                    // at iSendCommandIndex. The SEND_CSD branch of OnElementEnd hands reply bytes
                    // to it with serverRespReceived.
                    _snapAdapter = new SNAPInputOutputAdapter(this, iSendCommandIndex, _gprs.AnalyzerName, _DeviceSRC, true);
                    if (_threadWorkingMode != TCPServerWorkingMode.Firmware && _strPIN != null && _strPIN.Length > 0)
                        UpdateStatus(frmProgLX.ResourceConstans.StepCheckPIN);

                    bool bPINFlag = false;
                    // The PIN check is skipped for firmware upload and for an empty PIN; a null
                    // PIN still reaches SnapCommand_CheckPIN. A nonzero RSSnap result skips the
                    // steps below and leaves its text in strErrorResult, which is reported after
                    // the switch.
                    if (_threadWorkingMode == TCPServerWorkingMode.Firmware || (_strPIN != null && _strPIN.Length == 0) || RSSnap.SnapCommand_CheckPIN(ref _snapAdapter, _strPIN, ref strErrorResult, ref _bTerminate, out bPINFlag) == 0)
                    {
                        UpdateProgressBar(iProgress++);
                        UpdateStatus(frmProgLX.ResourceConstans.StepGetDeviceInfo);
                        String strProdID = "";
                        String strProdVer = "";
                        String strProdSoftModules = "";
                        String strFlashSize = "";

                        // Product id and version are required. Soft modules and flash size are
                        // read next, but their results are not checked.
                        if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref _snapAdapter, ref strProdID, ref strErrorResult, ref _bTerminate) == 0 && RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref _snapAdapter, ref strProdVer, ref strErrorResult, ref _bTerminate) == 0) // pobranie wersji produktu i produktu id
                        {
                            RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref _snapAdapter, ref strProdSoftModules, ref strErrorResult, ref _bTerminate); // pobranie 32bit atrybutu soft modules
                            RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref _snapAdapter, ref strFlashSize, ref strErrorResult, ref _bTerminate); // pobranie wielkości flash

                            UpdateProgressBar(iProgress++);
                            // The device type is derived from four identity values. NONE means the
                            // combination is not known and ends with an error message.
                            ENDeviceType type = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(strProdID, strProdVer, strProdSoftModules, strFlashSize);

                            if (type == ENDeviceType.NONE)
                            {
                                strErrorResult = frmProgLX.ResourceConstans.DeviceUnknown;
                            }
                            else
                            {
                                // The two feature flags are single bits of the soft-modules word
                                // and are stored on _lxConfiguration. The GPRS path tests a
                                // different bit for the RFID flag.
                                int iProdSoftModules = GPRSXMLCmd.ConvertHexToInt(strProdSoftModules);
                                bool hasRFIDDisabled = (GPRSXMLCmd.ConvertHexToInt(strProdSoftModules) & 16384) != 0; //inny numer dla LXProg
                                bool hasFingerprintDisabled = (GPRSXMLCmd.ConvertHexToInt(strProdSoftModules) & 8192) != 0;
                                _lxConfiguration.hasRFIDDisabled = hasRFIDDisabled;
                                _lxConfiguration.hasFingerprintDisabled = hasFingerprintDisabled;
                                // Firmware version, board version and board description must all
                                // succeed. The description is read through the buffered call with
                                // its own 2000 argument.
                                if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FVERSION, ref _snapAdapter, ref strFversionOut, ref strErrorResult, ref _bTerminate) == 0 && RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_BOARD_VER, ref _snapAdapter, ref strHversionOut, ref strErrorResult, ref _bTerminate) == 0 &&
                                    RSSnap.SnapCommand_DeviceInfoFromBuffer(DeviceInfo.SCMD_ID_BOARD_DESC, ref _snapAdapter, ref strBoardDescOut, ref strErrorResult, 2000, ref _bTerminate) == 0)
                                {
                                    UpdateProgressBar(iProgress++);
                                    if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SERIAL, ref _snapAdapter, ref strSerialOut, ref strErrorResult, ref _bTerminate) == 0)
                                    {
                                        UpdateProgressBar(iProgress++);
                                        // The encoding attribute is optional. A failed read is
                                        // treated as "0", meaning the map is not encoded.
                                        if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_CONFIG_ENCODED, ref _snapAdapter, ref strExtConfigEncoded, ref strErrorResult, ref _bTerminate) != 0)
                                        {
                                            strExtConfigEncoded = "0"; //parameter can be absent
                                        }
                                        UpdateProgressBar(iProgress++);

                                        // Parsed as decimal. Any nonzero value makes the read and
                                        // write steps use the encode and decode map keyed by the
                                        // serial number.
                                        bool bEncoded = uint.Parse(strExtConfigEncoded) != 0;

                                        // The serial number is parsed as decimal here, while the
                                        // board version on the next line is parsed as hex.
                                        uint ProdID = uint.Parse(strSerialOut);
                                        String firmware = RSSnap.GetFirmware(uint.Parse(strHversionOut, System.Globalization.NumberStyles.HexNumber));

                                        //wyświetlanie informacji o urządzeniu
                                        UpdateTypeSNAndVersion(type, strSerialOut, strFversionOut, firmware, strBoardDescOut);

                                        switch (_threadWorkingMode)
                                        {
                                            case TCPServerWorkingMode.Read:
                                                UpdateStatus(frmProgLX.ResourceConstans.ActionOpenRead);
                                                // The memory model class follows the detected type.
                                                // Unlisted types fall back to LxDevice.
                                                Memory.Device readDevice = null;

                                                switch (type)
                                                {
                                                    case ENDeviceType.GD30v2:
                                                        readDevice = new Memory.GD30v2Device();
                                                        break;

                                                    case ENDeviceType.RPX:
                                                    case ENDeviceType.FPX:
                                                    case ENDeviceType.ActiveTrack:
                                                    case ENDeviceType.ActiveGuard:
                                                    case ENDeviceType.ActiveTrack2:
                                                        // AG-family devices get the all-events setting and
                                                        // the RFID-disabled flag read above.
                                                        readDevice = new Memory.AGDevice(_appSettings._AGAllEvents, type, hasRFIDDisabled);
                                                        break;

                                                    default:
                                                        readDevice = new Memory.LxDevice(type);
                                                        break;
                                                }

                                                //ustawianie mapy dekodowania
                                                if (bEncoded)
                                                    readDevice.setEncodeDecodeMap(strSerialOut);

                                                // Extra SMS data is read only when settings enable
                                                // it, the device is an LxDevice and its soft-modules
                                                // word allows it.
                                                bool makeExtSMSRead = _appSettings._isSMSExtOn && readDevice is Memory.LxDevice && Memory.LxDevice.isExtSMSEnabled(iProdSoftModules);
                                                // These CPX types also need their user table read
                                                // after the main map.
                                                bool makeCPXUsersRead = (readDevice.getDeviceType() == ENDeviceType.CPX200N
                                                    || readDevice.getDeviceType() == ENDeviceType.CPX200NB 
                                                    || readDevice.getDeviceType() == ENDeviceType.CPX200NW
                                                    || readDevice.getDeviceType() == ENDeviceType.CPX200NWB
                                                    || readDevice.getDeviceType() == ENDeviceType.CPX220NWB
                                                    );
                                                // When a second read follows, the main read moves
                                                // the bar only up to 90, leaving the last 10 points
                                                // for it.
                                                int progressEndBase = (makeExtSMSRead || makeCPXUsersRead) ? MAXPROG_BAR - 10 : MAXPROG_BAR;

                                                // Reads the whole configuration into readDevice. On
                                                // failure this breaks to the error report and the
                                                // close request.
                                                if (RSSnap.SnapCommand_G(ref _snapAdapter, ref strErrorResult, _strPIN, ref readDevice, ref _bTerminate, _frm, new RSSnap.RSSnap_DelegateSetProgress(ChangeProgress), iProgress, progressEndBase) != 0)
                                                    break;
                                                if (makeExtSMSRead || makeCPXUsersRead)
                                                {
                                                    UpdateStatus(frmProgLX.ResourceConstans.StepReadingExtraData);
                                                    // These three types return the user table directly
                                                    // as a fixed 144-byte reply. The other CPX types and
                                                    // SMS-extension devices read it from flash
                                                    // addresses.
                                                    if (readDevice.getDeviceType() == ENDeviceType.CPX200NB
                                                        || readDevice.getDeviceType() == ENDeviceType.CPX200NWB
                                                        || readDevice.getDeviceType() == ENDeviceType.CPX220NWB
                                                        )
                                                    {
                                                        byte[] cpxUsers = new byte[144];
                                                        if (RSSnap.SnapCommand_GetCpxUsers(ref _snapAdapter, ref strErrorResult, ref _bTerminate, ref cpxUsers) != 0)
                                                            return;
                                                        readDevice.CpxUsersData = new Memory.CPXUsers(cpxUsers, true);
                                                    }
                                                    else
                                                    {
                                                        String strNVStartAddress = null;
                                                        String strNVEndAddress = null;
                                                        String strNVVersion = null;
                                                        int nvVersion = 0;
                                                        int nvStartAddress = 0;
                                                        int nvEndAddress = 0;

                                                        // Version, start and end are each optional: a failed
                                                        // or null reply leaves 0. The end address comes from
                                                        // the event FIFO begin attribute.
                                                        if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_NVTABLE_VERSION, ref _snapAdapter, ref strNVVersion, ref strErrorResult, ref _bTerminate) == 0 && strNVVersion != null)
                                                            nvVersion = int.Parse(strNVVersion);
                                                        if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_USERS_BEGIN, ref _snapAdapter, ref strNVStartAddress, ref strErrorResult, ref _bTerminate) == 0 && strNVStartAddress != null)
                                                            nvStartAddress = int.Parse(strNVStartAddress, System.Globalization.NumberStyles.HexNumber);
                                                        if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_LX_EFIFO_BEGIN, ref _snapAdapter, ref strNVEndAddress, ref strErrorResult, ref _bTerminate) == 0 && strNVEndAddress != null)
                                                            nvEndAddress = int.Parse(strNVEndAddress, System.Globalization.NumberStyles.HexNumber);

                                                        // Working copies of the range. The fallback below
                                                        // can replace them.
                                                        int curNvStartAddr = nvStartAddress;
                                                        int curNvEndAddr = nvEndAddress;

                                                        // With table version 0, the area is sized from its
                                                        // first 12 bytes before the data is read. With a
                                                        // version, the whole start..end range is read at
                                                        // once.
                                                        if (nvVersion == 0)
                                                        {
                                                            // Without start or end attributes, the area is
                                                            // placed from twice the flash-size value up to the
                                                            // event FIFO begin.
                                                            if (nvStartAddress == 0 || nvEndAddress == 0)//not implemented on old firmware
                                                            {

                                                                if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref _snapAdapter, ref strNVStartAddress, ref strErrorResult, ref _bTerminate) != 0)
                                                                    return;
                                                                if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_LX_EFIFO_BEGIN, ref _snapAdapter, ref strNVEndAddress, ref strErrorResult, ref _bTerminate) != 0)
                                                                    return;

                                                                if (strNVStartAddress != null && strNVEndAddress != null && strNVStartAddress.Length > 0 && strNVEndAddress.Length > 0)
                                                                {
                                                                    // Both values are hex. The flash size is doubled to
                                                                    // get the start address.
                                                                    nvStartAddress = 2 * int.Parse(strNVStartAddress, System.Globalization.NumberStyles.HexNumber);
                                                                    nvEndAddress = int.Parse(strNVEndAddress, System.Globalization.NumberStyles.HexNumber);
                                                                    int nvSize = nvEndAddress - nvStartAddress;

                                                                    if (nvSize >= 0x4000) // bug fix for old cpx devices, wrong endtable address
                                                                    {
                                                                        // For a range of 0x4000 bytes or more only half is
                                                                        // read, chosen by where the primary config header
                                                                        // sits. Example: start 0x20000 and end 0x28000 give
                                                                        // size 0x8000. The header at EFLASH.FIRST_BLOCK_ADDR
                                                                        // selects 0x20000-0x24000; otherwise 0x24000-0x28000
                                                                        // is used.
                                                                        int mainConfigAddress = readDevice.GetPrimaryConfigHeaderAddress();
                                                                        if (mainConfigAddress == EFLASH.FIRST_BLOCK_ADDR)
                                                                        {
                                                                            curNvStartAddr = nvStartAddress;
                                                                            curNvEndAddr = ((nvStartAddress) + (nvSize / 2));
                                                                        }
                                                                        else
                                                                        {
                                                                            curNvStartAddr = ((nvStartAddress) + (nvSize / 2));
                                                                            curNvEndAddr = nvEndAddress;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        curNvStartAddr = nvStartAddress;
                                                                        curNvEndAddr = nvEndAddress;
                                                                    }
                                                                }
                                                                else
                                                                    UpdateStatus(frmProgLX.ResourceConstans.StepReadWriteErrorRange + curNvStartAddr + " - " + curNvEndAddr);
                                                            }

                                                            // Reads only a positive, non-empty range of at most
                                                            // 0x1000000 bytes.
                                                            if (curNvStartAddr > 0 && curNvEndAddr > 0 && curNvStartAddr < curNvEndAddr && (curNvEndAddr - curNvStartAddr) <= 0x1000000)
                                                            {
                                                                UpdateStatus(frmProgLX.ResourceConstans.StepReadingFrom + curNvStartAddr + " - " + curNvEndAddr);
                                                                // Only the first 12 bytes are fetched here.
                                                                // parseExtraDataLengthSMSExt gets the stored data
                                                                // length from them.
                                                                byte[] readMemBuffer = new byte[12];
                                                                // Progress start and end are both progressEndBase,
                                                                // so this short read leaves the bar where it is.
                                                                if (RSSnap.SnapCommand_G_READMEM(ref _snapAdapter, ref strErrorResult, _strPIN, ref readMemBuffer, curNvStartAddr, false, 0, ref _bTerminate, _frm, new RSSnap.RSSnap_DelegateSetProgress(ChangeProgress), progressEndBase, progressEndBase) != 0)
                                                                    return;
                                                                // Returns the length of data stored in the area.
                                                                // Zero, or a length not below the range size, means
                                                                // nothing more is read.
                                                                int extraDataSize = (int)readDevice.parseExtraDataLengthSMSExt(readMemBuffer, ProdID, curNvStartAddr, bEncoded);

                                                                UpdateStatus("Size of SMSExtra memory: " + extraDataSize);

                                                                // Example: for the range 0x20000-0x22000 and a
                                                                // length of 0x300, the read covers 0x20000-0x20300.
                                                                if (extraDataSize > 0 && extraDataSize < (curNvEndAddr - curNvStartAddr))
                                                                {
                                                                    curNvEndAddr = (curNvStartAddr + extraDataSize);
                                                                    byte[] extraData = new byte[curNvEndAddr - curNvStartAddr];

                                                                    if (RSSnap.SnapCommand_G_READMEM(ref _snapAdapter, ref strErrorResult, _strPIN, ref extraData, curNvStartAddr, false, 0, ref _bTerminate, _frm, new RSSnap.RSSnap_DelegateSetProgress(ChangeProgress), progressEndBase, MAXPROG_BAR) != 0)
                                                                        return;

                                                                    if (makeExtSMSRead)
                                                                        readDevice.parseExtraData(extraData, ProdID, curNvStartAddr, bEncoded);
                                                                    else if (makeCPXUsersRead)
                                                                    {
                                                                        // CPX user data is decoded with the serial number
                                                                        // and its own start address before CPXUsers parses
                                                                        // it.
                                                                        extraData = readDevice.decodeData(strSerialOut, extraData, curNvStartAddr);
                                                                        readDevice.CpxUsersData = new Memory.CPXUsers(extraData);
                                                                    }
                                                                }
                                                            }
                                                            else
                                                                UpdateStatus(frmProgLX.ResourceConstans.StepReadWriteErrorEmptyRange + strNVStartAddress + " - " + strNVEndAddress);
                                                        }
                                                        else if (nvStartAddress != 0 && nvEndAddress != 0)
                                                        {
                                                            // Table with a version: both addresses came from the
                                                            // device, and the whole range is read in one call.
                                                            if (curNvStartAddr > 0 && curNvEndAddr > 0 && curNvStartAddr < curNvEndAddr && (curNvEndAddr - curNvStartAddr) <= 0x1000000)
                                                            {
                                                                UpdateStatus(frmProgLX.ResourceConstans.StepReadingFrom + curNvStartAddr + " - " + curNvEndAddr);
                                                                byte[] nvTableData = new byte[curNvEndAddr - curNvStartAddr];
                                                                if (RSSnap.SnapCommand_G_READMEM(ref _snapAdapter, ref strErrorResult, _strPIN, ref nvTableData, curNvStartAddr, false, 0, ref _bTerminate, _frm, new RSSnap.RSSnap_DelegateSetProgress(ChangeProgress), progressEndBase, MAXPROG_BAR) != 0)
                                                                    return;

                                                                if (makeCPXUsersRead)
                                                                {
                                                                    // The table is passed through FilterNVTableV1, then
                                                                    // decoded, before being parsed into users.
                                                                    nvTableData = Memory.CPXUsers.FilterNVTableV1(nvTableData);
                                                                    nvTableData = readDevice.decodeData(strSerialOut, nvTableData, curNvStartAddr);
                                                                    readDevice.CpxUsersData = new Memory.CPXUsers(nvTableData);
                                                                }
                                                            }
                                                        }
                                                        else
                                                            UpdateStatus("Error reading memory info attributes from device.");
                                                    }
                                                }

                                                // The map is decoded only after every read is done,
                                                // just before the device goes to the form.
                                                if (bEncoded)
                                                    readDevice.decodeMap(strSerialOut);

                                                // Invoke blocks until the form has taken the new
                                                // device.
                                                if (ReplaceMemory != null)
                                                    _frm.Invoke(ReplaceMemory, new Object[] { readDevice });
                                                UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_READ_FINISH, Functions.StatusType.SUCCESS);

                                                if (MakeArchivizationStep != null)
                                                    _frm.Invoke(MakeArchivizationStep, new Object[] { readDevice, _gprs.SerialNumber, true, "OSMCSD" });
                                                break;
                                            case TCPServerWorkingMode.Write:
                                                // Writing requires the loaded image to be for
                                                // exactly the detected device type.
                                                if (_lxDevice.getDeviceType() != type)
                                                {
                                                    UpdateStatus(frmProgLX.ResourceConstans.DeviceNotCompatible.Replace("{0}", type.ToString()).Replace("{1}", _lxDevice.getDeviceType().ToString()), Functions.StatusType.FAIL);
                                                    break;
                                                }
                                                else if (Memory.Device.DeviceMustUseEncryptedProtocol(ProdID) && !_configUsesEncryptedTransmissionProtocol)
                                                {
                                                    UpdateStatus(frmProgLX.ResourceConstans.DeviceMustUseEncryptedProtocol, Functions.StatusType.FAIL);
                                                    break;
                                                }

                                                // ustawianie urządzenia do zapisu
                                                Memory.Device writeDevice = null;
                                                // The copy handed to the archiving step is made from
                                                // _lxDevice before its encode map is set below.
                                                switch (_lxDevice.getDeviceType())
                                                {
                                                    case ENDeviceType.RPX:
                                                    case ENDeviceType.FPX:
                                                    case ENDeviceType.ActiveTrack:
                                                    case ENDeviceType.ActiveGuard:
                                                    case ENDeviceType.ActiveTrack2:
                                                        writeDevice = new Memory.AGDevice(_lxDevice);
                                                        break;
                                                    case ENDeviceType.GD30v2:
                                                        writeDevice = new Memory.GD30v2Device(_lxDevice);
                                                        break;
                                                    default:
                                                        writeDevice = new Memory.LxDevice(_lxDevice);
                                                        break;
                                                }

                                                //ustawianie mapy dekodowania
                                                if (bEncoded)
                                                    _lxDevice.setEncodeDecodeMap(strSerialOut);

                                                UpdateStatus(frmProgLX.ResourceConstans.StepSendingDataToDevice);

                                                // The image sent to the device is written from
                                                // address 0 in one RSSnap call.
                                                byte[] map = _lxDevice.GetMap(true);
                                                // An extra SMS block is written only when settings,
                                                // device class and soft modules allow it and the
                                                // image actually holds extra data.
                                                bool makeExtSMSWrite = _appSettings._isSMSExtOn && _lxDevice is Memory.LxDevice && Memory.LxDevice.isExtSMSEnabled(iProdSoftModules) && _lxDevice.hasExtraData();
                                                progressEndBase = makeExtSMSWrite ? MAXPROG_BAR - 10 : MAXPROG_BAR;

                                                if (RSSnap.SnapCommand_SendMap(ref _snapAdapter, ref strErrorResult, map, 0, ref _bTerminate, _frm, new RSSnap.RSSnap_DelegateSetProgress(ChangeProgress), iProgress, progressEndBase, false) != 0)
                                                    break;

                                                if (makeExtSMSWrite)
                                                {
                                                    // The extra area starts at the image's block size
                                                    // and holds at most 8192 bytes. Larger generated
                                                    // data aborts the write with a message.
                                                    int extStart = (int)_lxDevice.blockSize;
                                                    int extEnd = extStart + 8192;
                                                    UpdateStatus("Znaleziono obszar pamięci: " + extStart + " - " + extEnd);

                                                    byte[] extraData = _lxDevice.generateExtraData(ProdID, extStart);
                                                    if (extEnd - extStart >= extraData.Length)
                                                    {
                                                        if (RSSnap.SnapCommand_SendMap(ref _snapAdapter, ref strErrorResult, extraData, extStart, ref _bTerminate, _frm, new RSSnap.RSSnap_DelegateSetProgress(ChangeProgress), progressEndBase, MAXPROG_BAR, false) != 0)
                                                            return;
                                                    }
                                                    else
                                                    {
                                                        UpdateStatus("Błąd, dodatkowe dane mają zbyt duży rozmiar: " + extraData.Length);
                                                        return;
                                                    }
                                                }

                                                UpdateStatus(frmProgLX.ResourceConstans.StepModemConfigSwap);
                                                // Activates the newly written configuration. A
                                                // failure breaks to the error report.
                                                if (RSSnap.SnapCommand_SwapConfig(ref _snapAdapter, ref strErrorResult, ref _bTerminate) != 0)
                                                    break;

                                                // The key update goes to the server outside the
                                                // adapter. It takes the number after the adapter's
                                                // last one, and setSQ then moves the adapter past
                                                // it, so neither registers a key already in _states.
                                                iSendCommandIndex = _snapAdapter.getSQ() + 1;
                                                strCMD = GPRSXMLCmd.XmlRequest_SetKeys(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _gprs.NewAccessCode, _gprs.KeyGPRS, _gprs.KeySMS);
                                                // The key update's result is not checked; the reset
                                                // follows either way.
                                                SendCommandAndWaitForAnswer(GPRSStateType.SET_AC_KEYS, iSendCommandIndex++, strCMD);
                                                _snapAdapter.setSQ(iSendCommandIndex);

                                                // From here on, SEND_CSD replies that carry any
                                                // status count as answered, so the reset step does
                                                // not end the session on a send failure.
                                                _allowCSDSendFailed = true;
                                                UpdateStatus(frmProgLX.ResourceConstans.ResetDevice);
                                                RSSnap.SnapCommand_ResetDevice(ref _snapAdapter, ref strErrorResult, ref _bTerminate);
                                                UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_WRITE_FINISH, Functions.StatusType.SUCCESS);

                                                if (MakeArchivizationStep != null)
                                                    _frm.Invoke(MakeArchivizationStep, new Object[] { writeDevice, _gprs.SerialNumber, false, "OSMCSD" });
                                                break;
                                            case TCPServerWorkingMode.Firmware:
                                                // CSD firmware upload requires exact type equality.
                                                // The GPRS path instead accepts signature matches or
                                                // isFirmwareCompatible.
                                                if (_firmwareDevice != type)
                                                {
                                                    strErrorResult = frmProgLX.ResourceConstans.DeviceNotCompatible.Replace("{0}", type.ToString()).Replace("{1}", _firmwareDevice.ToString());
                                                }
                                                else
                                                {
                                                    UpdateStatus(frmProgLX.ResourceConstans.FirmwareMsgLoadingNewSoft);

                                                    // The last argument is true here and false for
                                                    // configuration writes.
                                                    if (RSSnap.SnapCommand_SendMap(ref _snapAdapter, ref strErrorResult, _bytesFirmware, 0, ref _bTerminate, _frm, new RSSnap.RSSnap_DelegateSetProgress(ChangeProgress), iProgress, MAXPROG_BAR, true) == 0)
                                                    {
                                                        UpdateStatus(frmProgLX.ResourceConstans.StepModemFirmwareSwap);
                                                        if (RSSnap.SnapCommand_SwapFirmware(ref _snapAdapter, ref strErrorResult, ref _bTerminate) == 0)
                                                        {
                                                            _allowCSDSendFailed = true;
                                                            UpdateStatus(frmProgLX.ResourceConstans.ResetDevice);
                                                            RSSnap.SnapCommand_ResetDevice(ref _snapAdapter, ref strErrorResult, ref _bTerminate);
                                                            UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_FIRMWARE_FINISH, Functions.StatusType.SUCCESS);
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Any RSSnap error text collected above is shown here, once.
                    if (strErrorResult != null && strErrorResult.Length > 0)
                    {
                        UpdateStatus(strErrorResult, Functions.StatusType.FAIL);
                    }

                    // The close request takes the adapter's next number, since the RSSnap commands
                    // advanced it.
                    iSendCommandIndex = _snapAdapter.getSQ() + 1;
                    UpdateStatus(frmProgLX.ResourceConstans.StepCloseConnection);
                    strCMD = GPRSXMLCmd.XmlRequest_TerminateCSD(iSendCommandIndex, iSendCommandIndex, _gprs.AnalyzerName, _DeviceSRC);
                    SendCommandAndWaitForAnswer(GPRSStateType.CLOSE_CSD, iSendCommandIndex++, strCMD);
                }
                else
                {
                    // Without CSD the device must be reachable over a TCP or UDP connector. An
                    // empty _DeviceSRC, for example after declining CSD, ends the session without
                    // a message.
                    if (_DeviceSRC == null || _DeviceSRC.Length == 0)
                        return;

                    UpdateStatus(frmProgLX.ResourceConstans.StepGetDeviceInfo);
                    // Clears earlier results, so a reply that never arrived shows up as text that
                    // does not start with "ATTRIBUTE".
                    _strRetProdSoftModules = _strEncoding = _strFversion = _strHversion = _strHname = _strSerial = _strProdIdResult = _strFlashSize = _strProdVerResult = _strCPXDetectors = _strCPXKeyfobs = "";
                    _strCPXNVtableEnd = _strRetDevSignature = _strCPXNVtableStart = _strCPXNVtableVer = "";

                    // The attribute requests are pipelined. Most are sent without waiting, each
                    // carrying a progress value that OnElementEnd applies on arrival. Only
                    // GET_HNAME, GET_DEV_SIGNATURE and GET_MAP_ENCODING are awaited, and the check
                    // after them fails on any reply still missing.
                    int inxx = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_PROD_ID;
                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, inxx.ToString());
                    // The progress passed on is the current value plus 3, and the same 3 is added
                    // to iProgress afterward.
                    if (SendCommandDontWaitForAnswer(GPRSStateType.GET_PROD_ID, iSendCommandIndex++, iProgress + 3, strCMD))
                        return;
                    iProgress += 3;

                    inxx = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_PROD_VER;
                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, inxx.ToString());
                    if (SendCommandDontWaitForAnswer(GPRSStateType.GET_PROD_VER, iSendCommandIndex++, iProgress + 3, strCMD))
                        return;
                    iProgress += 3;

                    inxx = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_SNAP_SOFT_MODULES;
                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, inxx.ToString());
                    if (SendCommandDontWaitForAnswer(GPRSStateType.GET_SOFT_MODULES, iSendCommandIndex++, iProgress + 3, strCMD))
                        return;
                    iProgress += 3;

                    inxx = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_FVERSION;
                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, inxx.ToString());
                    if (SendCommandDontWaitForAnswer(GPRSStateType.GET_FVERSION, iSendCommandIndex++, iProgress + 3, strCMD))
                        return;
                    iProgress += 3;

                    inxx = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_BOARD_VER;
                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, inxx.ToString());
                    if (SendCommandDontWaitForAnswer(GPRSStateType.GET_HVERSION, iSendCommandIndex++, iProgress + 3, strCMD))
                        return;
                    iProgress += 3;

                    inxx = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_BOARD_DESC;
                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, inxx.ToString());
                    // Waits for the board description while the five requests before it may still
                    // be in flight.
                    if (SendCommandAndWaitForAnswer(GPRSStateType.GET_HNAME, iSendCommandIndex++, strCMD))
                        return;
                    iProgress += 3;

                    inxx = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_SERIAL;
                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, inxx.ToString());
                    if (SendCommandDontWaitForAnswer(GPRSStateType.GET_SERIAL, iSendCommandIndex++, iProgress + 3, strCMD))
                        return;
                    iProgress += 3;
                    
                    inxx = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_FLASH_SIZE;
                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, inxx.ToString());
                    if (SendCommandDontWaitForAnswer(GPRSStateType.GET_FLASH_SIZE, iSendCommandIndex++, iProgress + 3, strCMD))
                        return;
                    iProgress += 3;

                    inxx = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_DEV_SIGNATURE;
                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, inxx.ToString());
                    // The signature is optional: a 10 s wait, no termination on timeout, result
                    // ignored. A "not send" status for it is accepted as well.
                    SendCommandAndWaitForAnswer(GPRSStateType.GET_DEV_SIGNATURE, iSendCommandIndex++, strCMD, 10000, false, 0, 0);
                    iProgress += 3;

                    inxx = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_EXT_CONFIG_ENCODED;
                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, inxx.ToString());
                    // The last awaited request. After it, every earlier attribute reply should
                    // already be stored.
                    if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MAP_ENCODING, iSendCommandIndex++, strCMD))
                        return;
                    iProgress += 3;

                    UpdateProgressBar(iProgress);
                    // All nine identity values must have arrived as ATTRIBUTE replies. The
                    // signature is not part of this check.
                    if (!_strProdIdResult.StartsWith("ATTRIBUTE") || !_strProdVerResult.StartsWith("ATTRIBUTE") || !_strHversion.StartsWith("ATTRIBUTE") || !_strHname.StartsWith("ATTRIBUTE") || !_strFversion.StartsWith("ATTRIBUTE") || !_strSerial.StartsWith("ATTRIBUTE") || !_strEncoding.StartsWith("ATTRIBUTE") || !_strRetProdSoftModules.StartsWith("ATTRIBUTE") || !_strFlashSize.StartsWith("ATTRIBUTE"))
                    {
                        UpdateStatus(frmProgLX.ResourceConstans.DevicePropReadFail, Functions.StatusType.FAIL);
                        return;
                    }

                    //pobranie danych oraz informacji o urządzeniu
                    ENDeviceType type = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(_strProdIdResult.Substring(_strProdIdResult.IndexOf("0x") + 2), _strProdVerResult.Substring(_strProdVerResult.IndexOf("0x") + 2), _strRetProdSoftModules.Substring(_strRetProdSoftModules.IndexOf("0x") + 2), _strFlashSize.Substring(_strFlashSize.IndexOf("0x") + 2));
                    if (type == ENDeviceType.NONE)
                    {
                        UpdateStatus(frmProgLX.ResourceConstans.DeviceUnknown, Functions.StatusType.FAIL);
                        return;
                    }
                    // The soft-modules value sits after the "0x" in the reply text. A "not send"
                    // reply was replaced by a zero value in OnElementEnd.
                    int iProdSoftModules = GPRSXMLCmd.ConvertHexToInt(_strRetProdSoftModules.Substring(_strRetProdSoftModules.IndexOf("0x") + 2));
                    bool hasRFIDDisabled = (iProdSoftModules & 1024) != 0; //inny numer dla GPRS
                    _lxConfiguration.hasRFIDDisabled = hasRFIDDisabled;
                    uint fversion = (uint)GPRSXMLCmd.ConvertHexToInt(_strFversion.Substring(_strFversion.IndexOf("0x") + 2));
                    // Versions are 24-bit a.b.c numbers: fversion 0x010203 gives "1.2.3".
                    String firmware = ((fversion & 0xFF0000) >> (2 * 8)) + "." + ((fversion & 0xFF00) >> (8)) + "." + (fversion & 0xFF);
                    uint hversion = (uint)GPRSXMLCmd.ConvertHexToInt(_strHversion.Substring(_strHversion.IndexOf("0x") + 2));

                    String hardware_version = ((hversion & 0xFF0000) >> (2 * 8)) + "." + ((hversion & 0xFF00) >> (8)) + "." + (hversion & 0xFF);
                    // The serial arrives in hex and is shown in decimal. prodId parses that
                    // decimal text back to a number.
                    String strSN = GPRSXMLCmd.ConvertHexToUInt(_strSerial.Substring(_strSerial.IndexOf("0x") + 2)).ToString();
                    // The board name is the text after the "(12):" marker.
                    String strHname = _strHname.Substring(_strHname.IndexOf("(12):") + 5);
                    uint prodId = uint.Parse(strSN);
                    //wyświetlanie informacji o urządzeniu
                    UpdateTypeSNAndVersion(type, strSN, firmware, hardware_version, strHname);


                    // Nonzero means the device stores its map encoded.
                    bool encoded = GPRSXMLCmd.ConvertHexToInt(_strEncoding.Substring(_strEncoding.IndexOf("0x") + 2)) != 0;

                    UpdateStatus(frmProgLX.ResourceConstans.TCP_SERVER_DEV_PARAMS_READ);
                    switch (_threadWorkingMode)
                    {
                        case TCPServerWorkingMode.Read:
                            // The class depends on the server's device-type text as well as the
                            // detected type. "lx" entries become LxDevice or GD30v2Device; other
                            // entries become AGDevice unless GD30v2 or one of the CPX types.
                            if ("lx".Equals(_gprs.DeviceType))
                            {
                                if (type == ENDeviceType.GD30v2)
                                    _lxDevice = new Memory.GD30v2Device();
                                else
                                    _lxDevice = new Memory.LxDevice(type);
                            }
                            else
                            {
                                if (type == ENDeviceType.GD30v2)
                                    _lxDevice = new Memory.GD30v2Device();
                                else if (type == ENDeviceType.CPX200N || type == ENDeviceType.CPX200NB || type == ENDeviceType.CPX200NW ||
                                       type == ENDeviceType.CPX200NWB || type == ENDeviceType.CPX220NWB
                                      )
                                    _lxDevice = new Memory.LxDevice(type);
                                else
                                    _lxDevice = new Memory.AGDevice(_appSettings._AGAllEvents, type, hasRFIDDisabled);
                            }

                            //ustawianie mapy dekodowania
                            encoded = false;
                            // encoded is cleared just above, so in GPRS read no encode map is set
                            // and the map is not decoded at the end.
                            if (encoded)
                                _lxDevice.setEncodeDecodeMap(strSN);

                            bool makeExtSMSRead = _appSettings._isSMSExtOn && _lxDevice is Memory.LxDevice && Memory.LxDevice.isExtSMSEnabled(iProdSoftModules);
                            bool makeCPXUsersRead = _lxDevice.getDeviceType() == ENDeviceType.CPX200N
                                                  || _lxDevice.getDeviceType() == ENDeviceType.CPX200NB 
                                                  || _lxDevice.getDeviceType() == ENDeviceType.CPX200NW
                                                  || _lxDevice.getDeviceType() == ENDeviceType.CPX200NWB
                                                  || _lxDevice.getDeviceType() == ENDeviceType.CPX220NWB;
                            int progressEndBase = (makeExtSMSRead || makeCPXUsersRead) ? MAXPROG_BAR - 10 : MAXPROG_BAR;
                            String strMemoryDtaOut = "";

                            UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_START_READING);
                            // Zero tells OnElementEnd to read the image end address from the
                            // header in the first frame.
                            _MaxFrameAddress = 0;
                            // Frame 0 covers address 0 up to READ_DATA_BUFFER and is awaited,
                            // because its header gives the total size.
                            strCMD = GPRSXMLCmd.XmlRequest_GetData(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, 0, CGPRSState.READ_DATA_BUFFER, 8, out strMemoryDtaOut, _DeviceSRC);
                            if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iSendCommandIndex++, strCMD))
                                return;
                            iProgress += 3;
                            UpdateProgressBar(iProgress);
                            UpdateStatus(" - " + frmProgLX.ResourceConstans.TCPSERVER_TAKE_1_DATA_PACKET);

                            // The frame count is _MaxFrameAddress divided by READ_DATA_BUFFER,
                            // rounded up. Frame 0 has already arrived, so the loop starts at frame
                            // 1.
                            int iMaxFrame = (_MaxFrameAddress / CGPRSState.READ_DATA_BUFFER) + (((_MaxFrameAddress % CGPRSState.READ_DATA_BUFFER) == 0) ? 0 : 1);
                            int startReadAddress = 0, endReadAddress = CGPRSState.READ_DATA_BUFFER;
                            // Progress step per frame. Integer division can leave the bar a little
                            // short of progressEndBase.
                            int nextProgress = (progressEndBase - iProgress) / iMaxFrame;
                            int i = 0;
                            // With 40 frames the batches are 1-16, 17-32 and 33-39. Only frames
                            // 16, 32 and 39 are awaited. The others carry progress and text that
                            // OnElementEnd shows when they arrive.
                            for (int j = 1; j < iMaxFrame; j += READ_MULTI_PACKETS)
                            {
                                for (i = 0; i < READ_MULTI_PACKETS; i++)
                                {
                                    startReadAddress = (j + i) * CGPRSState.READ_DATA_BUFFER;
                                    // The final frame ends at _MaxFrameAddress instead of a full
                                    // buffer.
                                    if (_MaxFrameAddress - startReadAddress == 0 || j + i == iMaxFrame - 1)
                                    {
                                        endReadAddress = _MaxFrameAddress;
                                    }
                                    else
                                    {
                                        endReadAddress = startReadAddress + CGPRSState.READ_DATA_BUFFER;
                                    }

                                    strCMD = GPRSXMLCmd.XmlRequest_GetData(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, startReadAddress, endReadAddress, 8, out strMemoryDtaOut, _DeviceSRC);
                                    iProgress += nextProgress;
                                    int x = j + i + 1;
                                    String text2 = " - " + frmProgLX.ResourceConstans.TCPSERVER_TAKE_N_DATA_PACKET.Replace("{0}", x.ToString()).Replace("{1}", iMaxFrame.ToString());
                                    // The last frame of a batch or of the whole read is awaited.
                                    // The break then moves to the next batch.
                                    if (i == READ_MULTI_PACKETS - 1 || j + i == iMaxFrame - 1)
                                    {
                                        //odbiór paczki danych
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iSendCommandIndex++, strCMD))
                                            return;
                                        UpdateProgressBar(iProgress);
                                        UpdateStatus(text2);
                                        break;
                                    }
                                    else // odbiór paczki danych
                                        SendCommandDontWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iSendCommandIndex++, iProgress, text2, strCMD);
                                }
                            }

                            // Looks back over the iMaxFrame most recent states and names frames
                            // whose reply never arrived. The read still goes on.
                            for (i = 0; i < iMaxFrame; i++)
                            {
                                if (!_states[iSendCommandIndex - 1 - i].anserwerReceived)
                                    UpdateStatus("No answer for frame: " + (iMaxFrame - i));
                            }

                            // odebranie danych extra (np. z urządzenia GD30)
                            if (makeExtSMSRead)
                            {
                                UpdateStatus(frmProgLX.ResourceConstans.StepReadingExtraData);
                                // The extra area begins at the device's block size and is at most
                                // 8192 bytes long.
                                int extStart = (int)_lxDevice.blockSize;
                                int extEnd = extStart + 8192;

                                // From now on, OnElementEnd copies replies at or above extStart
                                // into this buffer instead of the device map.
                                _isSMSExtraDataGPRSRead = true;
                                _SMSExtraDataGPRSReadStartAddress = extStart;
                                _SMSExtraDataGPRSRead = new byte[extEnd - extStart];
                                // The first buffer of the area is fetched and awaited alone,
                                // because its start holds the data length.
                                strCMD = GPRSXMLCmd.XmlRequest_GetData(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, extStart, (extStart + CGPRSState.READ_DATA_BUFFER), 8, out strMemoryDtaOut, _DeviceSRC);
                                if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iSendCommandIndex++, strCMD))
                                    return;

                                // The length comes from the first frame just copied into the
                                // shared buffer.
                                int extraDataSize = (int)_lxDevice.parseExtraDataLengthSMSExt(_SMSExtraDataGPRSRead, prodId, _SMSExtraDataGPRSReadStartAddress, encoded);
                                UpdateStatus("Size of SMSExtra memory: " + extraDataSize);

                                if (extraDataSize > 0 && extraDataSize < (extEnd - extStart))
                                {
                                    // Narrows the transfer to the stored length. Frame 0 is
                                    // already in, so the loop below starts at frame 1 exactly as
                                    // the main read does.
                                    _MaxFrameAddress = _SMSExtraDataGPRSReadStartAddress + extraDataSize;
                                    iMaxFrame = (extraDataSize / CGPRSState.READ_DATA_BUFFER) + (((extraDataSize % CGPRSState.READ_DATA_BUFFER) == 0) ? 0 : 1);
                                    // Spreads the rest of the bar up to 100 over the extra frames.
                                    nextProgress = (100 - iProgress) / iMaxFrame;
                                    i = 0;

                                    for (int j = 1; j < iMaxFrame; j += READ_MULTI_PACKETS)
                                    {
                                        for (i = 0; i < READ_MULTI_PACKETS; i++)
                                        {
                                            startReadAddress = _SMSExtraDataGPRSReadStartAddress + (j + i) * CGPRSState.READ_DATA_BUFFER;
                                            if (_MaxFrameAddress - startReadAddress == 0 || j + i == iMaxFrame - 1)
                                            {
                                                endReadAddress = _MaxFrameAddress;
                                            }
                                            else
                                            {
                                                endReadAddress = startReadAddress + CGPRSState.READ_DATA_BUFFER;
                                            }

                                            strCMD = GPRSXMLCmd.XmlRequest_GetData(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, startReadAddress, endReadAddress, 8, out strMemoryDtaOut, _DeviceSRC);
                                            iProgress += nextProgress;
                                            int x = j + i + 1;
                                            String text2 = " * " + frmProgLX.ResourceConstans.TCPSERVER_TAKE_N_DATA_PACKET.Replace("{0}", x.ToString()).Replace("{1}", iMaxFrame.ToString());


                                            // odbiór paczki danych
                                            if (i == READ_MULTI_PACKETS - 1 || j + i == iMaxFrame - 1)
                                            {
                                                //odbiór paczki danych
                                                if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iSendCommandIndex++, strCMD))
                                                    return;
                                                UpdateProgressBar(iProgress);
                                                UpdateStatus(text2);
                                                break;
                                            }
                                            else
                                                SendCommandDontWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iSendCommandIndex++, iProgress, text2, strCMD);
                                        }
                                    }

                                    for (i = 0; i < iMaxFrame; i++)
                                    {
                                        if (!_states[iSendCommandIndex - 1 - i].anserwerReceived)
                                            UpdateStatus("No answer for frame: " + (iMaxFrame - i));
                                    }

                                    // Only the reported length is handed to parseExtraData, with
                                    // encoding off as in the rest of this branch.
                                    byte[] extraData2 = new byte[extraDataSize];
                                    System.Array.Copy(_SMSExtraDataGPRSRead, extraData2, extraDataSize);
                                    if (makeExtSMSRead)
                                        _lxDevice.parseExtraData(extraData2, prodId, extStart, false);
                                }
                            }


                            String cpxDetectorsResult = "", cpxKeyfobsResult = "";
                            try
                            {
                                // Any exception in the CPX block is shown as a status line, and
                                // the read still completes and hands over the device.
                                if (makeCPXUsersRead)
                                {
                                    UpdateStatus(frmProgLX.ResourceConstans.READING_CPX_USERS_DATA);
                                    int curNvStartAddr = 0, curNvEndAddr = 0, curNvVersion = 0, curNvSize = 0;

                                    // The event FIFO begin is requested under the
                                    // GET_SYS_EVENTS_BEGIN state, so its reply lands in
                                    // _strRetSysEventsBegin, which the fallback below reads.
                                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, ((int)STypeOfSnapCommand.SNAP_COMMAND_GET_LX_EFIFO_BEGIN).ToString());
                                    if (SendCommandAndWaitForAnswer(GPRSStateType.GET_SYS_EVENTS_BEGIN, iSendCommandIndex++, strCMD))
                                        return;
                                    UpdateProgressBar(++iProgress);
                                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, ((int)STypeOfSnapCommand.SNAP_COMMAND_GET_CPX_NVTABLE_VER).ToString());
                                    // The table attributes are optional. Their timeouts and bad
                                    // statuses do not end the session, and the values actually
                                    // used are parsed from the reply text below.
                                    if (SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_NVTABLE_VER, iSendCommandIndex++, strCMD))
                                        curNvVersion = 0;
                                    UpdateProgressBar(++iProgress);
                                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, ((int)STypeOfSnapCommand.SNAP_COMMAND_GET_CPX_NVTABLE_START).ToString());
                                    if (SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_NVTABLE_START, iSendCommandIndex++, strCMD))
                                        curNvStartAddr = 0;
                                    UpdateProgressBar(++iProgress);
                                    strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, ((int)STypeOfSnapCommand.SNAP_COMMAND_GET_CPX_NVTABLE_END).ToString());
                                    if (SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_NVTABLE_END, iSendCommandIndex++, strCMD))
                                        curNvEndAddr = 0;
                                    UpdateProgressBar(++iProgress);

                                    if (!_strCPXNVtableVer.StartsWith("ATTRIBUTE"))
                                        curNvVersion = 0;
                                    else
                                        curNvVersion = GPRSXMLCmd.ConvertHexToInt(_strCPXNVtableVer.Substring(_strCPXNVtableVer.IndexOf("0x") + 2));
                                    if (!_strCPXNVtableStart.StartsWith("ATTRIBUTE"))
                                        curNvStartAddr = 0;
                                    else
                                        curNvStartAddr = GPRSXMLCmd.ConvertHexToInt(_strCPXNVtableStart.Substring(_strCPXNVtableStart.IndexOf("0x") + 2));
                                    if (!_strCPXNVtableEnd.StartsWith("ATTRIBUTE"))
                                        curNvEndAddr = 0;
                                    else
                                        curNvEndAddr = GPRSXMLCmd.ConvertHexToInt(_strCPXNVtableEnd.Substring(_strCPXNVtableEnd.IndexOf("0x") + 2));
                                    UpdateProgressBar(++iProgress);

                                    // Size of the user area. Zero or negative when either address
                                    // is missing.
                                    curNvSize = curNvEndAddr - curNvStartAddr;

                                    if (curNvVersion == 0)
                                    {
                                        //not implemented on old firmware, cpx 200n old fw
                                        if (curNvStartAddr == 0 || curNvEndAddr == 0) //if tables are missing, read history info 
                                        {
                                            // Fallback for old firmware: from twice the flash-size
                                            // value up to the event FIFO begin, both parsed from
                                            // hex.
                                            curNvEndAddr = GPRSXMLCmd.ConvertHexToInt(_strRetSysEventsBegin.Substring(_strRetSysEventsBegin.IndexOf("0x") + 2));
                                            curNvStartAddr = GPRSXMLCmd.ConvertHexToInt(_strFlashSize.Substring(_strFlashSize.IndexOf("0x") + 2));
                                            curNvStartAddr *= 2;

                                            // For these three types the area is fixed at 513 bytes
                                            // from the computed start.
                                            if (_lxDevice.getDeviceType() == ENDeviceType.CPX200NW || _lxDevice.getDeviceType() == ENDeviceType.CPX200NWB || _lxDevice.getDeviceType() == ENDeviceType.CPX220NWB)
                                                curNvEndAddr = curNvStartAddr + 513;

                                            curNvSize = curNvEndAddr - curNvStartAddr;
                                        }
                                    }

                                    // Buffer the answer thread copies replies into. Its start
                                    // address routes them there instead of into the map.
                                    _SMSExtraDataGPRSRead = new byte[curNvSize];
                                    _isSMSExtraDataGPRSRead = true;
                                    _SMSExtraDataGPRSReadStartAddress = curNvStartAddr;

                                    // Reads only a positive, non-empty range of at most 0x1000000
                                    // bytes.
                                    if (curNvStartAddr > 0 && curNvEndAddr > 0 && curNvStartAddr < curNvEndAddr && curNvEndAddr - curNvStartAddr <= 0x1000000)
                                    {
                                        _MaxFrameAddress = curNvStartAddr + curNvSize;
                                        int inclNoFullFrame = (curNvSize) % CGPRSState.READ_DATA_BUFFER == 0 ? 0 : 1; //increment number of frames when "no full frame left"

                                        iMaxFrame = (curNvSize) / CGPRSState.READ_DATA_BUFFER + inclNoFullFrame;
                                        nextProgress = (MAXPROG_BAR - iProgress) / iMaxFrame;

                                        startReadAddress = 0;
                                        endReadAddress = CGPRSState.READ_DATA_BUFFER;

                                        i = 0;
                                        // Each frame here is awaited before the next is sent,
                                        // unlike the batched reads above.
                                        for (int j = 0; j < iMaxFrame; j++)
                                        {
                                            startReadAddress = curNvStartAddr + j * CGPRSState.READ_DATA_BUFFER;
                                            if (_MaxFrameAddress - startReadAddress == 0 || j == iMaxFrame - 1)
                                            {
                                                endReadAddress = _MaxFrameAddress;
                                            }
                                            else
                                            {
                                                endReadAddress = startReadAddress + CGPRSState.READ_DATA_BUFFER;
                                            }

                                            strCMD = GPRSXMLCmd.XmlRequest_GetData(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, startReadAddress, endReadAddress, 16, out strMemoryDtaOut, _DeviceSRC);
                                            iProgress += nextProgress;
                                            int x = j + 1;
                                            String text2 = " * " + frmProgLX.ResourceConstans.TCPSERVER_TAKE_N_DATA_PACKET.Replace("{0}", x.ToString()).Replace("{1}", iMaxFrame.ToString());

                                            UpdateStatus(text2);
                                            if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iSendCommandIndex++, strCMD))
                                                return;
                                        }

                                        // Looks back over recent states and names frames without a
                                        // reply. Missing data stays zero in the buffer.
                                        for (i = 0; i < iMaxFrame; i++)
                                        {
                                            if (!_states[iSendCommandIndex - 2 - i].anserwerReceived)
                                                UpdateStatus("No answer for frame: " + (iMaxFrame - i));
                                        }

                                        byte[] extraData2 = new byte[curNvSize];

                                        // Version 1 tables are filtered before decoding. Other
                                        // versions are decoded as read.
                                        if (curNvVersion == 1)
                                            _SMSExtraDataGPRSRead = Memory.CPXUsers.FilterNVTableV1(_SMSExtraDataGPRSRead);

                                        // Decoded with the serial number and the area's start
                                        // address, then parsed into users.
                                        extraData2 = _lxDevice.decodeData(strSN, _SMSExtraDataGPRSRead, curNvStartAddr);
                                        _lxDevice.CpxUsersData = new Memory.CPXUsers(extraData2);
                                    }
                                    else
                                        UpdateStatus(frmProgLX.ResourceConstans.StepReadWriteErrorRange + curNvStartAddr + " - " + curNvEndAddr);

                                    if (_lxDevice.getDeviceType() == ENDeviceType.CPX200NW || _lxDevice.getDeviceType() == ENDeviceType.CPX200NWB || _lxDevice.getDeviceType() == ENDeviceType.CPX220NWB)
                                    {
                                        // Detector and keyfob lists are requested only for these
                                        // three types, and both are awaited.
                                        cpxDetectorsResult = GPRSXMLCmd.XmlRequest_GetCPXDetectors(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC);
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_DETECTORS, iSendCommandIndex++, cpxDetectorsResult))
                                            return;
                                        cpxKeyfobsResult = GPRSXMLCmd.XmlRequest_GetCPXKeyfobs(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC);
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.GET_CPX_KEYFOBS, iSendCommandIndex++, cpxKeyfobsResult))
                                            return;

                                        _lxDevice.cpxGPRSDetectorsInfo = null;
                                        // Keeps the text after the prefix unless the reply is the
                                        // EEMPTY marker. Otherwise the field stays null.
                                        if (_strCPXDetectors.StartsWith("CPGETDETECTORS") && !_strCPXDetectors.StartsWith("CPGETDETECTORS:EEMPTY"))
                                        {
                                            _lxDevice.cpxGPRSDetectorsInfo = _strCPXDetectors.Substring("CPGETDETECTORS:".Length);
                                        }
                                        _lxDevice.cpxGPRSRemotesInfo = null;
                                        if (_strCPXKeyfobs.StartsWith("CPGETKEYFOBS") && !_strCPXKeyfobs.StartsWith("CPGETKEYFOBS:EEMPTY"))
                                        {
                                            _lxDevice.cpxGPRSRemotesInfo = _strCPXKeyfobs.Substring("CPGETKEYFOBS:".Length);
                                        }
                                    }
                                    
                                    UpdateProgressBar(MAXPROG_BAR);
                                }
                            }
                            catch (Exception e) { UpdateStatus(e.Message); }

                            // One more step is added, though the bar is set to 100 after the
                            // hand-over anyway.
                            iProgress += nextProgress;
                            UpdateProgressBar(iProgress);
                            if (encoded)
                                _lxDevice.decodeMap(strSN);

                            // Invoke blocks until the form has taken the device.
                            if (ReplaceMemory != null)
                                _frm.Invoke(ReplaceMemory, new Object[] { _lxDevice });
                            UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_READ_FINISH, Functions.StatusType.SUCCESS);
                            UpdateProgressBar(MAXPROG_BAR);

                            if (MakeArchivizationStep != null)
                                _frm.Invoke(MakeArchivizationStep, new Object[] { _lxDevice, _gprs.SerialNumber, true, "GPRS" });
                            break;
                        case TCPServerWorkingMode.Write:
                            // Writing requires the loaded image to be for exactly the detected
                            // type, and encrypted-only devices require an encrypted configuration.
                            if (_lxDevice.getDeviceType() != type)
                            {
                                UpdateStatus(frmProgLX.ResourceConstans.DeviceNotCompatible.Replace("{0}", type.ToString()).Replace("{1}", _lxDevice.getDeviceType().ToString()), Functions.StatusType.FAIL);
                                return;
                            }
                            else if (Memory.Device.DeviceMustUseEncryptedProtocol(prodId) && !_configUsesEncryptedTransmissionProtocol)
                            {
                                UpdateStatus(frmProgLX.ResourceConstans.DeviceMustUseEncryptedProtocol, Functions.StatusType.FAIL);
                                return;
                            }

                            // ustawianie urządzenia do zapisu
                            Memory.Device writeDevice = null;
                            // The copy handed to archiving is made before the encode map is set on
                            // _lxDevice.
                            switch (_lxDevice.getDeviceType())
                            {
                                case ENDeviceType.RPX:
                                case ENDeviceType.FPX:
                                case ENDeviceType.ActiveTrack:
                                case ENDeviceType.ActiveGuard:
                                case ENDeviceType.ActiveTrack2:
                                    writeDevice = new Memory.AGDevice(_lxDevice);
                                    break;
                                case ENDeviceType.GD30v2:
                                    writeDevice = new Memory.GD30v2Device(_lxDevice);
                                    break;
                                default:
                                    writeDevice = new Memory.LxDevice(_lxDevice);
                                    break;
                            }

                            //ustawianie mapy dekodowania
                            if (encoded)
                                _lxDevice.setEncodeDecodeMap(strSN);

                            _devBufferSize = 0;
                            // The device's receive buffer size sets the frame size for the write.
                            strCMD = GPRSXMLCmd.XmlRequest_GetDeviceRecvBufferSize(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC).ToString();
                            if (SendCommandAndWaitForAnswer(GPRSStateType.GET_DEV_RECV_BUFFER_SIZE, iSendCommandIndex++, strCMD))
                                return;
                            // Example: a reported size of 200 gives frames of 150 bytes. A report
                            // below 64, or none at all (still 0), gives 64.
                            if (_devBufferSize < 64) _devBufferSize = 64; else _devBufferSize = (3 * _devBufferSize) / 4;

                            bool makeExtSMSWrite = _appSettings._isSMSExtOn && _lxDevice is Memory.LxDevice && Memory.LxDevice.isExtSMSEnabled(iProdSoftModules) && _lxDevice.hasExtraData();
                            progressEndBase = makeExtSMSWrite ? MAXPROG_BAR - 10 : MAXPROG_BAR;

                            byte[] map = _lxDevice.GetMap(true);
                            // Writes cover address 0 up to the image's end-pool address, not the
                            // whole map.
                            _MaxFrameAddress = _lxDevice.GetEndPoolAddress();
                            // The frame count is the end address divided by the frame size,
                            // rounded up.
                            iMaxFrame = (_MaxFrameAddress / _devBufferSize) + ((_MaxFrameAddress % _devBufferSize) == 0 ? 0 : 1);
                            nextProgress = (progressEndBase - iProgress) / iMaxFrame;
                            UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_WRITE_START);
                            int startWriteAddress = 0, endWriteAddress = 0;
                            bool bIsLast = false;
                            // Example with end 400 and frame size 150: frames 0-150, 150-300 and
                            // 300-400, the last flagged as final.
                            for (int iFrameIdx = 0; iFrameIdx < iMaxFrame; iFrameIdx++)
                            {
                                startWriteAddress = iFrameIdx * _devBufferSize;
                                if (_MaxFrameAddress - startWriteAddress == 0 || iFrameIdx == iMaxFrame - 1)
                                {
                                    bIsLast = true;
                                    endWriteAddress = _MaxFrameAddress;
                                }
                                else
                                {
                                    // Grows by one frame each pass from 0, so it stays equal to
                                    // the start plus the frame size.
                                    endWriteAddress += _devBufferSize;
                                }

                                String strSrc = "";
                                // When an extra block follows, no main-map frame carries the
                                // final-frame flag; the extra block's last frame carries it
                                // instead.
                                if (makeExtSMSWrite)
                                    bIsLast = false;

                                // Flag value 5 goes with the final frame of the write and 1 with
                                // the others. Each frame is awaited before the next.
                                strCMD = GPRSXMLCmd.XmlRequest_SetData(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, startWriteAddress, endWriteAddress, map, bIsLast ? (byte)5 : (byte)1, out strSrc, _DeviceSRC);

                                //wysyłanie paczki danych
                                if (SendCommandAndWaitForAnswer(GPRSStateType.SET_MEMORY_DTA, iSendCommandIndex++, strCMD))
                                    return;

                                //informacja o postępie
                                iProgress += nextProgress;
                                // Status lines use 1-based frame numbers.
                                UpdateProgressBar(iProgress);
                                UpdateStatus(" - " + frmProgLX.ResourceConstans.TCPSERVER_SEND_N_DATA_PACKET.Replace("{0}", (iFrameIdx + 1).ToString()).Replace("{1}", iMaxFrame.ToString()));
                            }

                            if (makeExtSMSWrite)
                            {
                                // Same placement as the CSD path: from the block size, at most
                                // 8192 bytes.
                                int extStart = (int)_lxDevice.blockSize;
                                int extEnd = extStart + 8192;
                                UpdateStatus("Znaleziono obszar pamięci: " + extStart + " - " + extEnd);

                                byte[] extraData = _lxDevice.generateExtraData(prodId, extStart);
                                if (extEnd - extStart >= extraData.Length)
                                {
                                    byte[] map_t = extraData;
                                    _MaxFrameAddress = map_t.Length;
                                    // Frames are counted over the generated data length, using the
                                    // same frame size as the main write.
                                    iMaxFrame = (_MaxFrameAddress / _devBufferSize) + ((_MaxFrameAddress % _devBufferSize) == 0 ? 0 : 1);

                                    nextProgress = (100 - iProgress) / iMaxFrame;
                                    startWriteAddress = endWriteAddress = 0;
                                    bIsLast = false;
                                    for (int iFrameIdx = 0; iFrameIdx < iMaxFrame; iFrameIdx++)
                                    {
                                        startWriteAddress = iFrameIdx * _devBufferSize;
                                        if (_MaxFrameAddress - startWriteAddress == 0 || iFrameIdx == iMaxFrame - 1)
                                        {
                                            bIsLast = true;
                                            endWriteAddress = _MaxFrameAddress;
                                        }
                                        else
                                        {
                                            endWriteAddress = startWriteAddress + _devBufferSize;
                                        }
     
                                        String strSrc = "";

                                        // Device addresses are shifted by extStart, while the
                                        // start..end slice is taken from the extra buffer itself.
                                        strCMD = GPRSXMLCmd.XmlRequest_SetData(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber,
                                            (startWriteAddress + extStart), (endWriteAddress + extStart), map_t, startWriteAddress, endWriteAddress, bIsLast ? (byte)5 : (byte)1, out strSrc, _DeviceSRC);

                                        //wysyłanie paczki danych
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.SET_MEMORY_DTA, iSendCommandIndex++, strCMD))
                                            return;

                                        //informacja o postępie
                                        iProgress += nextProgress;
                                        UpdateProgressBar(iProgress);
                                        UpdateStatus(" * " + frmProgLX.ResourceConstans.TCPSERVER_SEND_N_DATA_PACKET.Replace("{0}", (iFrameIdx + 1).ToString()).Replace("{1}", iMaxFrame.ToString()));
                                    }
                                }
                                else
                                {
                                    UpdateStatus("Błąd, dodatkowe dane mają zbyt duży rozmiar: " + extraData.Length);
                                    return;
                                }

                            }

                            // Sends the new access code and keys. Its reply is a deviceEntry
                            // message.
                            strCMD = GPRSXMLCmd.XmlRequest_SetKeys(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _gprs.NewAccessCode, _gprs.KeyGPRS, _gprs.KeySMS);
                            if (SendCommandAndWaitForAnswer(GPRSStateType.SET_AC_KEYS, iSendCommandIndex++, strCMD))
                                return;

                            UpdateStatus(frmProgLX.ResourceConstans.RESET_DEVICE);
                            strCMD = GPRSXMLCmd.XmlRequest_ResetDevice(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber);
                            // The reset is sent without waiting for a reply.
                            SendCommandDontWaitForAnswer(GPRSStateType.RESET_DEVICE, iSendCommandIndex++, MAXPROG_BAR, strCMD);
                            UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_WRITE_FINISH, Functions.StatusType.SUCCESS);
                            UpdateProgressBar(MAXPROG_BAR);

                            if (MakeArchivizationStep != null)
                                _frm.Invoke(MakeArchivizationStep, new Object[] { writeDevice, _gprs.SerialNumber, false, "GPRS" });
                            break;
                        case TCPServerWorkingMode.Firmware:
                            // parsowanie attributu 44, porównanie z sygnaturą z pliku firmware
                            String fileDeviceSignature = "";
                            // Files carrying a device signature are matched against the device's
                            // signature attribute. Other files fall back to the type compatibility
                            // table.
                            if (FirmwareCommon.isEfi2FirmwareFile(_bytesFirmware, ref fileDeviceSignature) && fileDeviceSignature.Length > 0)
                            {
                                // The device signature is the text after "(44):", compared
                                // case-insensitively.
                                String strXmlRetDeviceSignature = _strRetDevSignature.Substring(_strRetDevSignature.IndexOf("(44):") + 5);
                                bool fileIsDeviceComp = fileDeviceSignature.Length > 0 && fileDeviceSignature.ToLower().Equals(strXmlRetDeviceSignature.ToLower());
                                if (!fileIsDeviceComp)
                                {
                                    UpdateStatus(frmProgLX.ResourceConstans.DeviceNotCompatibleFirmware.Replace("{0}", strXmlRetDeviceSignature.ToLower()).Replace("{1}", fileDeviceSignature.ToLower()), Functions.StatusType.FAIL);
                                    break;
                                }
                            }
                            else if(!Memory.LxDevice.isFirmwareCompatible(type, _firmwareDevice))
                            {
                                UpdateStatus(frmProgLX.ResourceConstans.DeviceNotCompatibleFirmware.Replace("{0}", type.ToString()).Replace("{1}", _firmwareDevice.ToString()), Functions.StatusType.FAIL);
                                break;
                            }
                            
                            _devBufferSize = 0;
                            strCMD = GPRSXMLCmd.XmlRequest_GetDeviceRecvBufferSize(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC).ToString();
                            if (SendCommandAndWaitForAnswer(GPRSStateType.GET_DEV_RECV_BUFFER_SIZE, iSendCommandIndex++, strCMD))
                                return;
                            // Same frame size rule as the configuration write: at least 64,
                            // otherwise three quarters of the reported size.
                            if (_devBufferSize < 64) _devBufferSize = 64; else _devBufferSize = (3 * _devBufferSize) / 4;

                            // The whole firmware file is sent, from address 0.
                            _MaxFrameAddress = _bytesFirmware.Length;
                            iMaxFrame = (_MaxFrameAddress / _devBufferSize) + ((_MaxFrameAddress % _devBufferSize) == 0 ? 0 : 1);
                            UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_FIRMWARE_START);
                            startWriteAddress = endWriteAddress = 0;
                            bIsLast = false;
                            for (int iFrameIdx = 0; iFrameIdx < iMaxFrame; iFrameIdx++)
                            {
                                startWriteAddress = iFrameIdx * _devBufferSize;
                                if (_MaxFrameAddress - startWriteAddress == 0 || iFrameIdx == iMaxFrame - 1)
                                {
                                    bIsLast = true;
                                    endWriteAddress = _MaxFrameAddress;
                                }
                                else
                                {
                                    endWriteAddress += _devBufferSize;
                                }

                                String strSrc = "";
                                // Flag value 6 marks the final firmware frame and 2 the others.
                                strCMD = GPRSXMLCmd.XmlRequest_SetData(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, startWriteAddress, endWriteAddress, _bytesFirmware, bIsLast ? (byte)6 : (byte)2, out strSrc, _DeviceSRC);

                                //wysyłanie paczki danych
                                _tcpServerDoRepeat = false;
                                // A frame answered with "send no ack" is resent once under a new
                                // sequence number. A second failure, or no reply, ends the
                                // session.
                                if (SendCommandAndWaitForAnswer(GPRSStateType.SET_FIRMWARE, iSendCommandIndex++, strCMD) || _tcpServerDoRepeat)
                                {
                                    //jeżeli wymagane powtórzenie
                                    if (_tcpServerDoRepeat && !_bTerminate)
                                    {
                                        _tcpServerDoRepeat = false;
                                        UpdateStatus(" - REPEAT " + frmProgLX.ResourceConstans.TCPSERVER_FIRMWARE_N_DATA_PACKET.Replace("{0}", (iFrameIdx + 1).ToString()).Replace("{1}", iMaxFrame.ToString()));
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.SET_FIRMWARE, iSendCommandIndex++, strCMD) || _tcpServerDoRepeat)
                                            return;
                                    }
                                    else
                                        return;
                                }

                                //informacja o postępie
                                int frameProgress = iProgress + (iFrameIdx * (MAXPROG_BAR - iProgress)) / iMaxFrame;
                                // Example: with iProgress at 32 and 10 frames, frame index 5 shows
                                // 32 + 5*68/10 = 66.
                                UpdateProgressBar(frameProgress);
                                UpdateStatus(" - " + frmProgLX.ResourceConstans.TCPSERVER_FIRMWARE_N_DATA_PACKET.Replace("{0}", (iFrameIdx + 1).ToString()).Replace("{1}", iMaxFrame.ToString()));
                            }

                            // Held at 99 until the reset request has been sent.
                            iProgress = 99;
                            UpdateProgressBar(iProgress);
                            UpdateStatus(frmProgLX.ResourceConstans.RESET_DEVICE);
                            strCMD = GPRSXMLCmd.XmlRequest_ResetDevice(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber);
                            SendCommandDontWaitForAnswer(GPRSStateType.RESET_DEVICE, iSendCommandIndex++, MAXPROG_BAR, strCMD);
                            UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_FIRMWARE_FINISH, Functions.StatusType.SUCCESS);
                            UpdateProgressBar(MAXPROG_BAR);
                            break;
                        case TCPServerWorkingMode.History:
                            UpdateStatus(frmProgLX.ResourceConstans.TCP_SERVER_DEV_FIFO);

                            // History needs the ring buffer bounds and the current event bounds
                            // inside it.
                            int RES_FIFO_START = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_SYS_FIFO_BEGIN;
                            int RES_FIFO_END = (int)STypeOfSnapCommand.SNAP_COMMAND_GET_SYS_FIFO_END;
                            STypeOfSnapCommand RES_FIFO_VER = STypeOfSnapCommand.SNAP_COMMAND_GET_FIFO_VER;
                            _strFifoVer = _strRetSysFIFOBegin = _strRetSysFIFOEnd = _strRetSysEventsBegin = _strRetSysEventsEnd = "";
                            //Wyślij polecenie czytania RES_FIFO_START
                            strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, RES_FIFO_START.ToString());
                            // The four boundary requests go out without waiting. The FIFO version
                            // request is awaited; its reply is optional, and the boundary replies
                            // are expected by the time it arrives.
                            if (SendCommandDontWaitForAnswer(GPRSStateType.GET_SYS_FIFO_BEGIN, iSendCommandIndex++, iProgress++, strCMD))
                                return;

                            //Wyślij polecenie czytania RES_FIFO_END
                            strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, RES_FIFO_END.ToString());
                            if (SendCommandDontWaitForAnswer(GPRSStateType.GET_SYS_FIFO_END, iSendCommandIndex++, iProgress++, strCMD))
                                return;

                            //Wyślij polecenie czytania RES_EVENTS_START
                            strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, ((int)STypeOfSnapCommand.SNAP_COMMAND_GET_SYS_EVENTS_BEGIN).ToString());
                            if (SendCommandDontWaitForAnswer(GPRSStateType.GET_SYS_EVENTS_BEGIN, iSendCommandIndex++, iProgress++, strCMD))
                                return;

                            //Wyślij polecenie czytania RES_EVENTS_END
                            strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, ((int)STypeOfSnapCommand.SNAP_COMMAND_GET_SYS_EVENTS_END).ToString());
                            if (SendCommandDontWaitForAnswer(GPRSStateType.GET_SYS_EVENTS_END, iSendCommandIndex++, iProgress++, strCMD))
                                return;

                            strCMD = GPRSXMLCmd.XmlRequest_GetAttribute(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, _DeviceSRC, ((int)RES_FIFO_VER).ToString());
                            if (SendCommandAndWaitForAnswer(GPRSStateType.GET_FIFO_VER, iSendCommandIndex++, strCMD))
                                return;

                            // All four boundaries are required. The FIFO version may be missing.
                            if (!_strRetSysEventsBegin.StartsWith("ATTRIBUTE") || !_strRetSysEventsEnd.StartsWith("ATTRIBUTE") || !_strRetSysFIFOBegin.StartsWith("ATTRIBUTE") || !_strRetSysFIFOEnd.StartsWith("ATTRIBUTE"))
                            {
                                UpdateStatus(frmProgLX.ResourceConstans.DevicePropReadFail, Functions.StatusType.FAIL);
                                return;
                            }

                            UpdateProgressBar(++iProgress);
                            int startFIFO = GPRSXMLCmd.ConvertHexToInt(_strRetSysFIFOBegin.Substring(_strRetSysFIFOBegin.IndexOf("0x") + 2));
                            int endFIFO = GPRSXMLCmd.ConvertHexToInt(_strRetSysFIFOEnd.Substring(_strRetSysFIFOEnd.IndexOf("0x") + 2));
                            int startEVENTS = GPRSXMLCmd.ConvertHexToInt(_strRetSysEventsBegin.Substring(_strRetSysEventsBegin.IndexOf("0x") + 2));
                            int endEVENTS = GPRSXMLCmd.ConvertHexToInt(_strRetSysEventsEnd.Substring(_strRetSysEventsEnd.IndexOf("0x") + 2));
                            // A missing version counts as 0. The version selects the FIFO page
                            // size.
                            int fifoVer = _strFifoVer.Length == 0 ? 0 : GPRSXMLCmd.ConvertHexToInt(_strFifoVer.Substring(_strFifoVer.IndexOf("0x") + 2));
                            int fifoPageSize = Configurator.Logic.Device.Memory.MemoryMap.getFifoPageSize(fifoVer);
                            // The event start is rounded down to a page boundary. Example: page
                            // 256 and start 1000 give 768.
                            if (startEVENTS % fifoPageSize != 0)
                                startEVENTS = (startEVENTS / fifoPageSize) * fifoPageSize;

                            // Linear when start is below end; otherwise the history wraps at the
                            // FIFO end. Example: FIFO 0x1000-0x9000 and events 0x8000 to 0x2000
                            // give (0x9000-0x8000)+(0x2000-0x1000) = 0x2000 bytes.
                            int devHistorySize = startEVENTS < endEVENTS ? endEVENTS - startEVENTS : (endFIFO - startEVENTS) + (endEVENTS - startFIFO);
                            // Called directly on this thread, not through Invoke.
                            if (HistorySize != null)
                                HistorySize(devHistorySize, fifoVer);

                            _MaxFrameAddress = devHistorySize;
                            // The frame count is the history size divided by READ_DATA_BUFFER,
                            // rounded up.
                            iMaxFrame = (_MaxFrameAddress / CGPRSState.READ_DATA_BUFFER) + (((_MaxFrameAddress % CGPRSState.READ_DATA_BUFFER) == 0) ? 0 : 1);
                            // Progress added per batch of 16 frames, spread over the rest of the
                            // bar.
                            float incFrame = (float)16 * (MAXPROG_BAR - iProgress) / (float)(iMaxFrame);


                            if (HistoryReadVerbose != null && HistoryReadVerbose())
                                UpdateStatus("History size (ver " + fifoVer + "): " + devHistorySize + " bytes (" + startFIFO + "-" + endFIFO + ") -> (" + startEVENTS + "-" + endEVENTS + "), frames: " + iMaxFrame);


                            float fProgBar = (float)iProgress;
                            // Without a handler, frames are read from the oldest onward.
                            bool txFromBeg = HistoryReadFromBegining != null ? HistoryReadFromBegining() : true;

                            i = 0;
                            // Batches of HIST_MULTI_PACKETS frames. The last frame of each batch,
                            // or of the read, is awaited, and the rest are waited for in the do
                            // loop below.
                            for (int j = 0; j < iMaxFrame + ((iMaxFrame % HIST_MULTI_PACKETS) == 0 ? 0 : 1); j += HIST_MULTI_PACKETS)
                            {
                                for (i = 0; i < HIST_MULTI_PACKETS; i++)
                                {
                                    // Frame index in read order. Reading backward, with 40 frames,
                                    // j+i = 0 maps to frame 39.
                                    int x = txFromBeg ? j + i : iMaxFrame - (j + i) - 1;

                                    int readFrameStart, readFrameEnd, readFrameRelStart, readFrameRelEnd;
                                    // Converts the frame index into device addresses and offsets
                                    // relative to the event start, taking the ring buffer wrap
                                    // into account.
                                    getHistoryBeginAndEnd(startFIFO, endFIFO, startEVENTS, endEVENTS, x, out readFrameStart, out readFrameEnd, out readFrameRelStart, out readFrameRelEnd);

                                    if (HistoryReadVerbose != null && HistoryReadVerbose())
                                        UpdateStatus("History read: " + readFrameStart + "-" + readFrameEnd + " -> (" + readFrameRelStart + "-" + readFrameRelEnd + ")");

                                    // The relative bounds are stored on the state, and
                                    // OnElementEnd passes them to HistoryPacketReceived with the
                                    // data.
                                    strCMD = GPRSXMLCmd.XmlRequest_GetHistData(iSendCommandIndex, iSendCommandIndex, this._gprs.AnalyzerName, this._gprs.DeviceType, this._gprs.SerialNumber, readFrameStart, readFrameEnd, 16, out strMemoryDtaOut, _DeviceSRC);

                                    // odbiór paczki danych
                                    if (i == HIST_MULTI_PACKETS - 1 || j + i == iMaxFrame - 1)
                                    {
                                        //odbiór paczki danych
                                        if (SendCommandAndWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iSendCommandIndex++, strCMD, readFrameRelStart, readFrameRelEnd))
                                            return;
                                        break;
                                    }
                                    else
                                        SendCommandDontWaitForAnswer(GPRSStateType.GET_MEMORY_DTA, iSendCommandIndex++, -1, null, strCMD, readFrameRelStart, readFrameRelEnd);
                                }

                                // Rechecks the earlier frames of the batch until all have
                                // answered. Each pass waits up to 5 s on the last missing one
                                // found, and a timeout ends the session.
                                int wasNoAnswerFrameIdx = -1;
                                do
                                {
                                    wasNoAnswerFrameIdx = -1;
                                    for (int ii = 0; ii < i; ii++)
                                    {
                                        // The awaited frame is iSendCommandIndex-1, so this walks
                                        // the i frames sent before it in the batch.
                                        int idx = iSendCommandIndex - 1 - i + ii;
                                        lock (_states)
                                        {
                                            if (!_states[idx].anserwerReceived)
                                            {
                                                if (HistoryReadVerbose != null && HistoryReadVerbose())
                                                    UpdateStatus("Still waiting for: " + idx);

                                                wasNoAnswerFrameIdx = idx;
                                            }
                                        }
                                    }

                                    if (wasNoAnswerFrameIdx >= 0 && WaitForAnswer(wasNoAnswerFrameIdx, 5000))
                                        return;
                                } while (wasNoAnswerFrameIdx >= 0);

                                // Progress is kept as a float, so fractional steps per batch add
                                // up.
                                fProgBar += incFrame;
                                UpdateProgressBar((int)fProgBar);
                                int y = j + i + 1;
                                UpdateStatus(" - " + frmProgLX.ResourceConstans.TCPSERVER_TAKE_N_DATA_PACKET.Replace("{0}", y.ToString()).Replace("{1}", iMaxFrame.ToString()));
                            }

                            iProgress = (int)fProgBar;
                            UpdateProgressBar(MAXPROG_BAR);
                            break;
                    }
                }

                // Normal end: the server is told to close. The finished flag set next keeps both
                // threads from reporting the resulting disconnect as an error.
                if (_writer != null)
                {
                    _writer.Write(GPRSXMLCmd.XmlRequest_EndConnection());
                    _writer.Flush();
                }
                _bIsFinishedRequestThread = true;

                //komunikat o rozłączeniu
                UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_CLOSE_CONNECTION);

            }
            catch (Exception ex)
            {
                // Exceptions after a cancel or after the normal end are not reported.
                if (!_bTerminate && !_bIsFinishedRequestThread)
                {
                    SetTerminate();
                    ex.Source = "TCP Server";
                    UpdateStatus(ex.Message, Functions.StatusType.FAIL);
                }
            }
            finally
            {
                // Runs on every exit. The first argument is true unless the end-connection request
                // was written.
                if (ChangeApplicationMode != null && !_frm.IsDisposed)
                {
                    try
                    {
                        // Exceptions from Invoke are swallowed, so the cleanup below still runs.
                        _frm.Invoke(ChangeApplicationMode, new Object[] { !_bIsFinishedRequestThread, _threadWorkingMode == TCPServerWorkingMode.Firmware });
                    }
                    catch (Exception) { }
                }

                ClientToNull();
                StreamToNull();
                WriterToNull();
                ParserToNull();
                // Aborts the answer thread, so its parser stops reading the closed stream.
                ThreadAnswerToNull();
            }
        }

        /// <summary>
        /// Maps history frame idx to device addresses in a ring buffer [beginFIFO, endFIFO) whose
        /// events start at beginEVENTS. Example with READ_DATA_BUFFER taken as 0x400, FIFO
        /// 0x1000-0x9000, event start 0x8000 and idx 5: offset 0x9400 wraps to 0x1400, the end is
        /// 0x1800, and the relative range is 0x1400-0x1800.
        /// </summary>
        private void getHistoryBeginAndEnd(int beginFIFO, int endFIFO, int beginEVENTS, int endEVENTS, int idx, out int iOffset, out int iEndAddr, out int relBegin, out int relEnd)
        {
            // Past the FIFO end the offset wraps to the FIFO start plus the overflow.
            iOffset = beginEVENTS + idx * CGPRSState.READ_DATA_BUFFER;
            if (iOffset >= endFIFO)
                iOffset = beginFIFO + (iOffset - endFIFO);

            // A frame ends at the FIFO end. For unwrapped history it also ends at the event end.
            iEndAddr = iOffset + CGPRSState.READ_DATA_BUFFER;
            if (iEndAddr >= endFIFO)
                iEndAddr = endFIFO;
            else if (beginEVENTS < endEVENTS && iEndAddr > endEVENTS)
                iEndAddr = endEVENTS;

            // Relative offsets count bytes from the event start through the wrap, so frames land
            // in order in the caller's buffer.
            relBegin = iOffset >= beginEVENTS ? iOffset - beginEVENTS : iOffset - beginFIFO + endFIFO - beginEVENTS;
            relEnd = iEndAddr >= beginEVENTS ? iEndAddr - beginEVENTS : iEndAddr - beginFIFO + endFIFO - beginEVENTS;
        }

        ///<summary>
        /// wysyła polecenie do serwera, i czeka na odpowiedź
        /// </summary>
        public bool SendCommandAndWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, String strXMLCommand)
        {
            // Uses the default timeout and terminates the session when it expires.
            return SendCommandAndWaitForAnswer(gprsStateType, iFrameIdx, strXMLCommand, SERVER_ANSWER_TIMEOUT, true, 0, 0);
        }

        ///<summary>
        /// wysyła polecenie do serwera, i czeka na odpowiedź
        /// </summary>
        public bool SendCommandAndWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, String strXMLCommand, int HistBegin, int HistEnd)
        {
            return SendCommandAndWaitForAnswer(gprsStateType, iFrameIdx, strXMLCommand, SERVER_ANSWER_TIMEOUT, true, HistBegin, HistEnd);
        }

        ///<summary>
        /// wysyła polecenie do serwera, i czeka na odpowiedź
        /// </summary>
        public bool SendCommandAndWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, String strXMLCommand, int timeout, bool terminateOnTimeout, int HistBegin, int HistEnd)
        {
            // A null writer means the session was torn down. The result is then whether
            // termination was requested.
            if (_writer == null)
                return _bTerminate;

            // The state is registered before the request is written, so even a fast reply finds
            // it. -1 means no progress is set on arrival.
            CGPRSState state = new CGPRSState(iFrameIdx, iFrameIdx, gprsStateType, -1, null);
            state.LastHistBeginAddress = HistBegin;
            state.LastHistEndAddress = HistEnd;
            // Dictionary.Add throws if this sequence number is already in use.
            lock (_states) { _states.Add(iFrameIdx, state); };

            _writer.Write(strXMLCommand);
            _writer.Flush();

            // Milliseconds from UtcNow ticks. The loop compares against this start to measure the
            // wait.
            long dtNow = (DateTime.UtcNow.Ticks) / (TimeSpan.TicksPerMillisecond);
            // Waits until OnElementEnd marks the reply, changes the state's type (auth steps, CSD
            // question, error) or the session stops, polling every 15 ms.
            while (state.State == gprsStateType && !_bTerminate && !state.anserwerReceived)
            {
                long dtNow2 = (DateTime.UtcNow.Ticks) / (TimeSpan.TicksPerMillisecond);
                if (dtNow2 - dtNow > timeout)
                {
                    // The three CPX table attributes time out quietly. The caller still gets true.
                    if (terminateOnTimeout && state.State != GPRSStateType.GET_CPX_NVTABLE_END && state.State != GPRSStateType.GET_CPX_NVTABLE_START && state.State != GPRSStateType.GET_CPX_NVTABLE_VER)
                    {
                        UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_ERR_TIMEOUT_CONN_PROBLEM, Functions.StatusType.FAIL);
                        SetTerminate();
                    }
                    return true;
                }
                Thread.Sleep(15);
            }

            // False for a normal answer. A reply whose handling also called Terminate makes it
            // true.
            return _bTerminate;
        }

        /// <summary>
        /// Registers the state and writes the request without waiting. Callers check
        /// anserwerReceived later or call WaitForAnswer.
        /// </summary>
        public bool SendCommandDontWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, int progressToSetAfterReceive, String strXMLCommand)
        {
            return SendCommandDontWaitForAnswer(gprsStateType, iFrameIdx, progressToSetAfterReceive, null, strXMLCommand, 0, 0);
        }

        public bool SendCommandDontWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, int progressToSetAfterReceive, String messageToShowAfterReceive, String strXMLCommand)
        {
            return SendCommandDontWaitForAnswer(gprsStateType, iFrameIdx, progressToSetAfterReceive, messageToShowAfterReceive, strXMLCommand, 0, 0);
        }

        public bool SendCommandDontWaitForAnswer(GPRSStateType gprsStateType, int iFrameIdx, int progressToSetAfterReceive, String messageToShowAfterReceive, String strXMLCommand, int HistBegin, int HistEnd)
        {
            // Unlike the waiting variant, a missing writer always returns true here.
            if (_writer == null)
                return true;

            // The progress value and message are applied by OnElementEnd when the reply arrives.
            // Progress of 0 or less and a null message are skipped.
            CGPRSState state = new CGPRSState(iFrameIdx, iFrameIdx, gprsStateType, progressToSetAfterReceive, messageToShowAfterReceive);
            state.LastHistBeginAddress = HistBegin;
            state.LastHistEndAddress = HistEnd;
            lock (_states) { _states.Add(iFrameIdx, state); }

            _writer.Write(strXMLCommand);
            _writer.Flush();

            return _bTerminate;
        }

        /// <summary>
        /// Waits for a request that is already registered; an index missing from _states makes the
        /// lookup throw. A timeout always terminates the session.
        /// </summary>
        public bool WaitForAnswer(int iFrameIdx, int timeout)
        {
            CGPRSState state;
            lock (_states) { state = _states[iFrameIdx]; }

            long dtNow = (DateTime.UtcNow.Ticks) / (TimeSpan.TicksPerMillisecond);
            while (!_bTerminate && !state.anserwerReceived)
            {
                long dtNow2 = (DateTime.UtcNow.Ticks) / (TimeSpan.TicksPerMillisecond);
                if (dtNow2 - dtNow > timeout)
                {
                    UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_ERR_TIMEOUT_CONN_PROBLEM, Functions.StatusType.FAIL);
                    SetTerminate();
                    return true;
                }
                Thread.Sleep(15);
            }

            return _bTerminate;
        }

        private void UpdateProgressBar(int iCurrentProgress)
        {
            // No progress updates once the session is stopping.
            if (_bTerminate)
                return;
            // Callers may overshoot, for example with accumulated steps. The form never sees more
            // than 100.
            if (iCurrentProgress > 100)
                iCurrentProgress = 100;

            if (ChangeProgress != null)
            {
                // Invoke from worker threads, direct call on the form's own thread.
                if (_frm.InvokeRequired)
                {
                    _frm.Invoke(ChangeProgress, new Object[] { iCurrentProgress });
                }
                else
                {
                    ChangeProgress(iCurrentProgress);
                }
            }
        }

        private void UpdateStatus(String strInfo)
        {
            UpdateStatus(strInfo, Functions.StatusType.NONE);
        }

        private void UpdateStatus(String strInfo, Functions.StatusType type)
        {
            if (AddMessage != null)
            {
                // Same marshalling rule as progress. Messages are still shown after termination.
                if (_frm.InvokeRequired)
                {
                    _frm.Invoke(AddMessage, new Object[] { strInfo, type });
                }
                else
                {
                    AddMessage(strInfo, type);
                }
            }
        }

        public void Terminate()
        {
            // The no-argument form also switches the application mode.
            Terminate(true);
        }

        /// <summary>
        /// metoda wywoływana przed zakończeniem połączenia
        /// </summary>
        public void Terminate(bool changeMode)
        {
            // Runs at most once at a time and not after a normal finish. The stop flag is set
            // first, so every wait loop and RSSnap call ends.
            if (!_bIsTerminateFunctionRun && !_bIsFinishedRequestThread)
            {
                _bIsTerminateFunctionRun = true;
                SetTerminate();

                if (!_bIsTerminateFunctionMessageShown && !_bIsFinishedRequestThread)
                {
                    UpdateStatus(frmProgLX.ResourceConstans.OPERATION_CANCELED, Functions.StatusType.FAIL);
                    _bIsTerminateFunctionMessageShown = true;
                }
                if (changeMode)
                {
                    if (ChangeApplicationMode != null)
                    {
                        // Invoke blocks until the form has switched modes.
                        _frm.Invoke(ChangeApplicationMode, new Object[] { true, _threadWorkingMode == TCPServerWorkingMode.Firmware });
                    }
                }
                // No end-connection request is sent during firmware upload.
                if (_client != null && _client.Connected && _writer != null && _threadWorkingMode != TCPServerWorkingMode.Firmware)
                {
                    try
                    {
                        if (_writer != null)
                            _writer.Write(GPRSXMLCmd.XmlRequest_EndConnection());
                        if (_writer != null)
                            _writer.Flush();
                    }
                    catch (Exception) { }
                }

                // ThreadTask's finally repeats this cleanup. The ToNull methods tolerate
                // already-null fields.
                WriterToNull();
                ClientToNull();
                ParserToNull();
                ThreadAnswerToNull();
                // Cleared again, so a later call on the same instance can run once more unless the
                // session had finished normally.
                _bIsTerminateFunctionRun = false;
            }
        }

        /// <summary>
        /// A value type, so ArrayList.Contains compares field values, and AddConnector skips
        /// entries identical in name, type and state.
        /// </summary>
        private struct SConnector
        {
            public String Name;
            public String Type;
            public String State;

            public SConnector(String strName, String strType, String strState)
            {
                this.Name = strName;
                this.Type = strType;
                this.State = strState;
            }
        }

        /// <summary>
        /// Runs on the answer thread. The parser reads _stream until it ends or fails and calls
        /// OnElementEnd for each finished element.
        /// </summary>
        public void CommandAnalyzerThread()
        {
            try
            {
                _parser = new SaxTaldera(_stream);
                //	Create SaxParser object
                _parser.EventOnElementEnd += new SaxTaldera.OnElementEnd(this.OnElementEnd);
                // OnElementBegin is empty; all handling happens when an element ends.
                _parser.EventOnElementBegin += new SaxTaldera.OnElementBegin(this.OnElementBegin);
                _parser.Parse();
            }
            catch (System.Xml.XmlException ex)
            {
                // Parse errors are reported only while the session is still active, then the
                // session is terminated.
                if (!_bTerminate && !_bIsFinishedRequestThread)
                {
                    ex.Source = "XML SAX Parser";
                    UpdateStatus(frmProgLX.ResourceConstans.TCP_ROOT_ELEMENT_MISSING, Functions.StatusType.FAIL);
                    this.Terminate();
                }
            }
            catch (Exception ex)
            {
                if (!_bTerminate && !_bIsFinishedRequestThread)
                {
                    ex.Source = "XML SAX Parser";
                    UpdateStatus(ex.Message, Functions.StatusType.FAIL);
                    this.Terminate();
                }
            }
            finally
            {
                ParserToNull();
            }
        }

        /// <summary>
        /// Matches a reply to its request by sq, applies the request's deferred progress and
        /// message, and handles error codes. It then advances the state machine per request type,
        /// storing results and setting anserwerReceived or a new State that ends the sender's wait.
        /// Connector elements are collected whatever the state.
        /// </summary>
        protected void OnElementEnd(MyXMLElement element, StreamWriter writer)
        {     
            CGPRSState state = null;

            //komunikat z serwera sprawdza czy którys z kanałów wysłał zgłoszenie
            if (element.GetName().Equals("msg") && element.GetAttribute("sq") != null)
            {
                int indx = int.Parse(element.GetAttribute("sq"));
                lock (_states)
                {
                    // Replies with an unknown sq skip the state switch but still reach the
                    // connector handling at the end.
                    if (_states.ContainsKey(indx))
                    {
                        state = _states[indx];
                        if (state.progressToSetAfterReceive > 0)
                            UpdateProgressBar(state.progressToSetAfterReceive);
                        if (state.messageToShowAfterReceive != null)
                            UpdateStatus(state.messageToShowAfterReceive);
                    }
                }
            }

            if (element.GetName().Equals("msg") && element.GetAttribute("errorCode") != null)
            {
                // Code 010 means authentication is required. Moving the state to AUTH_INIT also
                // ends a wait on CHECK_AUTH or AUTH_SEND.
                if (element.GetAttribute("errorCode") == "010") //kod błędu autoryzacji
                {
                    _bNeedsAuth = true;
                    _strAuthChallenge = "";
                    if (state != null)
                        state.State = GPRSStateType.AUTH_INIT;
                }
                else
                {
                    // Any other error code closes the connection through the parser's writer,
                    // reports the description and stops the session.
                    String strErr = element.GetAttribute("errorDesc");
                    writer.Write(GPRSXMLCmd.XmlRequest_EndConnection());
                    writer.Flush();
                    UpdateStatus(strErr, Functions.StatusType.FAIL);
                    Terminate();
                    if (state != null)
                        state.State = GPRSStateType.ERROR;

                    // Returns before the state switch and connector handling.
                    return;
                }
            }

            if (state != null)
            {
                switch (state.State)
                {
                    case GPRSStateType.NODEVICE:
                        break;

                    case GPRSStateType.NOCONNECTORS:
                        break;

                    case GPRSStateType.CHECK_AUTH:

                        // A 010 error has already moved the state to AUTH_INIT above, so any other
                        // reply here moves it to GET_DEVICE, which ends the CHECK_AUTH wait.
                        if (element.GetName() == "msg" && element.GetAttribute("errorCode") == "010")
                        {
                            _bNeedsAuth = true;
                            _strAuthChallenge = "";
                            state.State = GPRSStateType.AUTH_INIT;
                        }
                        else
                        {
                            // wysyłam dalej
                            state.State = GPRSStateType.GET_DEVICE;
                        }
                        break; // switch

                    case GPRSStateType.AUTH_INIT:

                        // Stores the challenge and moves to AUTH_SEND, which ends the AUTH_INIT
                        // wait.
                        if (element.GetName() == "msg" && element.GetAttribute("command") == "initAuth")
                        {
                            _strAuthChallenge = element.GetAttribute("challenge");
                            state.State = GPRSStateType.AUTH_SEND;
                        }
                        break; // switch

                    case GPRSStateType.AUTH_SEND:

                        if (element.GetName() == "msg" && element.GetAttribute("command") == "auth")
                        {
                            // OK clears the auth need. Anything else returns to CHECK_AUTH, and
                            // the password loop asks again.
                            if (element.GetAttribute("challengeResult") == "OK")
                            {
                                _bNeedsAuth = false;
                                state.State = GPRSStateType.GET_CONNECTORS_STATE;
                            }
                            else
                            {
                                state.State = GPRSStateType.CHECK_AUTH;
                            }
                        }
                        break; // switch


                    case GPRSStateType.GET_CONNECTORS_STATE:

                        // Only the connectorsState reply completes this request. Connector
                        // elements are handled separately at the end.
                        if (element.GetAttribute("command").Equals("connectorsState"))
                        {
                            state.anserwerReceived = true;
                        }

                        break;

                    case GPRSStateType.SEND_CSD:

                        if (element.GetName().Equals("msg") && (element.GetAttribute("command") == "sendCSDData" || element.GetAttribute("status") != null))
                        {
                            if (element.GetAttribute("status") != null)
                            {
                                // During the reset step any status counts as an answer.
                                if (_allowCSDSendFailed)
                                {
                                    state.anserwerReceived = true;
                                }
                                else
                                {
                                    // NO ACK is accepted as answered, while any other status ends
                                    // the session. Both set ERROR, which ends the wait.
                                    if (element.GetAttribute("status") != "SEND NO ACK")
                                    {
                                        UpdateStatus(element.GetAttribute("status"), Functions.StatusType.FAIL);
                                        Terminate();
                                    }
                                    else
                                    {
                                        state.anserwerReceived = true; // ignore NO ACK error (no answer for send data attempt)
                                    }
                                    state.State = GPRSStateType.ERROR;
                                }
                            }
                            else if (_snapAdapter != null)
                            {
                                //pobranie complex message
                                String xmlResult = element.GetAttribute("response");
                                // The response is hex text after a two-character prefix. The
                                // decoded bytes and the reply's sq go to the adapter.
                                byte[] bytesToReceive = GPRSXMLCmd.ConvertHexToByteArray(xmlResult.Substring(2, xmlResult.Length - 2));

                                int iSQ = int.Parse(element.GetAttribute("sq"));
                                _snapAdapter.serverRespReceived(bytesToReceive, iSQ);
                                state.anserwerReceived = true;
                            }
                        }
                        else if (element.GetName().Equals("msg"))
                        {
                            // Any other message for a CSD send ends the session, unless failures
                            // are allowed. With failures allowed, a message carrying a status
                            // counts as answered.
                            if (!_allowCSDSendFailed)
                            {
                                if (element.GetAttribute("status") != null)
                                    UpdateStatus(element.GetAttribute("status"), Functions.StatusType.FAIL);
                                Terminate();
                                state.State = GPRSStateType.ERROR;
                            }
                            else
                            {
                                if (element.GetAttribute("status") != null)
                                    state.anserwerReceived = true;
                            }
                        }

                        break;

                    case GPRSStateType.INIT_CSD:

                        if (element.GetName() == "msg" && element.GetAttribute("command") == "initCSDConnection")
                        {
                            if (element.GetAttribute("status") == "CONNECTED")
                            {
                                // The src from the connect reply addresses later adapter traffic
                                // and the close request.
                                _DeviceSRC = element.GetAttribute("src");
                                state.anserwerReceived = true;
                            }
                            else
                            {
                                UpdateStatus(element.GetAttribute("status"), Functions.StatusType.FAIL);
                                Terminate();
                                state.State = GPRSStateType.ERROR;
                            }
                        }
                        else if (element.GetName() == "msg" && "NOT SEND" == element.GetAttribute("status"))
                        {
                            // A "NOT SEND" status for the connect request is reported as a missing
                            // modem.
                            UpdateStatus(frmProgLX.ResourceConstans.TCP_SERVER_CSD_CONN_NO_MODEM, Functions.StatusType.FAIL);
                            Terminate();
                            state.State = GPRSStateType.ERROR;
                        }
                        break;

                    case GPRSStateType.CLOSE_CSD:

                        // Any message answers the close request.
                        if (element.GetName().Equals("msg"))
                        {
                            state.anserwerReceived = true;
                        }
                        break;

                    case GPRSStateType.GET_DEVICE:

                        {
                            switch (element.GetName())
                            {
                                case "packet":
                                    break;
                                case "msg":
                                    { 
                                        // Only the entry matching the configured type and serial
                                        // number is handled. Other entries for this sq are
                                        // ignored.
                                        if (element.GetAttribute("command").Equals("deviceEntry")//wybranie odpowiedzi
                                         && GPRSXMLCmd.compareType(element.GetAttribute("type"), _gprs.DeviceType)
                                         && element.GetAttribute("sn").Equals(_gprs.SerialNumber))
                                        {
                                            //zapamiętanie ustawień
                                            String str = element.GetAttribute("ac");
                                            if (str != null)
                                            {
                                                // An empty access code becomes "0000" for cp devices
                                                // or "1111" for others when a PIN was given, and
                                                // becomes the PIN itself when none was given.
                                                // Example: ac "" with PIN "1111" on a non-cp device
                                                // passes the check below.
                                                if(_gprs.DeviceType == "cp")
                                                    str = str.Trim().Equals("") ? (!String.IsNullOrEmpty(_strPIN) ? "0000" : _strPIN) : str.Trim();
                                                else
                                                    str = str.Trim().Equals("") ? (!String.IsNullOrEmpty(_strPIN) ? "1111" : _strPIN) : str.Trim();
                                            }
                                            // The access code must equal the PIN except during
                                            // firmware upload.
                                            if (_threadWorkingMode != TCPServerWorkingMode.Firmware)
                                            {
                                                if (str == null || !str.Equals(_strPIN))
                                                {
                                                    UpdateStatus(frmProgLX.ResourceConstans.RS_WRONG_PIN_CODE, Functions.StatusType.FAIL);
                                                    Terminate();
                                                    state.State = GPRSStateType.ERROR;
                                                    return;
                                                }
                                            }

                                            str = element.GetAttribute("src");
                                            // Without a TCP or UDP connector named by src, the
                                            // device is not reachable over GPRS.
                                            if (str == null || !this.IsGPRSConnectionWithDevice(str))
                                            {
                                                this._phone = element.GetAttribute("phone");
                                                // CSD is offered only with a phone number, a working
                                                // GSM connector and a mode other than History.
                                                if (this._phone != null && this._phone.Trim().Length > 0 && this.hasGSMModemWorking() && _threadWorkingMode != TCPServerWorkingMode.History)
                                                {
                                                    UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_DEVICE_NOT_GPRS_MODE);
                                                    // WAIT_USER_ANSWER_CSD ends the GET_DEVICE wait at
                                                    // once and makes ThreadTask spin until the dialog
                                                    // returns. The Invoke below blocks this parser
                                                    // thread meanwhile.
                                                    state.State = GPRSStateType.WAIT_USER_ANSWER_CSD;
                                                    if (ShowCSDMessage != null)
                                                    {
                                                        _useCSD = (bool)_frm.Invoke(ShowCSDMessage, new Object[] { _phone });
                                                    }
                                                    else
                                                        _useCSD = false;

                                                    // Marking the state answered releases ThreadTask,
                                                    // which then follows _useCSD.
                                                    state.State = GPRSStateType.USER_ANSWER_CSD;
                                                    state.anserwerReceived = true;
                                                    if (_useCSD)
                                                        UpdateStatus(frmProgLX.ResourceConstans.TCP_SERVER_CSD_CONN_ATTEMPT);

                                                    return;
                                                }
                                                else
                                                {
                                                    UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_DEVICE_NOT_GPRS_MODE, Functions.StatusType.FAIL);
                                                    Terminate();
                                                    state.State = GPRSStateType.ERROR;
                                                    return;
                                                }
                                            }

                                            //połączenie z urządzeniem jest realizowane przez gprs
                                            _DeviceSRC = str;
                                            // Reachable over GPRS, so this src addresses all later
                                            // requests.
                                            state.anserwerReceived = true;
                                        }
                                        break;
                                    }

                                default:
                                    break;
                            }
                        }
                        break;

                    case GPRSStateType.GET_MEMORY_DTA:
                    case GPRSStateType.SET_MEMORY_DTA:
                    case GPRSStateType.SET_FIRMWARE:
                        {
                            switch (element.GetName())
                            {
                                case "packet":
                                    break;
                                case "msg":
                                    {
                                        // For a firmware frame answered with "send no ack",
                                        // IsWrongStatusInDeviceCommand has already marked it
                                        // answered and set the repeat flag.
                                        if (IsWrongStatusInDeviceCommand(state, element))
                                            return;

                                        if (element.GetAttribute("sendAnyCommandResult") != null)
                                        {
                                            if (_threadWorkingMode == TCPServerWorkingMode.History)
                                            {
                                                // Without a subscriber the frame is not marked
                                                // answered, so the waits in ThreadTask run into
                                                // their timeouts.
                                                if (this.HistoryPacketReceived == null)
                                                    break;

                                                String rt = element.GetAttribute("sendAnyCommandResult");
                                                SDeviceCommand cmd = new SDeviceCommand(rt);
                                                if (HistoryReadVerbose != null && HistoryReadVerbose())
                                                    UpdateStatus("History packet received: " + state.LastHistBeginAddress + "-" + state.LastHistEndAddress+" -> ("+cmd.bytes.Length+" bytes)");
                                                // The stored relative bounds tell the receiver where
                                                // the bytes belong in the history.
                                                this.HistoryPacketReceived(cmd.bytes, state.LastHistBeginAddress, state.LastHistEndAddress);
                                                state.anserwerReceived = true;
                                            }
                                            else if (_threadWorkingMode == TCPServerWorkingMode.Read)
                                            {
                                                String rt = element.GetAttribute("sendAnyCommandResult");
                                                SDeviceCommand cmd = new SDeviceCommand(rt);

                                                // Example: extra start 0x2000 and a reply for
                                                // 0x2100-0x2200 copy 0x100 bytes to buffer offset
                                                // 0x100.
                                                if (_isSMSExtraDataGPRSRead && cmd.iBegin >= _SMSExtraDataGPRSReadStartAddress)
                                                {
                                                    System.Array.Copy(cmd.bytes, 0, _SMSExtraDataGPRSRead, (cmd.iBegin - _SMSExtraDataGPRSReadStartAddress), (cmd.iEnd - cmd.iBegin));
                                                }
                                                else
                                                {
                                                    // Device addresses are shifted by
                                                    // EFLASH.FIRST_BLOCK_ADDR inside the map.
                                                    _lxDevice.ReplaceMap(cmd.bytes, 0, cmd.iEnd - cmd.iBegin, cmd.iBegin + (int)EFLASH.FIRST_BLOCK_ADDR, true);
                                                    // On the first frame, reads the big-endian end-pool
                                                    // address from the config header just copied. It
                                                    // becomes the total size to read.
                                                    if (_MaxFrameAddress == 0)
                                                        _MaxFrameAddress = _lxDevice.GetBEIntValue((int)EFLASH.FIRST_BLOCK_ADDR + cmd.iBegin + EFLASH.CONFIG_HEADER_END_POOL_ADDRESS);
                                                }
                                            }
                                            // In write and firmware modes the result attribute
                                            // alone acknowledges the frame.
                                            state.anserwerReceived = true;
                                        }
                                        break;
                                    }

                                default:
                                    break;
                            }
                        }
                        break;

                    case GPRSStateType.GET_DEV_RECV_BUFFER_SIZE:
                        {
                            switch (element.GetName())
                            {
                                case "packet":
                                    break;
                                case "msg":
                                    {
                                        if (IsWrongStatusInDeviceCommand(state, element))
                                            return;

                                        if (element.GetAttribute("size") != null)
                                        {
                                            // Stored for ThreadTask, which clamps it into a frame
                                            // size.
                                            _devBufferSize = int.Parse(element.GetAttribute("size"));
                                            state.anserwerReceived = true;
                                        }
                                        break;
                                    }

                                default:
                                    break;
                            }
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
                    case GPRSStateType.GET_CPX_DETECTORS:
                    case GPRSStateType.GET_CPX_KEYFOBS:
                    case GPRSStateType.GET_CPX_NVTABLE_VER:
                    case GPRSStateType.GET_CPX_NVTABLE_START:
                    case GPRSStateType.GET_CPX_NVTABLE_END:
                    case GPRSStateType.GET_SYS_EVENTS_BEGIN:
                    case GPRSStateType.GET_SYS_EVENTS_END:
                    case GPRSStateType.GET_SYS_FIFO_BEGIN:
                    case GPRSStateType.GET_SYS_FIFO_END:
                    case GPRSStateType.GET_DEV_SIGNATURE:
                    case GPRSStateType.GET_FIFO_VER:
                        {
                            switch (element.GetName())
                            {
                                case "packet":
                                    break;
                                case "msg":
                                    {
                                        if (IsWrongStatusInDeviceCommand(state, element))
                                        {
                                            if (state.State == GPRSStateType.GET_SOFT_MODULES)
                                            {
                                                // A device without the soft-modules attribute is
                                                // treated as having none, stored as a zero value in
                                                // the normal ATTRIBUTE format.
                                                _strRetProdSoftModules = "ATTRIBUTE(24):0x00000000";
                                                state.anserwerReceived = true;
                                            }
                                            return;
                                        }

                                        // Each reply is stored as raw text. ThreadTask checks the
                                        // "ATTRIBUTE" prefix and parses the value after "0x".
                                        if (element.GetAttribute("sendAnyCommandResult") != null)
                                        {
                                            if (state.State == GPRSStateType.GET_PROD_ID)
                                                this._strProdIdResult = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_PROD_VER)
                                                this._strProdVerResult = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_FVERSION)
                                                this._strFversion = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_HVERSION)
                                                this._strHversion = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_HNAME)
                                                this._strHname = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_FLASH_SIZE)
                                                this._strFlashSize = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_SERIAL)
                                                this._strSerial = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_MAP_ENCODING)
                                                this._strEncoding = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_SOFT_MODULES)
                                                this._strRetProdSoftModules = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_SYS_EVENTS_BEGIN)
                                                this._strRetSysEventsBegin = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_SYS_EVENTS_END)
                                                this._strRetSysEventsEnd = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_SYS_FIFO_BEGIN)
                                                this._strRetSysFIFOBegin = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_SYS_FIFO_END)
                                                this._strRetSysFIFOEnd = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_FIFO_VER)
                                                this._strFifoVer = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_CPX_DETECTORS)
                                                this._strCPXDetectors = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_CPX_KEYFOBS)
                                                this._strCPXKeyfobs = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_CPX_NVTABLE_VER)
                                                this._strCPXNVtableVer = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_CPX_NVTABLE_START)
                                                this._strCPXNVtableStart = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_CPX_NVTABLE_END)
                                                this._strCPXNVtableEnd = element.GetAttribute("sendAnyCommandResult");
                                            else if (state.State == GPRSStateType.GET_DEV_SIGNATURE)
                                                this._strRetDevSignature = element.GetAttribute("sendAnyCommandResult");
                                            state.anserwerReceived = true;
                                        }
                                        else if (state.State == GPRSStateType.GET_FIFO_VER) //optional
                                        {
                                            // The FIFO version is optional: a reply without a
                                            // result still ends its wait.
                                            state.anserwerReceived = true;
                                        }
                                        break;
                                    }

                                default:
                                    break;
                            }
                        }

                        break;

                    case GPRSStateType.CLOSE_CONNECTION:
                        {
                            switch (element.GetName())
                            {
                                // The xml_cs element completes a close request.
                                case "xml_cs":
                                    state.anserwerReceived = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;

                    case GPRSStateType.SET_AC_KEYS:
                        {
                            switch (element.GetName())
                            {
                                case "packet":
                                    break;
                                case "msg":
                                    {
                                        // The server answers a key update with a deviceEntry
                                        // message.
                                        if(element.GetAttribute("command").Equals("deviceEntry"))
                                            state.anserwerReceived = true;
                                        break;
                                    }

                                default:
                                    break;
                            }
                        }
                        break;

                    // Reset replies are not tracked; the reset request is never awaited.
                    case GPRSStateType.RESET_DEVICE:
                       
                        break;
                    case GPRSStateType.WAIT_USER_ANSWER_CSD:
                       
                        break;
                    case GPRSStateType.USER_ANSWER_CSD:
                        
                        break;
                }
            }

            {
                // Connector elements are collected whatever the request state.
                switch (element.GetName())
                {
                    case "connector":

                        this.AddConnector(element.GetAttribute("name"), element.GetAttribute("type"), element.GetAttribute("state"));
                        break;
                    case "packet":
                        break;
                    default:
                        break;
                }
            }
        }

        private void UpdateTypeSNAndVersion(ENDeviceType type, String strSN, String strVersion, String strHardwareVersion, String strHardwareName)
        {
            if (SetTypeVersionAndSN != null)
            {
                if (_frm.InvokeRequired)
                {
                    _frm.Invoke(SetTypeVersionAndSN, new Object[] { type, strSN, strVersion, strHardwareVersion, strHardwareName });
                }
                else
                {
                    SetTypeVersionAndSN(type, strSN, strVersion, strHardwareVersion, strHardwareName);
                }
            }
        }

        /// <summary>
        /// Returns true when the caller must stop handling the element. A missing status or "send"
        /// is normal, and some statuses are tolerated per mode or request.
        /// </summary>
        private bool IsWrongStatusInDeviceCommand(CGPRSState state, MyXMLElement element)
        {
            var status = element.GetAttribute("status");
            if (status != null)
            {
                if (!status.ToLower().Equals("send"))
                {
                    // Firmware frames with "send no ack" set the repeat flag and count as
                    // answered.
                    if (_threadWorkingMode == TCPServerWorkingMode.Firmware && status.ToLower().Equals("send no ack"))
                    {
                        _tcpServerDoRepeat = true;
                        if (state.State == GPRSStateType.SET_FIRMWARE)
                            state.anserwerReceived = true;
                        return false;
                    }
                    else if (_threadWorkingMode == TCPServerWorkingMode.History && status.ToLower().Equals("not send") && state.State == GPRSStateType.GET_FIFO_VER)
                    {
                        // In history mode a device without a FIFO version is tolerated.
                        return false;
                    }
                    else if (state.State == GPRSStateType.GET_SOFT_MODULES && status.ToLower().Equals("not send"))
                    {
                        // The caller substitutes a zero soft-modules value.
                        return true;
                    }
                    else if (state.State == GPRSStateType.GET_DEV_SIGNATURE && status.ToLower().Equals("not send"))
                    {
                        // A missing device signature is tolerated.
                        return false;
                    }
                    else if (state.State != GPRSStateType.GET_CPX_NVTABLE_END && state.State != GPRSStateType.GET_CPX_NVTABLE_START && state.State != GPRSStateType.GET_CPX_NVTABLE_VER)
                    {
                        // Any other status ends the session, except for the three CPX table
                        // attributes, which fall through and return false.
                        UpdateStatus(frmProgLX.ResourceConstans.TCPSERVER_XML_MSG_WRONG_STATUS.Replace("{0}", status), Functions.StatusType.FAIL);
                        Terminate();
                        state.State = GPRSStateType.ERROR;
                        return true;
                    }
                }
            }
            return false;
        }

        protected void OnElementBegin(MyXMLElement element)
        {
        }

        public void AddConnector(String strName, String strType, String strState)
        {
            // Entries without a name or type are dropped. A missing state is stored as an empty
            // string.
            if (strName != null && strType != null)
            {
                if (strState == null)
                    strState = "";

                SConnector connector = new SConnector(strName, strType, strState);
                // Skips an entry identical in all three fields.
                if (!this.Connectors.Contains(connector))
                    this.Connectors.Add(connector);
            }
        }

        /// <summary>
        /// Funkcja sprawdza czy istnieje połączenie z danym urzadzeniem przez TCP lub UDP
        /// </summary>
        public bool IsGPRSConnectionWithDevice(String strSRC)
        {
            // Matches src against connector names and accepts only TCP or UDP types,
            // case-insensitively.
            for (int i = 0; i < this.Connectors.Count; i++)
            {
                SConnector con = (SConnector)this.Connectors[i];
                if (con.Name != null && con.Name.Equals(strSRC))
                {
                    if (con.Type != null && (con.Type.ToLower().Equals("tcp") || con.Type.ToLower().Equals("udp")))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool hasGSMModemWorking()
        {
            // True if any GSM connector reports the working state, case-insensitively.
            for (int i = 0; i < this.Connectors.Count; i++)
            {
                SConnector con = (SConnector)this.Connectors[i];
                if (con.Type != null && con.Type.ToLower().Equals("gsm") && con.State != null && con.State.ToLower().Equals("working"))
                {
                    return true;
                }
            }
            return false;
        }
        /************ GPRS change end   ********/
    }
}
