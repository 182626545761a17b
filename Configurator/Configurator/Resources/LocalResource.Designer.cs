namespace Configurator.Resources {
    internal partial class LocalResource {
        
        internal static string CzasOdchylenia {
            get {
                return ResourceManager.GetString("CzasOdchylenia", resourceCulture);
            }
        }
        
        internal static string DataBits {
            get {
                return ResourceManager.GetString("DataBits", resourceCulture);
            }
        }
        
        internal static string DataTransmission {
            get {
                return ResourceManager.GetString("DataTransmission", resourceCulture);
            }
        }
        
        internal static string DateAndTime {
            get {
                return ResourceManager.GetString("DateAndTime", resourceCulture);
            }
        }
        
        internal static string DefaultsRestoralLock {
            get {
                return ResourceManager.GetString("DefaultsRestoralLock", resourceCulture);
            }
        }
        
        internal static string detectBM8000C3W {
            get {
                return ResourceManager.GetString("detectBM8000C3W", resourceCulture);
            }
        }
        
        internal static string detectBM8000W {
            get {
                return ResourceManager.GetString("detectBM8000W", resourceCulture);
            }
        }
        
        internal static string detectFL10 {
            get {
                return ResourceManager.GetString("detectFL10", resourceCulture);
            }
        }
        
        internal static string detectGB10 {
            get {
                return ResourceManager.GetString("detectGB10", resourceCulture);
            }
        }
        
        internal static string detectGS10 {
            get {
                return ResourceManager.GetString("detectGS10", resourceCulture);
            }
        }
        
        internal static string detectGS11 {
            get {
                return ResourceManager.GetString("detectGS11", resourceCulture);
            }
        }
        
        internal static string detectGS12 {
            get {
                return ResourceManager.GetString("detectGS12", resourceCulture);
            }
        }
        
        internal static string detectGS21 {
            get {
                return ResourceManager.GetString("detectGS21", resourceCulture);
            }
        }
        
        internal static string detectGS22 {
            get {
                return ResourceManager.GetString("detectGS22", resourceCulture);
            }
        }
        
        internal static string detectKP1W {
            get {
                return ResourceManager.GetString("detectKP1W", resourceCulture);
            }
        }
        
        internal static string detectKP2W {
            get {
                return ResourceManager.GetString("detectKP2W", resourceCulture);
            }
        }
        
        internal static string detectMC10 {
            get {
                return ResourceManager.GetString("detectMC10", resourceCulture);
            }
        }
        
        internal static string detectMC11 {
            get {
                return ResourceManager.GetString("detectMC11", resourceCulture);
            }
        }
        
        internal static string detectMD10 {
            get {
                return ResourceManager.GetString("detectMD10", resourceCulture);
            }
        }
        
        internal static string detectP300 {
            get {
                return ResourceManager.GetString("detectP300", resourceCulture);
            }
        }
        
        internal static string detectPIR10 {
            get {
                return ResourceManager.GetString("detectPIR10", resourceCulture);
            }
        }
        
        internal static string detectPIR11 {
            get {
                return ResourceManager.GetString("detectPIR11", resourceCulture);
            }
        }
        
        internal static string detectRC10 {
            get {
                return ResourceManager.GetString("detectRC10", resourceCulture);
            }
        }
        
        internal static string detectSD10 {
            get {
                return ResourceManager.GetString("detectSD10", resourceCulture);
            }
        }
        
        internal static string detectSD20 {
            get {
                return ResourceManager.GetString("detectSD20", resourceCulture);
            }
        }
        
        internal static string DeviceCompatibility_Question {
            get {
                return ResourceManager.GetString("DeviceCompatibility_Question", resourceCulture);
            }
        }
        
        internal static string DeviceCompatibility_Title {
            get {
                return ResourceManager.GetString("DeviceCompatibility_Title", resourceCulture);
            }
        }
        
        internal static string DeviceCompatibility_Warning {
            get {
                return ResourceManager.GetString("DeviceCompatibility_Warning", resourceCulture);
            }
        }
        
        internal static string DeviceMonitor {
            get {
                return ResourceManager.GetString("DeviceMonitor", resourceCulture);
            }
        }
        
        internal static string DeviceMustUseEncryptedProtocol {
            get {
                return ResourceManager.GetString("DeviceMustUseEncryptedProtocol", resourceCulture);
            }
        }
        
        internal static string DeviceNotCompatible {
            get {
                return ResourceManager.GetString("DeviceNotCompatible", resourceCulture);
            }
        }
        
        internal static string DeviceNotCompatibleFirmware {
            get {
                return ResourceManager.GetString("DeviceNotCompatibleFirmware", resourceCulture);
            }
        }
        
        internal static string DeviceNotResponse {
            get {
                return ResourceManager.GetString("DeviceNotResponse", resourceCulture);
            }
        }
        
        internal static string DevicePropReadFail {
            get {
                return ResourceManager.GetString("DevicePropReadFail", resourceCulture);
            }
        }
        
        internal static string DeviceType {
            get {
                return ResourceManager.GetString("DeviceType", resourceCulture);
            }
        }
        
        internal static string DeviceType_ActiveTrack {
            get {
                return ResourceManager.GetString("DeviceType_ActiveTrack", resourceCulture);
            }
        }
        
        internal static string DeviceType_ActiveTrack2 {
            get {
                return ResourceManager.GetString("DeviceType_ActiveTrack2", resourceCulture);
            }
        }
        
        internal static string DeviceType_ActiveTrackBP {
            get {
                return ResourceManager.GetString("DeviceType_ActiveTrackBP", resourceCulture);
            }
        }
        
        internal static string DeviceType_EPX400 {
            get {
                return ResourceManager.GetString("DeviceType_EPX400", resourceCulture);
            }
        }
        
        internal static string DeviceType_EPX400XC {
            get {
                return ResourceManager.GetString("DeviceType_EPX400XC", resourceCulture);
            }
        }
        
        internal static string DeviceType_GD30v2 {
            get {
                return ResourceManager.GetString("DeviceType_GD30v2", resourceCulture);
            }
        }
        
        internal static string DeviceUnknown {
            get {
                return ResourceManager.GetString("DeviceUnknown", resourceCulture);
            }
        }
        
        internal static string DeviceWorkingModeGPRS {
            get {
                return ResourceManager.GetString("DeviceWorkingModeGPRS", resourceCulture);
            }
        }
        
        internal static string DeviceWorkingModeGPRSSMS {
            get {
                return ResourceManager.GetString("DeviceWorkingModeGPRSSMS", resourceCulture);
            }
        }
        
        internal static string DeviceWorkingModeServerless {
            get {
                return ResourceManager.GetString("DeviceWorkingModeServerless", resourceCulture);
            }
        }
        
        internal static string DeviceWorkingModeSMS {
            get {
                return ResourceManager.GetString("DeviceWorkingModeSMS", resourceCulture);
            }
        }
        
        internal static string DeviceWorkingModeUnused {
            get {
                return ResourceManager.GetString("DeviceWorkingModeUnused", resourceCulture);
            }
        }
        
        internal static string DeviceWorkingModeWiFi {
            get {
                return ResourceManager.GetString("DeviceWorkingModeWiFi", resourceCulture);
            }
        }
        
        internal static string DEVTYPEerror {
            get {
                return ResourceManager.GetString("DEVTYPEerror", resourceCulture);
            }
        }
        
        internal static string DHCP {
            get {
                return ResourceManager.GetString("DHCP", resourceCulture);
            }
        }
        
        internal static string Disarm {
            get {
                return ResourceManager.GetString("Disarm", resourceCulture);
            }
        }
        
        internal static string DisarmDelay {
            get {
                return ResourceManager.GetString("DisarmDelay", resourceCulture);
            }
        }
        
        internal static string disarmed {
            get {
                return ResourceManager.GetString("disarmed", resourceCulture);
            }
        }
        
        internal static string Disarming {
            get {
                return ResourceManager.GetString("Disarming", resourceCulture);
            }
        }
        
        internal static string DMClearLog {
            get {
                return ResourceManager.GetString("DMClearLog", resourceCulture);
            }
        }
        
        internal static string DMLogFilename {
            get {
                return ResourceManager.GetString("DMLogFilename", resourceCulture);
            }
        }
        
        internal static string DMLogFilenameNotActive {
            get {
                return ResourceManager.GetString("DMLogFilenameNotActive", resourceCulture);
            }
        }
        
        internal static string DMSaveLog {
            get {
                return ResourceManager.GetString("DMSaveLog", resourceCulture);
            }
        }
        
        internal static string DMSaveLogStop {
            get {
                return ResourceManager.GetString("DMSaveLogStop", resourceCulture);
            }
        }
        
        internal static string DMVoltageNone {
            get {
                return ResourceManager.GetString("DMVoltageNone", resourceCulture);
            }
        }
        
        internal static string doneEdit {
            get {
                return ResourceManager.GetString("doneEdit", resourceCulture);
            }
        }
        
        internal static string DoNotDisconnectCables {
            get {
                return ResourceManager.GetString("DoNotDisconnectCables", resourceCulture);
            }
        }
        
        internal static string edit {
            get {
                return ResourceManager.GetString("edit", resourceCulture);
            }
        }
        
        internal static string emiNote {
            get {
                return ResourceManager.GetString("emiNote", resourceCulture);
            }
        }
        
        internal static string EnableOutFromIn {
            get {
                return ResourceManager.GetString("EnableOutFromIn", resourceCulture);
            }
        }
        
        internal static string EnterNumber {
            get {
                return ResourceManager.GetString("EnterNumber", resourceCulture);
            }
        }
        
        internal static string EntryAlreadyExists {
            get {
                return ResourceManager.GetString("EntryAlreadyExists", resourceCulture);
            }
        }
        
        internal static string EntryCouldNotBeEmpty {
            get {
                return ResourceManager.GetString("EntryCouldNotBeEmpty", resourceCulture);
            }
        }
        
        internal static string EntryModify {
            get {
                return ResourceManager.GetString("EntryModify", resourceCulture);
            }
        }
        
        internal static string ERR_TIMEOUT {
            get {
                return ResourceManager.GetString("ERR_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string ERR_USER_CODE_INVALID {
            get {
                return ResourceManager.GetString("ERR_USER_CODE_INVALID", resourceCulture);
            }
        }
        
        internal static string ERR_VALIDATION_CAPTION {
            get {
                return ResourceManager.GetString("ERR_VALIDATION_CAPTION", resourceCulture);
            }
        }
        
        internal static string error {
            get {
                return ResourceManager.GetString("error", resourceCulture);
            }
        }
        
        internal static string errorE {
            get {
                return ResourceManager.GetString("errorE", resourceCulture);
            }
        }
        
        internal static string errorF {
            get {
                return ResourceManager.GetString("errorF", resourceCulture);
            }
        }
        
        internal static string errorI {
            get {
                return ResourceManager.GetString("errorI", resourceCulture);
            }
        }
        
        internal static string errorN {
            get {
                return ResourceManager.GetString("errorN", resourceCulture);
            }
        }
        
        internal static string errorRegionalCharacterText {
            get {
                return ResourceManager.GetString("errorRegionalCharacterText", resourceCulture);
            }
        }
        
        internal static string errorS {
            get {
                return ResourceManager.GetString("errorS", resourceCulture);
            }
        }
        
        internal static string errorSpecialCharacterText {
            get {
                return ResourceManager.GetString("errorSpecialCharacterText", resourceCulture);
            }
        }
        
        internal static string errorTag {
            get {
                return ResourceManager.GetString("errorTag", resourceCulture);
            }
        }
        
        internal static string errorTag1 {
            get {
                return ResourceManager.GetString("errorTag1", resourceCulture);
            }
        }
        
        internal static string ErrorWirelessAddRemoteInRemotesTab {
            get {
                return ResourceManager.GetString("ErrorWirelessAddRemoteInRemotesTab", resourceCulture);
            }
        }
        
        internal static string ErrorWirelessDeviceInToOutLine {
            get {
                return ResourceManager.GetString("ErrorWirelessDeviceInToOutLine", resourceCulture);
            }
        }
        
        internal static string ErrorWirelessDeviceOutToInLine {
            get {
                return ResourceManager.GetString("ErrorWirelessDeviceOutToInLine", resourceCulture);
            }
        }
        
        internal static string ErrorWirelessSerialNumberLength {
            get {
                return ResourceManager.GetString("ErrorWirelessSerialNumberLength", resourceCulture);
            }
        }
        
        internal static string ErrValueInvalidChars {
            get {
                return ResourceManager.GetString("ErrValueInvalidChars", resourceCulture);
            }
        }
        
        internal static string ErrValueNotNumber {
            get {
                return ResourceManager.GetString("ErrValueNotNumber", resourceCulture);
            }
        }
        
        internal static string ErrValueTooLong32 {
            get {
                return ResourceManager.GetString("ErrValueTooLong32", resourceCulture);
            }
        }
        
        internal static string Ethernet {
            get {
                return ResourceManager.GetString("Ethernet", resourceCulture);
            }
        }
        
        internal static string EthernetChannel {
            get {
                return ResourceManager.GetString("EthernetChannel", resourceCulture);
            }
        }
        
        internal static string EVENT_AUX2_FAILURE {
            get {
                return ResourceManager.GetString("EVENT_AUX2_FAILURE", resourceCulture);
            }
        }
        
        internal static string EventDualSIMConnectionErrorSIM1 {
            get {
                return ResourceManager.GetString("EventDualSIMConnectionErrorSIM1", resourceCulture);
            }
        }
        
        internal static string EventDualSIMConnectionErrorSIM2 {
            get {
                return ResourceManager.GetString("EventDualSIMConnectionErrorSIM2", resourceCulture);
            }
        }
        
        internal static string EventDualSIMSwitchToSIM1 {
            get {
                return ResourceManager.GetString("EventDualSIMSwitchToSIM1", resourceCulture);
            }
        }
        
        internal static string EventDualSIMSwitchToSIM2 {
            get {
                return ResourceManager.GetString("EventDualSIMSwitchToSIM2", resourceCulture);
            }
        }
        
        internal static string EventHistory {
            get {
                return ResourceManager.GetString("EventHistory", resourceCulture);
            }
        }
        
        internal static string EventHistoryBeginLog {
            get {
                return ResourceManager.GetString("EventHistoryBeginLog", resourceCulture);
            }
        }
        
        internal static string EventHistoryChartBattLevel {
            get {
                return ResourceManager.GetString("EventHistoryChartBattLevel", resourceCulture);
            }
        }
        
        internal static string EventHistoryChartCharger {
            get {
                return ResourceManager.GetString("EventHistoryChartCharger", resourceCulture);
            }
        }
        
        internal static string EventHistoryChartCharging {
            get {
                return ResourceManager.GetString("EventHistoryChartCharging", resourceCulture);
            }
        }
        
        internal static string EventHistoryChartCSD {
            get {
                return ResourceManager.GetString("EventHistoryChartCSD", resourceCulture);
            }
        }
        
        internal static string EventHistoryChartGPRSConn {
            get {
                return ResourceManager.GetString("EventHistoryChartGPRSConn", resourceCulture);
            }
        }
        
        internal static string EventHistoryChartGSMConn {
            get {
                return ResourceManager.GetString("EventHistoryChartGSMConn", resourceCulture);
            }
        }
        
        internal static string EventHistoryChartGSMLevel {
            get {
                return ResourceManager.GetString("EventHistoryChartGSMLevel", resourceCulture);
            }
        }
        
        internal static string EventHistoryChartModeServ {
            get {
                return ResourceManager.GetString("EventHistoryChartModeServ", resourceCulture);
            }
        }
        
        internal static string EventHistoryChartModeSMS {
            get {
                return ResourceManager.GetString("EventHistoryChartModeSMS", resourceCulture);
            }
        }
        
        internal static string EventHistoryChartTitle {
            get {
                return ResourceManager.GetString("EventHistoryChartTitle", resourceCulture);
            }
        }
        
        internal static string EventHistoryChartVoice {
            get {
                return ResourceManager.GetString("EventHistoryChartVoice", resourceCulture);
            }
        }
        
        internal static string EventHistoryFilterCommunication {
            get {
                return ResourceManager.GetString("EventHistoryFilterCommunication", resourceCulture);
            }
        }
        
        internal static string EventHistoryFilterDebug {
            get {
                return ResourceManager.GetString("EventHistoryFilterDebug", resourceCulture);
            }
        }
        
        internal static string EventHistoryFilterEvents {
            get {
                return ResourceManager.GetString("EventHistoryFilterEvents", resourceCulture);
            }
        }
        
        internal static string EventHistoryFilterLink {
            get {
                return ResourceManager.GetString("EventHistoryFilterLink", resourceCulture);
            }
        }
        
        internal static string EventHistoryFilterMalfunctions {
            get {
                return ResourceManager.GetString("EventHistoryFilterMalfunctions", resourceCulture);
            }
        }
        
        internal static string EventHistoryFilterPower {
            get {
                return ResourceManager.GetString("EventHistoryFilterPower", resourceCulture);
            }
        }
        
        internal static string EventHistoryFilterReports {
            get {
                return ResourceManager.GetString("EventHistoryFilterReports", resourceCulture);
            }
        }
        
        internal static string EventHistoryFilterSystem {
            get {
                return ResourceManager.GetString("EventHistoryFilterSystem", resourceCulture);
            }
        }
        
        internal static string EventHistoryFilterTests {
            get {
                return ResourceManager.GetString("EventHistoryFilterTests", resourceCulture);
            }
        }
        
        internal static string EventHistoryOpen {
            get {
                return ResourceManager.GetString("EventHistoryOpen", resourceCulture);
            }
        }
        
        internal static string EventHistoryPageCharts {
            get {
                return ResourceManager.GetString("EventHistoryPageCharts", resourceCulture);
            }
        }
        
        internal static string EventHistoryPageFilters {
            get {
                return ResourceManager.GetString("EventHistoryPageFilters", resourceCulture);
            }
        }
        
        internal static string EventHistoryPageParams {
            get {
                return ResourceManager.GetString("EventHistoryPageParams", resourceCulture);
            }
        }
        
        internal static string EventHistoryPagePattern {
            get {
                return ResourceManager.GetString("EventHistoryPagePattern", resourceCulture);
            }
        }
        
        internal static string EventHistoryPageRead {
            get {
                return ResourceManager.GetString("EventHistoryPageRead", resourceCulture);
            }
        }
        
        internal static string EventHistorySave {
            get {
                return ResourceManager.GetString("EventHistorySave", resourceCulture);
            }
        }
        
        internal static string EventHistoryTimeLeft {
            get {
                return ResourceManager.GetString("EventHistoryTimeLeft", resourceCulture);
            }
        }
        
        internal static string EventHistoryTimeLessThanMinuteLeft {
            get {
                return ResourceManager.GetString("EventHistoryTimeLessThanMinuteLeft", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_0 {
            get {
                return ResourceManager.GetString("EvtOptName_0_0", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_1 {
            get {
                return ResourceManager.GetString("EvtOptName_0_1", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_1_ActiveTrack {
            get {
                return ResourceManager.GetString("EvtOptName_0_1_ActiveTrack", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_1_FPX {
            get {
                return ResourceManager.GetString("EvtOptName_0_1_FPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_1_RPX {
            get {
                return ResourceManager.GetString("EvtOptName_0_1_RPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_2 {
            get {
                return ResourceManager.GetString("EvtOptName_0_2", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_2_FPX {
            get {
                return ResourceManager.GetString("EvtOptName_0_2_FPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_2_RPX {
            get {
                return ResourceManager.GetString("EvtOptName_0_2_RPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_3 {
            get {
                return ResourceManager.GetString("EvtOptName_0_3", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_3_FPX {
            get {
                return ResourceManager.GetString("EvtOptName_0_3_FPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_3_RPX {
            get {
                return ResourceManager.GetString("EvtOptName_0_3_RPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_4 {
            get {
                return ResourceManager.GetString("EvtOptName_0_4", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_4_FPX {
            get {
                return ResourceManager.GetString("EvtOptName_0_4_FPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_0_4_RPX {
            get {
                return ResourceManager.GetString("EvtOptName_0_4_RPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_1_0 {
            get {
                return ResourceManager.GetString("EvtOptName_1_0", resourceCulture);
            }
        }
        
        internal static string EvtOptName_1_1 {
            get {
                return ResourceManager.GetString("EvtOptName_1_1", resourceCulture);
            }
        }
        
        internal static string EvtOptName_1_2 {
            get {
                return ResourceManager.GetString("EvtOptName_1_2", resourceCulture);
            }
        }
        
        internal static string EvtOptName_1_3 {
            get {
                return ResourceManager.GetString("EvtOptName_1_3", resourceCulture);
            }
        }
        
        internal static string EvtOptName_14_0 {
            get {
                return ResourceManager.GetString("EvtOptName_14_0", resourceCulture);
            }
        }
        
        internal static string EvtOptName_15_0 {
            get {
                return ResourceManager.GetString("EvtOptName_15_0", resourceCulture);
            }
        }
        
        internal static string EvtOptName_16_0 {
            get {
                return ResourceManager.GetString("EvtOptName_16_0", resourceCulture);
            }
        }
        
        internal static string EvtOptName_16_1 {
            get {
                return ResourceManager.GetString("EvtOptName_16_1", resourceCulture);
            }
        }
        
        internal static string EvtOptName_16_7 {
            get {
                return ResourceManager.GetString("EvtOptName_16_7", resourceCulture);
            }
        }
        
        internal static string EvtOptName_16_8 {
            get {
                return ResourceManager.GetString("EvtOptName_16_8", resourceCulture);
            }
        }
        
        internal static string EvtOptName_16_9 {
            get {
                return ResourceManager.GetString("EvtOptName_16_9", resourceCulture);
            }
        }
        
        internal static string EvtOptName_17_0 {
            get {
                return ResourceManager.GetString("EvtOptName_17_0", resourceCulture);
            }
        }
        
        internal static string EvtOptName_17_1 {
            get {
                return ResourceManager.GetString("EvtOptName_17_1", resourceCulture);
            }
        }
        
        internal static string EvtOptName_17_7 {
            get {
                return ResourceManager.GetString("EvtOptName_17_7", resourceCulture);
            }
        }
        
        internal static string EvtOptName_17_8 {
            get {
                return ResourceManager.GetString("EvtOptName_17_8", resourceCulture);
            }
        }
        
        internal static string EvtOptName_17_9 {
            get {
                return ResourceManager.GetString("EvtOptName_17_9", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_0 {
            get {
                return ResourceManager.GetString("EvtOptName_18_0", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_1 {
            get {
                return ResourceManager.GetString("EvtOptName_18_1", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_10 {
            get {
                return ResourceManager.GetString("EvtOptName_18_10", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_11 {
            get {
                return ResourceManager.GetString("EvtOptName_18_11", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_12 {
            get {
                return ResourceManager.GetString("EvtOptName_18_12", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_13 {
            get {
                return ResourceManager.GetString("EvtOptName_18_13", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_14 {
            get {
                return ResourceManager.GetString("EvtOptName_18_14", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_2 {
            get {
                return ResourceManager.GetString("EvtOptName_18_2", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_3 {
            get {
                return ResourceManager.GetString("EvtOptName_18_3", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_4 {
            get {
                return ResourceManager.GetString("EvtOptName_18_4", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_5 {
            get {
                return ResourceManager.GetString("EvtOptName_18_5", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_6 {
            get {
                return ResourceManager.GetString("EvtOptName_18_6", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_7 {
            get {
                return ResourceManager.GetString("EvtOptName_18_7", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_8 {
            get {
                return ResourceManager.GetString("EvtOptName_18_8", resourceCulture);
            }
        }
        
        internal static string EvtOptName_18_9 {
            get {
                return ResourceManager.GetString("EvtOptName_18_9", resourceCulture);
            }
        }
        
        internal static string EvtOptName_19_0 {
            get {
                return ResourceManager.GetString("EvtOptName_19_0", resourceCulture);
            }
        }
        
        internal static string EvtOptName_19_1 {
            get {
                return ResourceManager.GetString("EvtOptName_19_1", resourceCulture);
            }
        }
        
        internal static string EvtOptName_19_2 {
            get {
                return ResourceManager.GetString("EvtOptName_19_2", resourceCulture);
            }
        }
        
        internal static string EvtOptName_19_3 {
            get {
                return ResourceManager.GetString("EvtOptName_19_3", resourceCulture);
            }
        }
        
        internal static string EvtOptName_20_1 {
            get {
                return ResourceManager.GetString("EvtOptName_20_1", resourceCulture);
            }
        }
        
        internal static string EvtOptName_20_2 {
            get {
                return ResourceManager.GetString("EvtOptName_20_2", resourceCulture);
            }
        }
        
        internal static string EvtOptName_20_3 {
            get {
                return ResourceManager.GetString("EvtOptName_20_3", resourceCulture);
            }
        }
        
        internal static string EvtOptName_20_4 {
            get {
                return ResourceManager.GetString("EvtOptName_20_4", resourceCulture);
            }
        }
        
        internal static string EvtOptName_20_5 {
            get {
                return ResourceManager.GetString("EvtOptName_20_5", resourceCulture);
            }
        }
        
        internal static string EvtOptName_20_6 {
            get {
                return ResourceManager.GetString("EvtOptName_20_6", resourceCulture);
            }
        }
        
        internal static string EvtOptName_20_7 {
            get {
                return ResourceManager.GetString("EvtOptName_20_7", resourceCulture);
            }
        }
        
        internal static string EvtOptName_21_1 {
            get {
                return ResourceManager.GetString("EvtOptName_21_1", resourceCulture);
            }
        }
        
        internal static string EvtOptName_21_2 {
            get {
                return ResourceManager.GetString("EvtOptName_21_2", resourceCulture);
            }
        }
        
        internal static string EvtOptName_21_3 {
            get {
                return ResourceManager.GetString("EvtOptName_21_3", resourceCulture);
            }
        }
        
        internal static string EvtOptName_21_4 {
            get {
                return ResourceManager.GetString("EvtOptName_21_4", resourceCulture);
            }
        }
        
        internal static string EvtOptName_21_5 {
            get {
                return ResourceManager.GetString("EvtOptName_21_5", resourceCulture);
            }
        }
        
        internal static string EvtOptName_21_6 {
            get {
                return ResourceManager.GetString("EvtOptName_21_6", resourceCulture);
            }
        }
        
        internal static string EvtOptName_21_7 {
            get {
                return ResourceManager.GetString("EvtOptName_21_7", resourceCulture);
            }
        }
        
        internal static string EvtOptName_39_10_FPX {
            get {
                return ResourceManager.GetString("EvtOptName_39_10_FPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_39_10_RPX {
            get {
                return ResourceManager.GetString("EvtOptName_39_10_RPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_39_20_FPX {
            get {
                return ResourceManager.GetString("EvtOptName_39_20_FPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_39_20_RPX {
            get {
                return ResourceManager.GetString("EvtOptName_39_20_RPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_39_30_FPX {
            get {
                return ResourceManager.GetString("EvtOptName_39_30_FPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_39_30_RPX {
            get {
                return ResourceManager.GetString("EvtOptName_39_30_RPX", resourceCulture);
            }
        }
        
        internal static string EvtOptName_6_1 {
            get {
                return ResourceManager.GetString("EvtOptName_6_1", resourceCulture);
            }
        }
        
        internal static string EvtOptName_6_3 {
            get {
                return ResourceManager.GetString("EvtOptName_6_3", resourceCulture);
            }
        }
        
        internal static string EvtOptName_7_1 {
            get {
                return ResourceManager.GetString("EvtOptName_7_1", resourceCulture);
            }
        }
        
        internal static string EvtOptName_7_3 {
            get {
                return ResourceManager.GetString("EvtOptName_7_3", resourceCulture);
            }
        }
        
        internal static string evtType {
            get {
                return ResourceManager.GetString("evtType", resourceCulture);
            }
        }
        
        internal static string EXTKB {
            get {
                return ResourceManager.GetString("EXTKB", resourceCulture);
            }
        }
        
        internal static string FILE_INVALID {
            get {
                return ResourceManager.GetString("FILE_INVALID", resourceCulture);
            }
        }
        
        internal static string FILE_NOT_READ {
            get {
                return ResourceManager.GetString("FILE_NOT_READ", resourceCulture);
            }
        }
        
        internal static string FileAccessGeneralErrorRead {
            get {
                return ResourceManager.GetString("FileAccessGeneralErrorRead", resourceCulture);
            }
        }
        
        internal static string FileAccessGeneralErrorWrite {
            get {
                return ResourceManager.GetString("FileAccessGeneralErrorWrite", resourceCulture);
            }
        }
        
        internal static string FileAccessSecurityErrorRead {
            get {
                return ResourceManager.GetString("FileAccessSecurityErrorRead", resourceCulture);
            }
        }
        
        internal static string FileAccessSecurityErrorWrite {
            get {
                return ResourceManager.GetString("FileAccessSecurityErrorWrite", resourceCulture);
            }
        }
        
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        internal static string FirmwareChangeError {
            get {
                return ResourceManager.GetString("FirmwareChangeError", resourceCulture);
            }
        }
        
        internal static string FirmwareCode {
            get {
                return ResourceManager.GetString("FirmwareCode", resourceCulture);
            }
        }
        
        internal static string FirmwareCodeRequired {
            get {
                return ResourceManager.GetString("FirmwareCodeRequired", resourceCulture);
            }
        }
        
        internal static string FirmwareFileError {
            get {
                return ResourceManager.GetString("FirmwareFileError", resourceCulture);
            }
        }
        
        internal static string FirmwareMsgCancelText {
            get {
                return ResourceManager.GetString("FirmwareMsgCancelText", resourceCulture);
            }
        }
        
        internal static string FirmwareMsgLoadingNewSoft {
            get {
                return ResourceManager.GetString("FirmwareMsgLoadingNewSoft", resourceCulture);
            }
        }
        
        internal static string FirmwareMsgTitle {
            get {
                return ResourceManager.GetString("FirmwareMsgTitle", resourceCulture);
            }
        }
        
        internal static string firmwareNotVerified {
            get {
                return ResourceManager.GetString("firmwareNotVerified", resourceCulture);
            }
        }
        
        internal static string firmwareSuccess {
            get {
                return ResourceManager.GetString("firmwareSuccess", resourceCulture);
            }
        }
        
        internal static string FirmwareVersionWarning {
            get {
                return ResourceManager.GetString("FirmwareVersionWarning", resourceCulture);
            }
        }
        
        internal static string FirmwareWrongVersion {
            get {
                return ResourceManager.GetString("FirmwareWrongVersion", resourceCulture);
            }
        }
        
        internal static string FlowControl {
            get {
                return ResourceManager.GetString("FlowControl", resourceCulture);
            }
        }
    }
}
