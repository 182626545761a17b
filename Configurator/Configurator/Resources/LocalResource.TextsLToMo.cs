namespace Configurator.Resources {
    internal partial class LocalResource {
        
        internal static string lblEventWatchdogGSM {
            get {
                return ResourceManager.GetString("lblEventWatchdogGSM", resourceCulture);
            }
        }
        
        internal static string lblEventWatchdogWiFi {
            get {
                return ResourceManager.GetString("lblEventWatchdogWiFi", resourceCulture);
            }
        }
        
        internal static string lblFirmChoosePort {
            get {
                return ResourceManager.GetString("lblFirmChoosePort", resourceCulture);
            }
        }
        
        internal static string lblFirmOpenFile {
            get {
                return ResourceManager.GetString("lblFirmOpenFile", resourceCulture);
            }
        }
        
        internal static string lblFirmProgDevice {
            get {
                return ResourceManager.GetString("lblFirmProgDevice", resourceCulture);
            }
        }
        
        internal static string lblFirmUwaga {
            get {
                return ResourceManager.GetString("lblFirmUwaga", resourceCulture);
            }
        }
        
        internal static string lblFirmUwagaText {
            get {
                return ResourceManager.GetString("lblFirmUwagaText", resourceCulture);
            }
        }
        
        internal static string lblFirmwareHardware_Text {
            get {
                return ResourceManager.GetString("lblFirmwareHardware_Text", resourceCulture);
            }
        }
        
        internal static string lblFPXPhonesPhonesToReceivedAutCall {
            get {
                return ResourceManager.GetString("lblFPXPhonesPhonesToReceivedAutCall", resourceCulture);
            }
        }
        
        internal static string lblGD30DialAttempts {
            get {
                return ResourceManager.GetString("lblGD30DialAttempts", resourceCulture);
            }
        }
        
        internal static string lblGD30MsgAckKey {
            get {
                return ResourceManager.GetString("lblGD30MsgAckKey", resourceCulture);
            }
        }
        
        internal static string lblGD30MsgRepeats {
            get {
                return ResourceManager.GetString("lblGD30MsgRepeats", resourceCulture);
            }
        }
        
        internal static string lblGPRSOff {
            get {
                return ResourceManager.GetString("lblGPRSOff", resourceCulture);
            }
        }
        
        internal static string lblGPRSOn {
            get {
                return ResourceManager.GetString("lblGPRSOn", resourceCulture);
            }
        }
        
        internal static string lblIOBlokada {
            get {
                return ResourceManager.GetString("lblIOBlokada", resourceCulture);
            }
        }
        
        internal static string lblIOCzulosc {
            get {
                return ResourceManager.GetString("lblIOCzulosc", resourceCulture);
            }
        }
        
        internal static string lblIONC {
            get {
                return ResourceManager.GetString("lblIONC", resourceCulture);
            }
        }
        
        internal static string lblIONO {
            get {
                return ResourceManager.GetString("lblIONO", resourceCulture);
            }
        }
        
        internal static string lblIOOpoznienie {
            get {
                return ResourceManager.GetString("lblIOOpoznienie", resourceCulture);
            }
        }
        
        internal static string lblIOPartArmInput {
            get {
                return ResourceManager.GetString("lblIOPartArmInput", resourceCulture);
            }
        }
        
        internal static string lblIOPartArmInput_Strefy {
            get {
                return ResourceManager.GetString("lblIOPartArmInput_Strefy", resourceCulture);
            }
        }
        
        internal static string lblIOPartArmInput2 {
            get {
                return ResourceManager.GetString("lblIOPartArmInput2", resourceCulture);
            }
        }
        
        internal static string lblIOPartInfo {
            get {
                return ResourceManager.GetString("lblIOPartInfo", resourceCulture);
            }
        }
        
        internal static string lblIOPartInfo_Strefy {
            get {
                return ResourceManager.GetString("lblIOPartInfo_Strefy", resourceCulture);
            }
        }
        
        internal static string lblIOPartInfo2 {
            get {
                return ResourceManager.GetString("lblIOPartInfo2", resourceCulture);
            }
        }
        
        internal static string lblIOPartInputs {
            get {
                return ResourceManager.GetString("lblIOPartInputs", resourceCulture);
            }
        }
        
        internal static string lblIOPartInputs_Strefy {
            get {
                return ResourceManager.GetString("lblIOPartInputs_Strefy", resourceCulture);
            }
        }
        
        internal static string lblIOPartInputs2 {
            get {
                return ResourceManager.GetString("lblIOPartInputs2", resourceCulture);
            }
        }
        
        internal static string lblIOPartInputsDelayed {
            get {
                return ResourceManager.GetString("lblIOPartInputsDelayed", resourceCulture);
            }
        }
        
        internal static string lblIOSabotaz {
            get {
                return ResourceManager.GetString("lblIOSabotaz", resourceCulture);
            }
        }
        
        internal static string lblIOTrybWejscia {
            get {
                return ResourceManager.GetString("lblIOTrybWejscia", resourceCulture);
            }
        }
        
        internal static string lblLockCount {
            get {
                return ResourceManager.GetString("lblLockCount", resourceCulture);
            }
        }
        
        internal static string lblLockOn {
            get {
                return ResourceManager.GetString("lblLockOn", resourceCulture);
            }
        }
        
        internal static string lblLocks {
            get {
                return ResourceManager.GetString("lblLocks", resourceCulture);
            }
        }
        
        internal static string lblLockTime {
            get {
                return ResourceManager.GetString("lblLockTime", resourceCulture);
            }
        }
        
        internal static string lblMonitInputAntBackup {
            get {
                return ResourceManager.GetString("lblMonitInputAntBackup", resourceCulture);
            }
        }
        
        internal static string lblMonitInputAntMain {
            get {
                return ResourceManager.GetString("lblMonitInputAntMain", resourceCulture);
            }
        }
        
        internal static string lblMonitInputCfgChange {
            get {
                return ResourceManager.GetString("lblMonitInputCfgChange", resourceCulture);
            }
        }
        
        internal static string lblMonitInputCfgChangeStart {
            get {
                return ResourceManager.GetString("lblMonitInputCfgChangeStart", resourceCulture);
            }
        }
        
        internal static string lblMonitInputCLIP {
            get {
                return ResourceManager.GetString("lblMonitInputCLIP", resourceCulture);
            }
        }
        
        internal static string lblMonitInputEthWatchdog {
            get {
                return ResourceManager.GetString("lblMonitInputEthWatchdog", resourceCulture);
            }
        }
        
        internal static string lblMonitInputFirmwareChanged {
            get {
                return ResourceManager.GetString("lblMonitInputFirmwareChanged", resourceCulture);
            }
        }
        
        internal static string lblMonitInputFirmwareUpgradeStart {
            get {
                return ResourceManager.GetString("lblMonitInputFirmwareUpgradeStart", resourceCulture);
            }
        }
        
        internal static string lblMonitInputLimitSMS {
            get {
                return ResourceManager.GetString("lblMonitInputLimitSMS", resourceCulture);
            }
        }
        
        internal static string lblMonitInputLocks {
            get {
                return ResourceManager.GetString("lblMonitInputLocks", resourceCulture);
            }
        }
        
        internal static string lblMonitInputSimSwitch1 {
            get {
                return ResourceManager.GetString("lblMonitInputSimSwitch1", resourceCulture);
            }
        }
        
        internal static string lblMonitInputSimSwitch2 {
            get {
                return ResourceManager.GetString("lblMonitInputSimSwitch2", resourceCulture);
            }
        }
        
        internal static string lblMonitLowVoltage {
            get {
                return ResourceManager.GetString("lblMonitLowVoltage", resourceCulture);
            }
        }
        
        internal static string lblMonitPowerLoss {
            get {
                return ResourceManager.GetString("lblMonitPowerLoss", resourceCulture);
            }
        }
        
        internal static string lblOutputsControlTimer {
            get {
                return ResourceManager.GetString("lblOutputsControlTimer", resourceCulture);
            }
        }
        
        internal static string lblPersistentLocks {
            get {
                return ResourceManager.GetString("lblPersistentLocks", resourceCulture);
            }
        }
        
        internal static string lblPhone1DTMFNumberLX20G {
            get {
                return ResourceManager.GetString("lblPhone1DTMFNumberLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhone1FailAttemptsLX20G {
            get {
                return ResourceManager.GetString("lblPhone1FailAttemptsLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhone1FailTimeoutLX20G {
            get {
                return ResourceManager.GetString("lblPhone1FailTimeoutLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhone1FailTimeoutUnitLX20G {
            get {
                return ResourceManager.GetString("lblPhone1FailTimeoutUnitLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhone2DTMFNumberLX20G {
            get {
                return ResourceManager.GetString("lblPhone2DTMFNumberLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneAckDelay {
            get {
                return ResourceManager.GetString("lblPhoneAckDelay", resourceCulture);
            }
        }
        
        internal static string lblPhoneAckDelayUnit {
            get {
                return ResourceManager.GetString("lblPhoneAckDelayUnit", resourceCulture);
            }
        }
        
        internal static string lblPhoneCPLX20G {
            get {
                return ResourceManager.GetString("lblPhoneCPLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneDTMFNumber {
            get {
                return ResourceManager.GetString("lblPhoneDTMFNumber", resourceCulture);
            }
        }
        
        internal static string lblPhoneLineFailTimeLX20G {
            get {
                return ResourceManager.GetString("lblPhoneLineFailTimeLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLineFailTimeUnitLX20G {
            get {
                return ResourceManager.GetString("lblPhoneLineFailTimeUnitLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLineGenDialtoneUnit {
            get {
                return ResourceManager.GetString("lblPhoneLineGenDialtoneUnit", resourceCulture);
            }
        }
        
        internal static string lblPhoneLineMinExtVolLevel {
            get {
                return ResourceManager.GetString("lblPhoneLineMinExtVolLevel", resourceCulture);
            }
        }
        
        internal static string lblPhoneLineMinExtVolTime {
            get {
                return ResourceManager.GetString("lblPhoneLineMinExtVolTime", resourceCulture);
            }
        }
        
        internal static string lblPhoneLineMinExtVolTimeUnit {
            get {
                return ResourceManager.GetString("lblPhoneLineMinExtVolTimeUnit", resourceCulture);
            }
        }
        
        internal static string lblPhoneLineNumberTimeoutLX20G {
            get {
                return ResourceManager.GetString("lblPhoneLineNumberTimeoutLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLineNumberTimeoutUnitLX20G {
            get {
                return ResourceManager.GetString("lblPhoneLineNumberTimeoutUnitLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLinePrefixCurrentLX20G {
            get {
                return ResourceManager.GetString("lblPhoneLinePrefixCurrentLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLinePrefixDescryptionLX20G {
            get {
                return ResourceManager.GetString("lblPhoneLinePrefixDescryptionLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLinePrefixGSMLX20G {
            get {
                return ResourceManager.GetString("lblPhoneLinePrefixGSMLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLinePrefixPSTNLX20G {
            get {
                return ResourceManager.GetString("lblPhoneLinePrefixPSTNLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLinePrefixServerLX20G {
            get {
                return ResourceManager.GetString("lblPhoneLinePrefixServerLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLinePrio0LX20G {
            get {
                return ResourceManager.GetString("lblPhoneLinePrio0LX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLinePrio1LX20G {
            get {
                return ResourceManager.GetString("lblPhoneLinePrio1LX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLinePrio2LX20G {
            get {
                return ResourceManager.GetString("lblPhoneLinePrio2LX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLinePrioLX20G {
            get {
                return ResourceManager.GetString("lblPhoneLinePrioLX20G", resourceCulture);
            }
        }
        
        internal static string lblPhoneLineReportOffhookIdleUnit {
            get {
                return ResourceManager.GetString("lblPhoneLineReportOffhookIdleUnit", resourceCulture);
            }
        }
        
        internal static string lblPhoneLineReportOffhookTimeoutUnit {
            get {
                return ResourceManager.GetString("lblPhoneLineReportOffhookTimeoutUnit", resourceCulture);
            }
        }
        
        internal static string lblPhoneProtocol {
            get {
                return ResourceManager.GetString("lblPhoneProtocol", resourceCulture);
            }
        }
        
        internal static string lblRestMaxSMS {
            get {
                return ResourceManager.GetString("lblRestMaxSMS", resourceCulture);
            }
        }
        
        internal static string lblRestResetCounter {
            get {
                return ResourceManager.GetString("lblRestResetCounter", resourceCulture);
            }
        }
        
        internal static string lblRestrictedSettings {
            get {
                return ResourceManager.GetString("lblRestrictedSettings", resourceCulture);
            }
        }
        
        internal static string lblRS232SendBufferAfterChar {
            get {
                return ResourceManager.GetString("lblRS232SendBufferAfterChar", resourceCulture);
            }
        }
        
        internal static string lblRS232SendBufferAfterCharacterCount {
            get {
                return ResourceManager.GetString("lblRS232SendBufferAfterCharacterCount", resourceCulture);
            }
        }
        
        internal static string lblRS232SendBufferAfterCharacterCountUnit {
            get {
                return ResourceManager.GetString("lblRS232SendBufferAfterCharacterCountUnit", resourceCulture);
            }
        }
        
        internal static string lblRS232SendBufferAfterCharNone {
            get {
                return ResourceManager.GetString("lblRS232SendBufferAfterCharNone", resourceCulture);
            }
        }
        
        internal static string lblRS232SendBufferAfterTime {
            get {
                return ResourceManager.GetString("lblRS232SendBufferAfterTime", resourceCulture);
            }
        }
        
        internal static string lblRS232SendBufferAfterTimeUnit {
            get {
                return ResourceManager.GetString("lblRS232SendBufferAfterTimeUnit", resourceCulture);
            }
        }
        
        internal static string lblRS232TestMessage {
            get {
                return ResourceManager.GetString("lblRS232TestMessage", resourceCulture);
            }
        }
        
        internal static string lblRS232TestMessageCheckPeriod {
            get {
                return ResourceManager.GetString("lblRS232TestMessageCheckPeriod", resourceCulture);
            }
        }
        
        internal static string lblRS232TestMessageCheckPeriodUnits {
            get {
                return ResourceManager.GetString("lblRS232TestMessageCheckPeriodUnits", resourceCulture);
            }
        }
        
        internal static string lblSecureKeyGPRS {
            get {
                return ResourceManager.GetString("lblSecureKeyGPRS", resourceCulture);
            }
        }
        
        internal static string lblSecureKeySMS {
            get {
                return ResourceManager.GetString("lblSecureKeySMS", resourceCulture);
            }
        }
        
        internal static string lblSecureKeyWiFi {
            get {
                return ResourceManager.GetString("lblSecureKeyWiFi", resourceCulture);
            }
        }
        
        internal static string lblSMSForward {
            get {
                return ResourceManager.GetString("lblSMSForward", resourceCulture);
            }
        }
        
        internal static string lblSMSForwardInfo {
            get {
                return ResourceManager.GetString("lblSMSForwardInfo", resourceCulture);
            }
        }
        
        internal static string lblSMSForwardPhoneDst {
            get {
                return ResourceManager.GetString("lblSMSForwardPhoneDst", resourceCulture);
            }
        }
        
        internal static string lblSMSForwardPhoneSrc {
            get {
                return ResourceManager.GetString("lblSMSForwardPhoneSrc", resourceCulture);
            }
        }
        
        internal static string lblSMSOff {
            get {
                return ResourceManager.GetString("lblSMSOff", resourceCulture);
            }
        }
        
        internal static string lblSMSOn {
            get {
                return ResourceManager.GetString("lblSMSOn", resourceCulture);
            }
        }
        
        internal static string lblSMSStatusChars {
            get {
                return ResourceManager.GetString("lblSMSStatusChars", resourceCulture);
            }
        }
        
        internal static string lblSMSStatusNieWystepuje {
            get {
                return ResourceManager.GetString("lblSMSStatusNieWystepuje", resourceCulture);
            }
        }
        
        internal static string lblSMSStatusWystepuje {
            get {
                return ResourceManager.GetString("lblSMSStatusWystepuje", resourceCulture);
            }
        }
        
        internal static string lblTemporarLocks {
            get {
                return ResourceManager.GetString("lblTemporarLocks", resourceCulture);
            }
        }
        
        internal static string lblWiFiOff {
            get {
                return ResourceManager.GetString("lblWiFiOff", resourceCulture);
            }
        }
        
        internal static string lblWiFiOn {
            get {
                return ResourceManager.GetString("lblWiFiOn", resourceCulture);
            }
        }
        
        internal static string lblWyjscieDod {
            get {
                return ResourceManager.GetString("lblWyjscieDod", resourceCulture);
            }
        }
        
        internal static string Level {
            get {
                return ResourceManager.GetString("Level", resourceCulture);
            }
        }
        
        internal static string linkAGDeviceParamsAkcelerometrMANDOWN {
            get {
                return ResourceManager.GetString("linkAGDeviceParamsAkcelerometrMANDOWN", resourceCulture);
            }
        }
        
        internal static string linkAGDeviceParamsAkcelerometrTILT {
            get {
                return ResourceManager.GetString("linkAGDeviceParamsAkcelerometrTILT", resourceCulture);
            }
        }
        
        internal static string listen {
            get {
                return ResourceManager.GetString("listen", resourceCulture);
            }
        }
        
        internal static string Locks {
            get {
                return ResourceManager.GetString("Locks", resourceCulture);
            }
        }
        
        internal static string LogFilename {
            get {
                return ResourceManager.GetString("LogFilename", resourceCulture);
            }
        }
        
        internal static string LogFilenameNotActive {
            get {
                return ResourceManager.GetString("LogFilenameNotActive", resourceCulture);
            }
        }
        
        internal static string Lost2G {
            get {
                return ResourceManager.GetString("Lost2G", resourceCulture);
            }
        }
        
        internal static string Lost3G {
            get {
                return ResourceManager.GetString("Lost3G", resourceCulture);
            }
        }
        
        internal static string Lost4G {
            get {
                return ResourceManager.GetString("Lost4G", resourceCulture);
            }
        }
        
        internal static string LowSensitivity {
            get {
                return ResourceManager.GetString("LowSensitivity", resourceCulture);
            }
        }
        
        internal static string mainDevice {
            get {
                return ResourceManager.GetString("mainDevice", resourceCulture);
            }
        }
        
        internal static string MainSystem {
            get {
                return ResourceManager.GetString("MainSystem", resourceCulture);
            }
        }
        
        internal static string Mask {
            get {
                return ResourceManager.GetString("Mask", resourceCulture);
            }
        }
        
        internal static string mConnection {
            get {
                return ResourceManager.GetString("mConnection", resourceCulture);
            }
        }
        
        internal static string mConnectionConfiguration {
            get {
                return ResourceManager.GetString("mConnectionConfiguration", resourceCulture);
            }
        }
        
        internal static string mConnectionRead {
            get {
                return ResourceManager.GetString("mConnectionRead", resourceCulture);
            }
        }
        
        internal static string mConnectionRestoreDefault {
            get {
                return ResourceManager.GetString("mConnectionRestoreDefault", resourceCulture);
            }
        }
        
        internal static string mConnectionRestoreDefaultWarning {
            get {
                return ResourceManager.GetString("mConnectionRestoreDefaultWarning", resourceCulture);
            }
        }
        
        internal static string mConnectionWrite {
            get {
                return ResourceManager.GetString("mConnectionWrite", resourceCulture);
            }
        }
        
        internal static string mCustom {
            get {
                return ResourceManager.GetString("mCustom", resourceCulture);
            }
        }
        
        internal static string menuAccessControl {
            get {
                return ResourceManager.GetString("menuAccessControl", resourceCulture);
            }
        }
        
        internal static string menuCP {
            get {
                return ResourceManager.GetString("menuCP", resourceCulture);
            }
        }
        
        internal static string menuEthernet {
            get {
                return ResourceManager.GetString("menuEthernet", resourceCulture);
            }
        }
        
        internal static string menuGPRS {
            get {
                return ResourceManager.GetString("menuGPRS", resourceCulture);
            }
        }
        
        internal static string mFile {
            get {
                return ResourceManager.GetString("mFile", resourceCulture);
            }
        }
        
        internal static string mFileArchivization {
            get {
                return ResourceManager.GetString("mFileArchivization", resourceCulture);
            }
        }
        
        internal static string mFileArchivizationOff {
            get {
                return ResourceManager.GetString("mFileArchivizationOff", resourceCulture);
            }
        }
        
        internal static string mFileArchivizationOn {
            get {
                return ResourceManager.GetString("mFileArchivizationOn", resourceCulture);
            }
        }
        
        internal static string mFileExit {
            get {
                return ResourceManager.GetString("mFileExit", resourceCulture);
            }
        }
        
        internal static string mFileLanguage {
            get {
                return ResourceManager.GetString("mFileLanguage", resourceCulture);
            }
        }
        
        internal static string mFileNew {
            get {
                return ResourceManager.GetString("mFileNew", resourceCulture);
            }
        }
        
        internal static string mFileOpen {
            get {
                return ResourceManager.GetString("mFileOpen", resourceCulture);
            }
        }
        
        internal static string mGrade3 {
            get {
                return ResourceManager.GetString("mGrade3", resourceCulture);
            }
        }
        
        internal static string mHelp {
            get {
                return ResourceManager.GetString("mHelp", resourceCulture);
            }
        }
        
        internal static string mHelpAbout {
            get {
                return ResourceManager.GetString("mHelpAbout", resourceCulture);
            }
        }
        
        internal static string MicSpk_Event_1 {
            get {
                return ResourceManager.GetString("MicSpk_Event_1", resourceCulture);
            }
        }
        
        internal static string MicSpk_Event_2 {
            get {
                return ResourceManager.GetString("MicSpk_Event_2", resourceCulture);
            }
        }
        
        internal static string MicSpk_Event_3 {
            get {
                return ResourceManager.GetString("MicSpk_Event_3", resourceCulture);
            }
        }
        
        internal static string MicSpk_Event_4 {
            get {
                return ResourceManager.GetString("MicSpk_Event_4", resourceCulture);
            }
        }
        
        internal static string MicSpk_Event_5 {
            get {
                return ResourceManager.GetString("MicSpk_Event_5", resourceCulture);
            }
        }
        
        internal static string MicSpk_Event_6 {
            get {
                return ResourceManager.GetString("MicSpk_Event_6", resourceCulture);
            }
        }
        
        internal static string MicSpk_Event_7 {
            get {
                return ResourceManager.GetString("MicSpk_Event_7", resourceCulture);
            }
        }
        
        internal static string Missing_ {
            get {
                return ResourceManager.GetString("Missing:", resourceCulture);
            }
        }
        
        internal static string MobileDataTransmission {
            get {
                return ResourceManager.GetString("MobileDataTransmission", resourceCulture);
            }
        }
        
        internal static string ModemGSM {
            get {
                return ResourceManager.GetString("ModemGSM", resourceCulture);
            }
        }
        
        internal static string ModemReset {
            get {
                return ResourceManager.GetString("ModemReset", resourceCulture);
            }
        }
        
        internal static string MonitorAccessCode {
            get {
                return ResourceManager.GetString("MonitorAccessCode", resourceCulture);
            }
        }
        
        internal static string MonitorDataIsEncrypted {
            get {
                return ResourceManager.GetString("MonitorDataIsEncrypted", resourceCulture);
            }
        }
        
        internal static string MonitorEventCMDArgsPattern {
            get {
                return ResourceManager.GetString("MonitorEventCMDArgsPattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication0 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication0", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication1 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication1", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication10 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication10", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication11 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication11", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication12 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication12", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication13 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication13", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication14 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication14", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication15 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication15", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication16 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication16", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication17 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication17", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication18 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication18", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication19 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication19", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication2 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication2", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication20 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication20", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication21 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication21", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication22 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication22", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication23 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication23", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication24 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication24", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication25 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication25", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication26 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication26", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication27 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication27", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication28 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication28", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication29 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication29", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication3 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication3", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication30 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication30", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication31 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication31", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication32 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication32", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication33 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication33", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication34 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication34", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication35 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication35", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication36 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication36", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication37 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication37", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication38 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication38", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication39 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication39", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication4 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication4", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication40 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication40", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication41 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication41", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication42 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication42", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication43 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication43", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication44 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication44", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication45 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication45", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication46 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication46", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication47 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication47", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication48 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication48", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication49 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication49", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication5 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication5", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication50 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication50", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication51 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication51", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication52 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication52", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication53 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication53", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication54 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication54", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication55 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication55", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication56 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication56", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication57 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication57", resourceCulture);
            }
        }
    }
}
