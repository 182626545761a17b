/*
 * Holds a flat set of public string fields whose names mark them as messages, titles, labels and
 * option texts. Every field is an ordinary mutable instance field, not a const or static. Each
 * instance therefore carries its own copy of the texts, and any code holding a reference can
 * overwrite them. Nearly all fields start empty; a few start as a tab or a single space. Until
 * something assigns a field, a reader gets that default. There are no methods, so the only
 * ordering rule is that a field must be assigned before its text is read.
 */
namespace ProgramatorLX.Localization
{
    /// <summary>
    /// Nothing here is constant despite the class name. The implicit public parameterless
    /// constructor gives each new instance the defaults written below, so texts assigned on one
    /// instance are not visible through another.
    /// </summary>
    public class LocalizactionConstans
    {
        /// <summary>
        /// Many entries come in pairs named X and X_TITLE. The two members of a pair are
        /// independent fields, so each must be assigned on its own; the title is never derived from
        /// the message.
        /// </summary>
        public string ARRAY_REMOVE_ALL_PHONES = "";
        public string ARRAY_REMOVE_ALL_PHONES_TITLE = "";
        /// <summary>
        /// TCPSERVER_TAKE_N_DATA_PACKET here and TCPSERVER_TAKE_1_DATA_PACKET further down are
        /// separate fields with separate values. Assigning the N form leaves the 1 form at its
        /// empty default.
        /// </summary>
        public string TCPSERVER_TAKE_N_DATA_PACKET = "";
        public string TCPSERVER_SEND_N_DATA_PACKET = "";
        public string LAND_ADD_CONNECTION = "";
        public string LANG_MSG_ADD_ACCESS_POINT_MESSAGE = "";
        public string LANG_MSG_ADD_ACCESS_POINT_MESSAGE_UNIQUENAME = "";
        public string LANG_MSG_ADD_UNIQUE_NAME = "";
        public string LANG_MSG_ADD_UNIQUE_NAME_TITLE = "";
        public string LANG_MSG_NO_CONNECTION = "";
        public string LANG_MSG_NO_CONNECTION_TITLE = "";
        public string LANG_MSG_RS232_REMOVEALL = "";
        public string LANG_MSG_RS232_REMOVEALL_TITLE = "";
        public string LANG_MSG_UNIQUE_NAME = "";
        public string LANG_STR_EXIT_MSG = "";
        public string LANG_STR_EXIT_TITLE = "";
        public string MSG_CHOOSE_LINE = "";
        public string MSG_TITLE_READ = "";
        /// <summary>
        /// Unlike its neighbours, MSG_TITLE_WRITE starts as a single tab character rather than
        /// empty. string.IsNullOrEmpty returns false for it before any text is assigned, while
        /// string.IsNullOrWhiteSpace returns true.
        /// </summary>
        public string MSG_TITLE_WRITE = "\t";
        public string MSG_PLEASE_WRITE_ACCESS_CODE = "";
        public string MSG_PLEASE_WRITE_ACCESS_CODE_TITLE = "";
        public string MSG_PLEASE_WRITE_ACCESSCODE_SN = "";
        public string MSG_PLEASE_WRITE_PHONE_NUMBER = "";
        public string TCPSERVER_CHECK_SERVER_CONFIGURATION = "";
        public string TCPSERVER_CLOSE_CONNECTION = "";
        public string TCPSERVER_CONNECT_TO_SERVER = "";
        public string TCPSERVER_DEVICE_NOT_GPRS_MODE = "";
        /// <summary>
        /// RESET_DEVICE here and ResetDevice further down are distinct members because C# names are
        /// case-sensitive. Assigning one leaves the other at its own default: empty for this one, a
        /// single space for the other.
        /// </summary>
        public string RESET_DEVICE = "";
        public string TCPSERVER_FIRMWARE_FINISH = "";
        public string TCPSERVER_FIRMWARE_N_DATA_PACKET = "";
        public string TCPSERVER_FIRMWARE_START = "";
        public string OPERATION_CANCELED = "";
        public string TCPSERVER_READ_FINISH = "";
        public string TCPSERVER_START_READING = "";
        public string TCPSERVER_TAKE_1_DATA_PACKET = "";
        public string TCPSERVER_WRITE_FINISH = "";
        public string TCPSERVER_WRITE_START = "";
        public string RS_NO_INFORMATION_ABOUT_FIRMWARE = "";
        public string RS_WRONG_ADDRESS = "";
        public string RS_WRONG_PIN_CODE = "";
        public string RS_WRONG_RESPONSE = "";
        public string RS_CONNECT_TO_PORT = "";
        public string RS_BT_SWITCH = "";
        public string RS_BT_TAKEOVER = "";
        public string RS_PORT_IN_USE = "";
        public string TCPSERVER_XML_MSG_WRONG_STATUS = "";
        /// <summary>
        /// From here the naming changes from upper-case message keys to mixed-case names such as
        /// Acc_, Conn_ and plain words. The casing has no effect on behaviour; each entry is still
        /// a public string read and written by its exact name.
        /// </summary>
        public string Acc_frmAccessPointHistoryAdd = "";
        public string Acc_HelplblAccessPoint = "";
        public string Acc_lblAccessPointName = "";
        public string Conn_frmDefineConnection = "";
        public string Conn_tabPageRS232 = "";
        public string Conn_NewConnection = "";
        /// <summary>
        /// Conn_ConnectionName and Conn_ConnectionNameShort are two independent fields, as are
        /// BaudRate and BaudRateShort below. A short form is never computed from the long one, so
        /// it keeps its empty default unless set directly.
        /// </summary>
        public string Conn_ConnectionName = "";
        public string Conn_ConnectionNameShort = "";
        public string ComPort = "";
        public string GPRS = "";
        public string ModemGSM = "";
        public string Add = "";
        public string Remove = "";
        public string RemoveAll = "";
        public string Close = "";
        public string AnalyzerName = "";
        public string IP = "";
        public string IPPort = "";
        public string PIN = "";
        public string BaudRate = "";
        public string BaudRateShort = "";
        public string DataBits = "";
        public string Parity = "";
        public string StopBits = "";
        /// <summary>
        /// The five Parity fields pair by name with the settings None, Even, Odd, Mark and Space.
        /// The name is the only link between each text and its setting; nothing here ties them
        /// together.
        /// </summary>
        public string ParityNone = "";
        public string ParityEven = "";
        public string ParityOdd = "";
        public string ParityMark = "";
        public string ParitySpace = "";
        public string RS232SendBufferAfterCharNone = "";
        /// <summary>
        /// Eleven SMSValidyPeriod fields run from 5Minutes through 7Days, plus MAX. Each starts
        /// empty and is assigned separately, so a list built from them holds whatever each field
        /// holds at the time it is read.
        /// </summary>
        public string SMSValidyPeriod5Minutes = "";
        public string SMSValidyPeriod10Minutes = "";
        public string SMSValidyPeriod15Minutes = "";
        public string SMSValidyPeriod30Minutes = "";
        public string SMSValidyPeriod1Hour = "";
        public string SMSValidyPeriod2Hours = "";
        public string SMSValidyPeriod6Hours = "";
        public string SMSValidyPeriod12Hours = "";
        public string SMSValidyPeriod1Day = "";
        public string SMSValidyPeriod7Days = "";
        public string SMSValidyPeriodMAX = "";
        public string cpxUsersChkBox = "";
        public string cpxWiLessChkBox = "";
        public string saveConfigChkBox = "";
        public string FRM_frmFirmware = "";
        public string AccessCode = "";
        public string SerialNumber = "";
        public string PhoneNumber = "";
        public string OK = "";
        public string Cancel = "";
        public string Apply = "";
        public string mHelpAbout = "";
        public string lblAboutVersion = "";
        public string lblAboutLastUpdate = "";
        public string ChooseConnection = "";
        public string SetTime = "";
        public string SetTimeOK = "";
        public string SetTimeError = "";
        /// <summary>
        /// ANSWER_NAK and RS_ANSWER_NOT_ACK are distinct fields, as are ERR_TIMEOUT and
        /// TCPSERVER_ERR_TIMEOUT_CONN_PROBLEM. Changing the text of one does not reach its
        /// counterpart.
        /// </summary>
        public string ANSWER_NAK = "";
        public string WRONG_FIRMWARE_VERSION = "";
        public string ERR_TIMEOUT = "";
        public string LANG_MSG_SMS_REMOVEALL = "";
        public string LANG_MSG_SMS_REMOVEALL_TITLE = "";
        public string Save = "";
        public string frmShowError = "";
        public string RS_ANSWER_NOT_ACK = "";
        public string TCPSERVER_ERR_TIMEOUT_CONN_PROBLEM = "";
        public string TCP_SERVER_CSD_QUESTION = "";
        public string TCP_SERVER_CSD_CONN_ATTEMPT = "";
        public string TCP_SERVER_CSD_CONN_NO_MODEM = "";
        public string TCP_ROOT_ELEMENT_MISSING = "";
        public string TCP_SERVER_DEV_PARAMS_READ = "";
        public string TCP_SERVER_DEV_FIFO = "";
        public string READING_CPX_USERS_DATA = "";
        public string DeviceTypeAndSN = "";
        public string FirmwareAndHardware = "";
        public string SaveToFileSuccess = "";
        public string SaveToFileFailure = "";
        public string ReadFromFileSuccess = "";
        public string ReadFromFileNoData = "";
        public string ReadFromFileFailure = "";
        public string FirmwareVersionWarning = "";
        public string FirmwareVersion = "";
        public string HardwareVersion = "";
        public string SN = "";
        public string ActionOpenRead = "";
        public string ActionOpenRead_SUCCESSFUL = "";
        public string Read = "";
        public string ValidateNrPhone = "";
        public string ValidateIPAddress = "";
        public string ValidatePort = "";
        public string ValidateIPandPort = "";
        public string ValidateKey = "";
        public string ValidateIOGSMDuplicateControl = "";
        public string ValidateIOServerDuplicateControl = "";
        public string ActionSaveRead_SUCCESSFUL = "";
        public string ActionSaveRead_UNSUCCESSFUL_tooManyBytes = "";
        public string COMPortMissing = "";
        /// <summary>
        /// The Step fields hold one text per stage name, and a stage with no assigned text reads as
        /// the empty string. StepReadWriteError, StepReadWriteErrorRange and
        /// StepReadWriteErrorEmptyRange are three separate entries, not one text with variants.
        /// </summary>
        public string StepCheckPIN = "";
        public string StepCheckPINOSM = "";
        public string StepGetDeviceInfo = "";
        public string StepGetDeviceConfig = "";
        public string StepCloseConnection = "";
        public string StepReadSUCCESSFUL = "";
        public string StepReadWasCanceled = "";
        public string StepWaitForConnection = "";
        public string StepCheckAccessCode = "";
        public string StepSendingDataToDevice = "";
        public string StepReadingExtraData = "";
        public string StepWritingExtraData = "";
        public string StepReadingFrom = "";
        public string StepWritingTo = "";
        public string StepReadWriteError = "";
        public string StepReadWriteErrorRange = "";
        public string StepReadWriteErrorEmptyRange = "";
        public string StepErrorDataTooBig = "";
        public string StepWriteSUCCESSFUL = "";
        public string StepWriteWasCanceled = "";
        public string FirmwareMsgTitle = "";
        public string FirmwareMsgLoadingNewSoft = "";
        public string FirmwareMsgCancelText = "";
        /// <summary>
        /// FirmwareSuccess and FirmwareNotVerified start as one space rather than empty, as do
        /// ResetDevice and WaitingDevice below. string.IsNullOrEmpty is false for these four before
        /// assignment, but string.IsNullOrWhiteSpace is true.
        /// </summary>
        public string FirmwareSuccess = " ";
        public string FirmwareNotVerified = " ";
        public string Start = "";
        public string ResetDevice = " ";
        public string WaitingDevice = " ";
        public string KEY_DEFAULT = "";
        /// <summary>
        /// The StepModem fields are separate from the Step fields above even where the wording
        /// overlaps. For example, StepModemConnectionAttempt and StepModemSecondConnectionAttempt
        /// each need their own assignment.
        /// </summary>
        public string StepModemConnectionAttempt = "";
        public string StepModemInit = "";
        public string StepModemSecondConnectionAttempt = "";
        public string StepModemInitFailed = "";
        public string StepModemConnectionFailed = "";
        public string StepModemConnectionSuccess = "";
        public string StepModemDisc = "";
        public string StepModemConfigSwap = "";
        public string StepModemFirmwareSwap = "";
        public string DeviceNotCompatible = "";
        public string DeviceNotCompatibleFirmware = "";
        public string DevicePropReadFail = "";
        public string DeviceUnknown = "";
        public string DeviceType = "";
        public string FirmwareFileError = "";
        public string DeviceMustUseEncryptedProtocol = "";
        public string DMSaveLogStop = "";
        public string DMSaveLog = "";
        public string DMLogFilename = "";
        public string DMLogFilenameNotActive = "";
        public string DMVoltageNone = "";
        public string BlankFileMissing = "";
        public string AppName = "";
        public string RestoreDefault = "";
        public string RestoreDefaultWarning = "";
        /// <summary>
        /// The names Naruszenie through Zanik are used as they stand. ZalaczoneSkrot and
        /// WylaczoneSkrot are fields separate from Zalaczone and Wylaczone, so setting the long
        /// form leaves the matching Skrot field empty.
        /// </summary>
        public string Naruszenie = "";
        public string Powrot = "";
        public string Zalaczone = "";
        public string Wylaczone = "";
        public string ZalaczoneSkrot = "";
        public string WylaczoneSkrot = "";
        public string Zanik = "";
        public string NoneEmpty = "";
        /// <summary>
        /// Tamper and Tamper_PX200NB are independent fields. A text assigned to Tamper does not
        /// carry over to Tamper_PX200NB, which stays empty until set directly.
        /// </summary>
        public string Tamper = "";
        public string Tamper_PX200NB = "";
        public string InputX = "";
        public string OutputX = "";
        public string frmAskAboutSOLTAZOPassword = "";
        public string SOLTAZONeedsAuth = "";
        public string SOLTAZOAuthPass = "";
        public string frmFileAccess = "";
        public string fileNotRead = "";
        public string fileInvalid = "";
        /// <summary>
        /// The four FileAccess fields split along two axes, security versus general error and read
        /// versus write. Each of the four combinations has its own field and default.
        /// </summary>
        public string FileAccessSecurityErrorRead = "";
        public string FileAccessSecurityErrorWrite = "";
        public string FileAccessGeneralErrorRead = "";
        public string FileAccessGeneralErrorWrite = "";
        /// <summary>
        /// The news group holds four newsCheck option texts and a set of newsViewer captions. Each
        /// is a plain field with no shared backing value, so an unassigned entry reads as the empty
        /// string.
        /// </summary>
        public string newsNewsNotifications = "";
        public string newsNewsNotificationsInfo1 = "";
        public string newsNewsNotificationsCheck = "";
        public string newsNewsNotificationsInfo2 = "";
        public string newsCheckEveryday = "";
        public string newsCheckEveryWeek = "";
        public string newsCheckEveryMonth = "";
        public string newsCheckDontCheck = "";
        public string newsViewerTitle = "";
        public string newsViewerChannels = "";
        public string newsViewerTopics = "";
        public string newsViewerHeader = "";
        public string newsViewerDate = "";
        public string newsViewerCategory = "";
        public string CustomCounterWarningMessage = "";
        public string CustomCounterWarningTitle = "";
        public string SendEventInfo = "";
        public string SendEventInfoBySMS = "";
        public string NoDataWithEvent = "";
        /// <summary>
        /// PhoneNumberAlreadyExists, NameAlreadyExists and EntryAlreadyExists are three distinct
        /// fields. A reader that picks one of them gets only that field's value, not a shared text.
        /// </summary>
        public string PhoneNumberAlreadyExists = "";
        public string NameAlreadyExists = "";
        public string EntryCouldNotBeEmpty = "";
        public string EntryAlreadyExists = "";
        public string NumberAdding = "";
        public string EntryModify = "";
        public string CheckMonitor = "";
        public string Path = "";
        public string Users = "";
        public string WirelessDevices = "";
        /// <summary>
        /// SaveWith is the last field. Adding a new text means adding another public string field
        /// with its default value, because the class has no table, dictionary or explicit
        /// constructor to register entries in. Renaming a field changes the member that every
        /// caller compiles against.
        /// </summary>
        public string SaveWith = "";
    }
}
