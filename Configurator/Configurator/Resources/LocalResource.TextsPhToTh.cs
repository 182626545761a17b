namespace Configurator.Resources {
    using System;
    
    
    internal partial class LocalResource {

        internal static string PhoneNumberAlreadyExists {
            get {
                return ResourceManager.GetString("PhoneNumberAlreadyExists", resourceCulture);
            }
        }
        
        internal static string PIN {
            get {
                return ResourceManager.GetString("PIN", resourceCulture);
            }
        }
        
        internal static string PositionGPS {
            get {
                return ResourceManager.GetString("PositionGPS", resourceCulture);
            }
        }
        
        internal static string Powrot {
            get {
                return ResourceManager.GetString("Powrot", resourceCulture);
            }
        }
        
        internal static string PozycjaSpoczynkowa {
            get {
                return ResourceManager.GetString("PozycjaSpoczynkowa", resourceCulture);
            }
        }
        
        internal static string Progress {
            get {
                return ResourceManager.GetString("Progress", resourceCulture);
            }
        }
        
        internal static string PrzyspieszenieOsiWzgledemG {
            get {
                return ResourceManager.GetString("PrzyspieszenieOsiWzgledemG", resourceCulture);
            }
        }
        
        internal static string radioOffhookAfter {
            get {
                return ResourceManager.GetString("radioOffhookAfter", resourceCulture);
            }
        }
        
        internal static string radioOffhookDefault {
            get {
                return ResourceManager.GetString("radioOffhookDefault", resourceCulture);
            }
        }
        
        internal static string rbtDialerBoth {
            get {
                return ResourceManager.GetString("rbtDialerBoth", resourceCulture);
            }
        }
        
        internal static string rbtDialerDontUse {
            get {
                return ResourceManager.GetString("rbtDialerDontUse", resourceCulture);
            }
        }
        
        internal static string rbtDialerOne {
            get {
                return ResourceManager.GetString("rbtDialerOne", resourceCulture);
            }
        }
        
        internal static string rbtPhoneDTMFAckNone {
            get {
                return ResourceManager.GetString("rbtPhoneDTMFAckNone", resourceCulture);
            }
        }
        
        internal static string rdoAllowChoosen {
            get {
                return ResourceManager.GetString("rdoAllowChoosen", resourceCulture);
            }
        }
        
        internal static string rdoRestAllowAll {
            get {
                return ResourceManager.GetString("rdoRestAllowAll", resourceCulture);
            }
        }
        
        internal static string rdoRestDenyAll {
            get {
                return ResourceManager.GetString("rdoRestDenyAll", resourceCulture);
            }
        }
        
        internal static string rdoSecProtTCP {
            get {
                return ResourceManager.GetString("rdoSecProtTCP", resourceCulture);
            }
        }
        
        internal static string rdoSecProtUDP {
            get {
                return ResourceManager.GetString("rdoSecProtUDP", resourceCulture);
            }
        }
        
        internal static string rdoSecureProtEncoding {
            get {
                return ResourceManager.GetString("rdoSecureProtEncoding", resourceCulture);
            }
        }
        
        internal static string rdoSecureProtWithoutEncoding {
            get {
                return ResourceManager.GetString("rdoSecureProtWithoutEncoding", resourceCulture);
            }
        }
        
        internal static string ReadFromBegining {
            get {
                return ResourceManager.GetString("ReadFromBegining", resourceCulture);
            }
        }
        
        internal static string ReadFromEnd {
            get {
                return ResourceManager.GetString("ReadFromEnd", resourceCulture);
            }
        }
        
        internal static string ReadFromFileFailure {
            get {
                return ResourceManager.GetString("ReadFromFileFailure", resourceCulture);
            }
        }
        
        internal static string ReadFromFileNoData {
            get {
                return ResourceManager.GetString("ReadFromFileNoData", resourceCulture);
            }
        }
        
        internal static string ReadFromFileSuccess {
            get {
                return ResourceManager.GetString("ReadFromFileSuccess", resourceCulture);
            }
        }
        
        internal static string READING_CPX_USERS_DATA {
            get {
                return ResourceManager.GetString("READING_CPX_USERS_DATA", resourceCulture);
            }
        }
        
        internal static string recv_Title {
            get {
                return ResourceManager.GetString("recv_Title", resourceCulture);
            }
        }
        
        internal static string RegularUser {
            get {
                return ResourceManager.GetString("RegularUser", resourceCulture);
            }
        }
        
        internal static string remainingCharactersLabel_Text {
            get {
                return ResourceManager.GetString("remainingCharactersLabel.Text", resourceCulture);
            }
        }
        
        internal static string RemoteController {
            get {
                return ResourceManager.GetString("RemoteController", resourceCulture);
            }
        }
        
        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        internal static string RemoveAll {
            get {
                return ResourceManager.GetString("RemoveAll", resourceCulture);
            }
        }
        
        internal static string removeString {
            get {
                return ResourceManager.GetString("removeString", resourceCulture);
            }
        }
        
        internal static string resetAfterTime {
            get {
                return ResourceManager.GetString("resetAfterTime", resourceCulture);
            }
        }
        
        internal static string ResetAndPoweroff {
            get {
                return ResourceManager.GetString("ResetAndPoweroff", resourceCulture);
            }
        }
        
        internal static string resetDevice {
            get {
                return ResourceManager.GetString("resetDevice", resourceCulture);
            }
        }
        
        internal static string resetEth {
            get {
                return ResourceManager.GetString("resetEth", resourceCulture);
            }
        }
        
        internal static string resetModem {
            get {
                return ResourceManager.GetString("resetModem", resourceCulture);
            }
        }
        
        internal static string resetOutputsControl {
            get {
                return ResourceManager.GetString("resetOutputsControl", resourceCulture);
            }
        }
        
        internal static string resetWiFi {
            get {
                return ResourceManager.GetString("resetWiFi", resourceCulture);
            }
        }
        
        internal static string Restore2G {
            get {
                return ResourceManager.GetString("Restore2G", resourceCulture);
            }
        }
        
        internal static string Restore3G {
            get {
                return ResourceManager.GetString("Restore3G", resourceCulture);
            }
        }
        
        internal static string Restore4G {
            get {
                return ResourceManager.GetString("Restore4G", resourceCulture);
            }
        }
        
        internal static string restoreDefaultSettings {
            get {
                return ResourceManager.GetString("restoreDefaultSettings", resourceCulture);
            }
        }
        
        internal static string Restrictions_GSM {
            get {
                return ResourceManager.GetString("Restrictions_GSM", resourceCulture);
            }
        }
        
        internal static string Restrictions_RC {
            get {
                return ResourceManager.GetString("Restrictions_RC", resourceCulture);
            }
        }
        
        internal static string Restrictions_SMS_CSD {
            get {
                return ResourceManager.GetString("Restrictions_SMS_CSD", resourceCulture);
            }
        }
        
        internal static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        internal static string RevealCodes {
            get {
                return ResourceManager.GetString("RevealCodes", resourceCulture);
            }
        }
        
        internal static string Reverse {
            get {
                return ResourceManager.GetString("Reverse", resourceCulture);
            }
        }
        
        internal static string RS_BT_SWITCH {
            get {
                return ResourceManager.GetString("RS_BT_SWITCH", resourceCulture);
            }
        }
        
        internal static string RS_BT_TAKEOVER {
            get {
                return ResourceManager.GetString("RS_BT_TAKEOVER", resourceCulture);
            }
        }
        
        internal static string RS_CONNECT_TO_PORT {
            get {
                return ResourceManager.GetString("RS_CONNECT_TO_PORT", resourceCulture);
            }
        }
        
        internal static string RS_NO_INFORMATION_ABOUT_FIRMWARE {
            get {
                return ResourceManager.GetString("RS_NO_INFORMATION_ABOUT_FIRMWARE", resourceCulture);
            }
        }
        
        internal static string RS_PORT_IN_USE {
            get {
                return ResourceManager.GetString("RS_PORT_IN_USE", resourceCulture);
            }
        }
        
        internal static string RS_WRONG_ADDRESS {
            get {
                return ResourceManager.GetString("RS_WRONG_ADDRESS", resourceCulture);
            }
        }
        
        internal static string RS_WRONG_PIN_CODE {
            get {
                return ResourceManager.GetString("RS_WRONG_PIN_CODE", resourceCulture);
            }
        }
        
        internal static string RS_WRONG_RESPONSE {
            get {
                return ResourceManager.GetString("RS_WRONG_RESPONSE", resourceCulture);
            }
        }
        
        internal static string RS232Tests {
            get {
                return ResourceManager.GetString("RS232Tests", resourceCulture);
            }
        }
        
        internal static string RSString {
            get {
                return ResourceManager.GetString("RSString", resourceCulture);
            }
        }
        
        internal static string RunDeviceMonitorApplication {
            get {
                return ResourceManager.GetString("RunDeviceMonitorApplication", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string saveConfigChkBox {
            get {
                return ResourceManager.GetString("saveConfigChkBox", resourceCulture);
            }
        }
        
        internal static string savefile_Title {
            get {
                return ResourceManager.GetString("savefile_Title", resourceCulture);
            }
        }
        
        internal static string SaveToFileFailure {
            get {
                return ResourceManager.GetString("SaveToFileFailure", resourceCulture);
            }
        }
        
        internal static string SaveToFileSuccess {
            get {
                return ResourceManager.GetString("SaveToFileSuccess", resourceCulture);
            }
        }
        
        internal static string SaveUsers {
            get {
                return ResourceManager.GetString("SaveUsers", resourceCulture);
            }
        }
        
        internal static string SaveWireless {
            get {
                return ResourceManager.GetString("SaveWireless", resourceCulture);
            }
        }
        
        internal static string SaveWith {
            get {
                return ResourceManager.GetString("SaveWith", resourceCulture);
            }
        }
        
        internal static string Schedule {
            get {
                return ResourceManager.GetString("Schedule", resourceCulture);
            }
        }
        
        internal static string selectString {
            get {
                return ResourceManager.GetString("selectString", resourceCulture);
            }
        }
        
        internal static string send_Title {
            get {
                return ResourceManager.GetString("send_Title", resourceCulture);
            }
        }
        
        internal static string SendEventInfo {
            get {
                return ResourceManager.GetString("SendEventInfo", resourceCulture);
            }
        }
        
        internal static string SendEventInfoBySMS {
            get {
                return ResourceManager.GetString("SendEventInfoBySMS", resourceCulture);
            }
        }
        
        internal static string SendWithoutCommunicationSettings {
            get {
                return ResourceManager.GetString("SendWithoutCommunicationSettings", resourceCulture);
            }
        }
        
        internal static string separator {
            get {
                return ResourceManager.GetString("separator", resourceCulture);
            }
        }
        
        internal static string SERIALerror {
            get {
                return ResourceManager.GetString("SERIALerror", resourceCulture);
            }
        }
        
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        internal static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        internal static string ServerPrimary {
            get {
                return ResourceManager.GetString("ServerPrimary", resourceCulture);
            }
        }
        
        internal static string ServerSecondary {
            get {
                return ResourceManager.GetString("ServerSecondary", resourceCulture);
            }
        }
        
        internal static string Service {
            get {
                return ResourceManager.GetString("Service", resourceCulture);
            }
        }
        
        internal static string ServiceCodeRequired {
            get {
                return ResourceManager.GetString("ServiceCodeRequired", resourceCulture);
            }
        }
        
        internal static string SetTime {
            get {
                return ResourceManager.GetString("SetTime", resourceCulture);
            }
        }
        
        internal static string SetTimeError {
            get {
                return ResourceManager.GetString("SetTimeError", resourceCulture);
            }
        }
        
        internal static string SetTimeOK {
            get {
                return ResourceManager.GetString("SetTimeOK", resourceCulture);
            }
        }
        
        internal static string signal2G {
            get {
                return ResourceManager.GetString("signal2G", resourceCulture);
            }
        }
        
        internal static string signal3G {
            get {
                return ResourceManager.GetString("signal3G", resourceCulture);
            }
        }
        
        internal static string signal4G {
            get {
                return ResourceManager.GetString("signal4G", resourceCulture);
            }
        }
        
        internal static string signalGSM {
            get {
                return ResourceManager.GetString("signalGSM", resourceCulture);
            }
        }
        
        internal static string SignalStrength {
            get {
                return ResourceManager.GetString("SignalStrength", resourceCulture);
            }
        }
        
        internal static string signalWiFi {
            get {
                return ResourceManager.GetString("signalWiFi", resourceCulture);
            }
        }
        
        internal static string SIMTemplate {
            get {
                return ResourceManager.GetString("SIMTemplate", resourceCulture);
            }
        }
        
        internal static string SkipInitialState {
            get {
                return ResourceManager.GetString("SkipInitialState", resourceCulture);
            }
        }
        
        internal static string sleepArmed {
            get {
                return ResourceManager.GetString("sleepArmed", resourceCulture);
            }
        }
        
        internal static string SleepWhenBattBelow {
            get {
                return ResourceManager.GetString("SleepWhenBattBelow", resourceCulture);
            }
        }
        
        internal static string SMS {
            get {
                return ResourceManager.GetString("SMS", resourceCulture);
            }
        }
        
        internal static string SMSChannel {
            get {
                return ResourceManager.GetString("SMSChannel", resourceCulture);
            }
        }
        
        internal static string SMSContents {
            get {
                return ResourceManager.GetString("SMSContents", resourceCulture);
            }
        }
        
        internal static string SMSLimit {
            get {
                return ResourceManager.GetString("SMSLimit", resourceCulture);
            }
        }
        
        internal static string SMSMessagesContents {
            get {
                return ResourceManager.GetString("SMSMessagesContents", resourceCulture);
            }
        }
        
        internal static string SMSNotification {
            get {
                return ResourceManager.GetString("SMSNotification", resourceCulture);
            }
        }
        
        internal static string SMSNotification_Messages_Header_Content {
            get {
                return ResourceManager.GetString("SMSNotification_Messages_Header_Content", resourceCulture);
            }
        }
        
        internal static string SMSNotification_Messages_Header_Index {
            get {
                return ResourceManager.GetString("SMSNotification_Messages_Header_Index", resourceCulture);
            }
        }
        
        internal static string SMSNotification_Phones_Header_Index {
            get {
                return ResourceManager.GetString("SMSNotification_Phones_Header_Index", resourceCulture);
            }
        }
        
        internal static string SMSNotification_Phones_Header_Number {
            get {
                return ResourceManager.GetString("SMSNotification_Phones_Header_Number", resourceCulture);
            }
        }
        
        internal static string SMSTestEvery {
            get {
                return ResourceManager.GetString("SMSTestEvery", resourceCulture);
            }
        }
        
        internal static string SMSValidyPeriod10Minutes {
            get {
                return ResourceManager.GetString("SMSValidyPeriod10Minutes", resourceCulture);
            }
        }
        
        internal static string SMSValidyPeriod12Hours {
            get {
                return ResourceManager.GetString("SMSValidyPeriod12Hours", resourceCulture);
            }
        }
        
        internal static string SMSValidyPeriod15Minutes {
            get {
                return ResourceManager.GetString("SMSValidyPeriod15Minutes", resourceCulture);
            }
        }
        
        internal static string SMSValidyPeriod1Day {
            get {
                return ResourceManager.GetString("SMSValidyPeriod1Day", resourceCulture);
            }
        }
        
        internal static string SMSValidyPeriod1Hour {
            get {
                return ResourceManager.GetString("SMSValidyPeriod1Hour", resourceCulture);
            }
        }
        
        internal static string SMSValidyPeriod2Hours {
            get {
                return ResourceManager.GetString("SMSValidyPeriod2Hours", resourceCulture);
            }
        }
        
        internal static string SMSValidyPeriod30Minutes {
            get {
                return ResourceManager.GetString("SMSValidyPeriod30Minutes", resourceCulture);
            }
        }
        
        internal static string SMSValidyPeriod5Minutes {
            get {
                return ResourceManager.GetString("SMSValidyPeriod5Minutes", resourceCulture);
            }
        }
        
        internal static string SMSValidyPeriod6Hours {
            get {
                return ResourceManager.GetString("SMSValidyPeriod6Hours", resourceCulture);
            }
        }
        
        internal static string SMSValidyPeriod7Days {
            get {
                return ResourceManager.GetString("SMSValidyPeriod7Days", resourceCulture);
            }
        }
        
        internal static string SMSValidyPeriodMAX {
            get {
                return ResourceManager.GetString("SMSValidyPeriodMAX", resourceCulture);
            }
        }
        
        internal static string SN {
            get {
                return ResourceManager.GetString("SN", resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        internal static string started {
            get {
                return ResourceManager.GetString("started", resourceCulture);
            }
        }
        
        internal static string Startup {
            get {
                return ResourceManager.GetString("Startup", resourceCulture);
            }
        }
        
        internal static string StateCPX200NW {
            get {
                return ResourceManager.GetString("StateCPX200NW", resourceCulture);
            }
        }
        
        internal static string Static {
            get {
                return ResourceManager.GetString("Static", resourceCulture);
            }
        }
        
        internal static string status {
            get {
                return ResourceManager.GetString("status", resourceCulture);
            }
        }
        
        internal static string StatusCanBePresentedOnlyInTheStandAloneDeviceMoniorApplication {
            get {
                return ResourceManager.GetString("StatusCanBePresentedOnlyInTheStandAloneDeviceMoniorApplication", resourceCulture);
            }
        }
        
        internal static string StepCheckAccessCode {
            get {
                return ResourceManager.GetString("StepCheckAccessCode", resourceCulture);
            }
        }
        
        internal static string StepCheckPIN {
            get {
                return ResourceManager.GetString("StepCheckPIN", resourceCulture);
            }
        }
        
        internal static string StepCheckPINOSM {
            get {
                return ResourceManager.GetString("StepCheckPINOSM", resourceCulture);
            }
        }
        
        internal static string StepCloseConnection {
            get {
                return ResourceManager.GetString("StepCloseConnection", resourceCulture);
            }
        }
        
        internal static string StepDeviceHistoryUnsupported {
            get {
                return ResourceManager.GetString("StepDeviceHistoryUnsupported", resourceCulture);
            }
        }
        
        internal static string StepErrorDataTooBig {
            get {
                return ResourceManager.GetString("StepErrorDataTooBig", resourceCulture);
            }
        }
        
        internal static string StepGetDeviceConfig {
            get {
                return ResourceManager.GetString("StepGetDeviceConfig", resourceCulture);
            }
        }
        
        internal static string StepGetDeviceEventHistory {
            get {
                return ResourceManager.GetString("StepGetDeviceEventHistory", resourceCulture);
            }
        }
        
        internal static string StepGetDeviceInfo {
            get {
                return ResourceManager.GetString("StepGetDeviceInfo", resourceCulture);
            }
        }
        
        internal static string StepModemConfigSwap {
            get {
                return ResourceManager.GetString("StepModemConfigSwap", resourceCulture);
            }
        }
        
        internal static string StepModemConnectionAttempt {
            get {
                return ResourceManager.GetString("StepModemConnectionAttempt", resourceCulture);
            }
        }
        
        internal static string StepModemConnectionFailed {
            get {
                return ResourceManager.GetString("StepModemConnectionFailed", resourceCulture);
            }
        }
        
        internal static string StepModemConnectionSuccess {
            get {
                return ResourceManager.GetString("StepModemConnectionSuccess", resourceCulture);
            }
        }
        
        internal static string StepModemDisc {
            get {
                return ResourceManager.GetString("StepModemDisc", resourceCulture);
            }
        }
        
        internal static string StepModemFirmwareSwap {
            get {
                return ResourceManager.GetString("StepModemFirmwareSwap", resourceCulture);
            }
        }
        
        internal static string StepModemInit {
            get {
                return ResourceManager.GetString("StepModemInit", resourceCulture);
            }
        }
        
        internal static string StepModemInitFailed {
            get {
                return ResourceManager.GetString("StepModemInitFailed", resourceCulture);
            }
        }
        
        internal static string StepModemSecondConnectionAttempt {
            get {
                return ResourceManager.GetString("StepModemSecondConnectionAttempt", resourceCulture);
            }
        }
        
        internal static string StepOperationCancelled {
            get {
                return ResourceManager.GetString("StepOperationCancelled", resourceCulture);
            }
        }
        
        internal static string StepReadingExtraData {
            get {
                return ResourceManager.GetString("StepReadingExtraData", resourceCulture);
            }
        }
        
        internal static string StepReadingFrom {
            get {
                return ResourceManager.GetString("StepReadingFrom", resourceCulture);
            }
        }
        
        internal static string StepReadSUCCESSFUL {
            get {
                return ResourceManager.GetString("StepReadSUCCESSFUL", resourceCulture);
            }
        }
        
        internal static string StepReadWasCanceled {
            get {
                return ResourceManager.GetString("StepReadWasCanceled", resourceCulture);
            }
        }
        
        internal static string StepReadWriteError {
            get {
                return ResourceManager.GetString("StepReadWriteError", resourceCulture);
            }
        }
        
        internal static string StepReadWriteErrorEmptyRange {
            get {
                return ResourceManager.GetString("StepReadWriteErrorEmptyRange", resourceCulture);
            }
        }
        
        internal static string StepReadWriteErrorRange {
            get {
                return ResourceManager.GetString("StepReadWriteErrorRange", resourceCulture);
            }
        }
        
        internal static string StepSendingDataToDevice {
            get {
                return ResourceManager.GetString("StepSendingDataToDevice", resourceCulture);
            }
        }
        
        internal static string StepWaitForConnection {
            get {
                return ResourceManager.GetString("StepWaitForConnection", resourceCulture);
            }
        }
        
        internal static string StepWriteSUCCESSFUL {
            get {
                return ResourceManager.GetString("StepWriteSUCCESSFUL", resourceCulture);
            }
        }
        
        internal static string StepWriteWasCanceled {
            get {
                return ResourceManager.GetString("StepWriteWasCanceled", resourceCulture);
            }
        }
        
        internal static string StepWritingExtraData {
            get {
                return ResourceManager.GetString("StepWritingExtraData", resourceCulture);
            }
        }
        
        internal static string StepWritingTo {
            get {
                return ResourceManager.GetString("StepWritingTo", resourceCulture);
            }
        }
        
        internal static string StopBits {
            get {
                return ResourceManager.GetString("StopBits", resourceCulture);
            }
        }
        
        internal static string Stopni {
            get {
                return ResourceManager.GetString("Stopni", resourceCulture);
            }
        }
        
        internal static string Strefa1 {
            get {
                return ResourceManager.GetString("Strefa1", resourceCulture);
            }
        }
        
        internal static string Strefa2 {
            get {
                return ResourceManager.GetString("Strefa2", resourceCulture);
            }
        }
        
        internal static string Subsystem1PartitionP1 {
            get {
                return ResourceManager.GetString("Subsystem1PartitionP1", resourceCulture);
            }
        }
        
        internal static string Subsystem2PartitionP2 {
            get {
                return ResourceManager.GetString("Subsystem2PartitionP2", resourceCulture);
            }
        }
        
        internal static string szt {
            get {
                return ResourceManager.GetString("szt", resourceCulture);
            }
        }
        
        internal static string tabAGsubTabAdvanced {
            get {
                return ResourceManager.GetString("tabAGsubTabAdvanced", resourceCulture);
            }
        }
        
        internal static string tabAGsubTabAkcelerometr {
            get {
                return ResourceManager.GetString("tabAGsubTabAkcelerometr", resourceCulture);
            }
        }
        
        internal static string tabAGsubTabMicrophoneSpeaker {
            get {
                return ResourceManager.GetString("tabAGsubTabMicrophoneSpeaker", resourceCulture);
            }
        }
        
        internal static string tabAGsubTabRFIDFlags {
            get {
                return ResourceManager.GetString("tabAGsubTabRFIDFlags", resourceCulture);
            }
        }
        
        internal static string tabAGsubTabSpeaker {
            get {
                return ResourceManager.GetString("tabAGsubTabSpeaker", resourceCulture);
            }
        }
        
        internal static string tabGPSParams_Text {
            get {
                return ResourceManager.GetString("tabGPSParams.Text", resourceCulture);
            }
        }
        
        internal static string tabInputTests {
            get {
                return ResourceManager.GetString("tabInputTests", resourceCulture);
            }
        }
        
        internal static string tabPageDialerEvents1 {
            get {
                return ResourceManager.GetString("tabPageDialerEvents1", resourceCulture);
            }
        }
        
        internal static string tabPageDialerEvents2 {
            get {
                return ResourceManager.GetString("tabPageDialerEvents2", resourceCulture);
            }
        }
        
        internal static string tabPageDialerSettings {
            get {
                return ResourceManager.GetString("tabPageDialerSettings", resourceCulture);
            }
        }
        
        internal static string tabPageIOOutputSteerage {
            get {
                return ResourceManager.GetString("tabPageIOOutputSteerage", resourceCulture);
            }
        }
        
        internal static string tabPageIOPartitions {
            get {
                return ResourceManager.GetString("tabPageIOPartitions", resourceCulture);
            }
        }
        
        internal static string tabPageIOPartitions_Strefy {
            get {
                return ResourceManager.GetString("tabPageIOPartitions_Strefy", resourceCulture);
            }
        }
        
        internal static string tabPageIOPartitions2 {
            get {
                return ResourceManager.GetString("tabPageIOPartitions2", resourceCulture);
            }
        }
        
        internal static string tabPagePhoneLineNumber1 {
            get {
                return ResourceManager.GetString("tabPagePhoneLineNumber1", resourceCulture);
            }
        }
        
        internal static string tabPagePhoneLineNumber2 {
            get {
                return ResourceManager.GetString("tabPagePhoneLineNumber2", resourceCulture);
            }
        }
        
        internal static string tabPagePhoneLineOptions {
            get {
                return ResourceManager.GetString("tabPagePhoneLineOptions", resourceCulture);
            }
        }
        
        internal static string tabPagePhoneLinePrefixesLX20G {
            get {
                return ResourceManager.GetString("tabPagePhoneLinePrefixesLX20G", resourceCulture);
            }
        }
        
        internal static string tabSMSDataset {
            get {
                return ResourceManager.GetString("tabSMSDataset", resourceCulture);
            }
        }
        
        internal static string tabSMSStatus {
            get {
                return ResourceManager.GetString("tabSMSStatus", resourceCulture);
            }
        }
        
        internal static string tabSMSTelefony {
            get {
                return ResourceManager.GetString("tabSMSTelefony", resourceCulture);
            }
        }
        
        internal static string tabSMSTelefonyIPow {
            get {
                return ResourceManager.GetString("tabSMSTelefonyIPow", resourceCulture);
            }
        }
        
        internal static string tabSubTabAGMonitoringModificators {
            get {
                return ResourceManager.GetString("tabSubTabAGMonitoringModificators", resourceCulture);
            }
        }
        
        internal static string tabSubTabAGSMSNotifySMSForward {
            get {
                return ResourceManager.GetString("tabSubTabAGSMSNotifySMSForward", resourceCulture);
            }
        }
        
        internal static string tabUsers {
            get {
                return ResourceManager.GetString("tabUsers", resourceCulture);
            }
        }
        
        internal static string tabVoiceCalls {
            get {
                return ResourceManager.GetString("tabVoiceCalls", resourceCulture);
            }
        }
        
        internal static string Tamper {
            get {
                return ResourceManager.GetString("Tamper", resourceCulture);
            }
        }
        
        internal static string Tamper_PX200NB {
            get {
                return ResourceManager.GetString("Tamper_PX200NB", resourceCulture);
            }
        }
        
        internal static string TCP_ROOT_ELEMENT_MISSING {
            get {
                return ResourceManager.GetString("TCP_ROOT_ELEMENT_MISSING", resourceCulture);
            }
        }
        
        internal static string TCP_SERVER_CSD_CONN_ATTEMPT {
            get {
                return ResourceManager.GetString("TCP_SERVER_CSD_CONN_ATTEMPT", resourceCulture);
            }
        }
        
        internal static string TCP_SERVER_CSD_CONN_NO_MODEM {
            get {
                return ResourceManager.GetString("TCP_SERVER_CSD_CONN_NO_MODEM", resourceCulture);
            }
        }
        
        internal static string TCP_SERVER_CSD_QUESTION {
            get {
                return ResourceManager.GetString("TCP_SERVER_CSD_QUESTION", resourceCulture);
            }
        }
        
        internal static string TCP_SERVER_DEV_FIFO {
            get {
                return ResourceManager.GetString("TCP_SERVER_DEV_FIFO", resourceCulture);
            }
        }
        
        internal static string TCP_SERVER_DEV_PARAMS_READ {
            get {
                return ResourceManager.GetString("TCP_SERVER_DEV_PARAMS_READ", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_CHECK_SERVER_CONFIGURATION {
            get {
                return ResourceManager.GetString("TCPSERVER_CHECK_SERVER_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_CLOSE_CONNECTION {
            get {
                return ResourceManager.GetString("TCPSERVER_CLOSE_CONNECTION", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_CONNECT_TO_SERVER {
            get {
                return ResourceManager.GetString("TCPSERVER_CONNECT_TO_SERVER", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_DEVICE_NOT_GPRS_MODE {
            get {
                return ResourceManager.GetString("TCPSERVER_DEVICE_NOT_GPRS_MODE", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_ERR_TIMEOUT_CONN_PROBLEM {
            get {
                return ResourceManager.GetString("TCPSERVER_ERR_TIMEOUT_CONN_PROBLEM", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_FIRMWARE_FINISH {
            get {
                return ResourceManager.GetString("TCPSERVER_FIRMWARE_FINISH", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_FIRMWARE_N_DATA_PACKET {
            get {
                return ResourceManager.GetString("TCPSERVER_FIRMWARE_N_DATA_PACKET", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_FIRMWARE_START {
            get {
                return ResourceManager.GetString("TCPSERVER_FIRMWARE_START", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_READ_FINISH {
            get {
                return ResourceManager.GetString("TCPSERVER_READ_FINISH", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_SEND_N_DATA_PACKET {
            get {
                return ResourceManager.GetString("TCPSERVER_SEND_N_DATA_PACKET", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_START_READING {
            get {
                return ResourceManager.GetString("TCPSERVER_START_READING", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_TAKE_1_DATA_PACKET {
            get {
                return ResourceManager.GetString("TCPSERVER_TAKE_1_DATA_PACKET", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_TAKE_N_DATA_PACKET {
            get {
                return ResourceManager.GetString("TCPSERVER_TAKE_N_DATA_PACKET", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_WRITE_FINISH {
            get {
                return ResourceManager.GetString("TCPSERVER_WRITE_FINISH", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_WRITE_START {
            get {
                return ResourceManager.GetString("TCPSERVER_WRITE_START", resourceCulture);
            }
        }
        
        internal static string TCPSERVER_XML_MSG_WRONG_STATUS {
            get {
                return ResourceManager.GetString("TCPSERVER_XML_MSG_WRONG_STATUS", resourceCulture);
            }
        }
        
        internal static string TempAcccessLock {
            get {
                return ResourceManager.GetString("TempAcccessLock", resourceCulture);
            }
        }
        
        internal static string TestEventsPeriod {
            get {
                return ResourceManager.GetString("TestEventsPeriod", resourceCulture);
            }
        }
        
        internal static string TestMessage {
            get {
                return ResourceManager.GetString("TestMessage", resourceCulture);
            }
        }
        
        internal static string TheNumberMustHaveLength {
            get {
                return ResourceManager.GetString("TheNumberMustHaveLength", resourceCulture);
            }
        }
    }
}
