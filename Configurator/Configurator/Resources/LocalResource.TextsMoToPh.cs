namespace Configurator.Resources {
    internal partial class LocalResource {
        
        internal static string MonitorEventCommunication58 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication58", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication59 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication59", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication6 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication6", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication60 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication60", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication61 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication61", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication62 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication62", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication63 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication63", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication64 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication64", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication65 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication65", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication66 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication66", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication67 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication67", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication7 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication7", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication8 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication8", resourceCulture);
            }
        }
        
        internal static string MonitorEventCommunication9 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication9", resourceCulture);
            }
        }
        
        internal static string MonitorEventETHPattern {
            get {
                return ResourceManager.GetString("MonitorEventETHPattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventBEARER_LOST {
            get {
                return ResourceManager.GetString("MonitorEventEventBEARER_LOST", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventBEARER_LOST_GSM {
            get {
                return ResourceManager.GetString("MonitorEventEventBEARER_LOST_GSM", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventBEARER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEventBEARER_RESTORE", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventBEARER_RESTORE_GSM {
            get {
                return ResourceManager.GetString("MonitorEventEventBEARER_RESTORE_GSM", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventFACILITY_LOCK {
            get {
                return ResourceManager.GetString("MonitorEventEventFACILITY_LOCK", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventFACILITY_UNLOCK {
            get {
                return ResourceManager.GetString("MonitorEventEventFACILITY_UNLOCK", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventINPUT_LOCK {
            get {
                return ResourceManager.GetString("MonitorEventEventINPUT_LOCK", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventINPUT_OFF {
            get {
                return ResourceManager.GetString("MonitorEventEventINPUT_OFF", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventINPUT_ON {
            get {
                return ResourceManager.GetString("MonitorEventEventINPUT_ON", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventINPUT_TAMPER {
            get {
                return ResourceManager.GetString("MonitorEventEventINPUT_TAMPER", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventINPUT_UNLOCK {
            get {
                return ResourceManager.GetString("MonitorEventEventINPUT_UNLOCK", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventMALFUNCTION_OFF {
            get {
                return ResourceManager.GetString("MonitorEventEventMALFUNCTION_OFF", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventMALFUNCTION_ON {
            get {
                return ResourceManager.GetString("MonitorEventEventMALFUNCTION_ON", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventNOTIFICATION {
            get {
                return ResourceManager.GetString("MonitorEventEventNOTIFICATION", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventOUTPUT_OFF {
            get {
                return ResourceManager.GetString("MonitorEventEventOUTPUT_OFF", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventOUTPUT_ON {
            get {
                return ResourceManager.GetString("MonitorEventEventOUTPUT_ON", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventPattern {
            get {
                return ResourceManager.GetString("MonitorEventEventPattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventPatternEx {
            get {
                return ResourceManager.GetString("MonitorEventEventPatternEx", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventRFID125K_READOUT {
            get {
                return ResourceManager.GetString("MonitorEventEventRFID125K_READOUT", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventSERVICE_BEGIN {
            get {
                return ResourceManager.GetString("MonitorEventEventSERVICE_BEGIN", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventSERVICE_END {
            get {
                return ResourceManager.GetString("MonitorEventEventSERVICE_END", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventSTATE_BEGIN {
            get {
                return ResourceManager.GetString("MonitorEventEventSTATE_BEGIN", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventSTATE_END {
            get {
                return ResourceManager.GetString("MonitorEventEventSTATE_END", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventTAMPER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEventTAMPER_RESTORE", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventTIMEOUT_OFF {
            get {
                return ResourceManager.GetString("MonitorEventEventTIMEOUT_OFF", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventTIMEOUT_ON {
            get {
                return ResourceManager.GetString("MonitorEventEventTIMEOUT_ON", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventZONE_ARM {
            get {
                return ResourceManager.GetString("MonitorEventEventZONE_ARM", resourceCulture);
            }
        }
        
        internal static string MonitorEventEventZONE_DISARM {
            get {
                return ResourceManager.GetString("MonitorEventEventZONE_DISARM", resourceCulture);
            }
        }
        
        internal static string MonitorEventGPRSPattern {
            get {
                return ResourceManager.GetString("MonitorEventGPRSPattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventModemResponsePattern {
            get {
                return ResourceManager.GetString("MonitorEventModemResponsePattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventReportCommunicationPattern {
            get {
                return ResourceManager.GetString("MonitorEventReportCommunicationPattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventReportETHPattern {
            get {
                return ResourceManager.GetString("MonitorEventReportETHPattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventReportGPRSPattern {
            get {
                return ResourceManager.GetString("MonitorEventReportGPRSPattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventReportSMSPattern {
            get {
                return ResourceManager.GetString("MonitorEventReportSMSPattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventReportStatePattern {
            get {
                return ResourceManager.GetString("MonitorEventReportStatePattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventReportVoicePattern {
            get {
                return ResourceManager.GetString("MonitorEventReportVoicePattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventSMSPattern {
            get {
                return ResourceManager.GetString("MonitorEventSMSPattern", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateAC_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventStateAC_FAILURE", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateARMED {
            get {
                return ResourceManager.GetString("MonitorEventStateARMED", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateATS_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventStateATS_FAILURE", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateBATTERY_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventStateBATTERY_FAILURE", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral0 {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral0", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral1 {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral1", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral10 {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral10", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral10_Duplicate_1_ {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral10_Duplicate[1]", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral2 {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral2", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral3 {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral3", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral4 {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral4", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral5 {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral5", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral6 {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral6", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral7 {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral7", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral8 {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral8", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateGeneral9 {
            get {
                return ResourceManager.GetString("MonitorEventStateGeneral9", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateIC_FAILURE_OR_TAMPER {
            get {
                return ResourceManager.GetString("MonitorEventStateIC_FAILURE_OR_TAMPER", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateINPUT_ARMED {
            get {
                return ResourceManager.GetString("MonitorEventStateINPUT_ARMED", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateOTHER_FAILURES {
            get {
                return ResourceManager.GetString("MonitorEventStateOTHER_FAILURES", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePREMISES_LOCKED {
            get {
                return ResourceManager.GetString("MonitorEventStatePREMISES_LOCKED", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePREVENTION {
            get {
                return ResourceManager.GetString("MonitorEventStatePREVENTION", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePREVENTION_OVERRIDED {
            get {
                return ResourceManager.GetString("MonitorEventStatePREVENTION_OVERRIDED", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN0 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN0", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN1 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN1", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN10 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN10", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN11 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN11", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN12 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN12", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN13 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN13", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN14 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN14", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN15 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN15", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN16 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN16", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN2 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN2", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN3 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN3", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN4 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN4", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN5 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN5", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN6 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN6", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN7 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN7", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN8 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN8", resourceCulture);
            }
        }
        
        internal static string MonitorEventStatePSTN9 {
            get {
                return ResourceManager.GetString("MonitorEventStatePSTN9", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateREADY {
            get {
                return ResourceManager.GetString("MonitorEventStateREADY", resourceCulture);
            }
        }
        
        internal static string MonitorEventStateWD_ACTIVE_OR_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventStateWD_ACTIVE_OR_FAILURE", resourceCulture);
            }
        }
        
        internal static string monostabilny {
            get {
                return ResourceManager.GetString("monostabilny", resourceCulture);
            }
        }
        
        internal static string MSG_CHOOSE_LINE {
            get {
                return ResourceManager.GetString("MSG_CHOOSE_LINE", resourceCulture);
            }
        }
        
        internal static string MSG_PLEASE_WRITE_ACCESS_CODE {
            get {
                return ResourceManager.GetString("MSG_PLEASE_WRITE_ACCESS_CODE", resourceCulture);
            }
        }
        
        internal static string MSG_PLEASE_WRITE_ACCESS_CODE_TITLE {
            get {
                return ResourceManager.GetString("MSG_PLEASE_WRITE_ACCESS_CODE_TITLE", resourceCulture);
            }
        }
        
        internal static string MSG_PLEASE_WRITE_ACCESSCODE_SN {
            get {
                return ResourceManager.GetString("MSG_PLEASE_WRITE_ACCESSCODE_SN", resourceCulture);
            }
        }
        
        internal static string MSG_PLEASE_WRITE_PHONE_NUMBER {
            get {
                return ResourceManager.GetString("MSG_PLEASE_WRITE_PHONE_NUMBER", resourceCulture);
            }
        }
        
        internal static string MSG_TITLE_READ {
            get {
                return ResourceManager.GetString("MSG_TITLE_READ", resourceCulture);
            }
        }
        
        internal static string MSG_TITLE_WRITE {
            get {
                return ResourceManager.GetString("MSG_TITLE_WRITE", resourceCulture);
            }
        }
        
        internal static string msgIndex {
            get {
                return ResourceManager.GetString("msgIndex", resourceCulture);
            }
        }
        
        internal static string msgText {
            get {
                return ResourceManager.GetString("msgText", resourceCulture);
            }
        }
        
        internal static string MultiReadDevicesListError {
            get {
                return ResourceManager.GetString("MultiReadDevicesListError", resourceCulture);
            }
        }
        
        internal static string MultiReadDevicesListOk {
            get {
                return ResourceManager.GetString("MultiReadDevicesListOk", resourceCulture);
            }
        }
        
        internal static string NameAlreadyExists {
            get {
                return ResourceManager.GetString("NameAlreadyExists", resourceCulture);
            }
        }
        
        internal static string Naruszenie {
            get {
                return ResourceManager.GetString("Naruszenie", resourceCulture);
            }
        }
        
        internal static string Network {
            get {
                return ResourceManager.GetString("Network", resourceCulture);
            }
        }
        
        internal static string NetworkAlways {
            get {
                return ResourceManager.GetString("NetworkAlways", resourceCulture);
            }
        }
        
        internal static string NetworkNetowrkAvaiable {
            get {
                return ResourceManager.GetString("NetworkNetowrkAvaiable", resourceCulture);
            }
        }
        
        internal static string NetworkNever {
            get {
                return ResourceManager.GetString("NetworkNever", resourceCulture);
            }
        }
        
        internal static string NetworkNoNetwork {
            get {
                return ResourceManager.GetString("NetworkNoNetwork", resourceCulture);
            }
        }
        
        internal static string NewDevice {
            get {
                return ResourceManager.GetString("NewDevice", resourceCulture);
            }
        }
        
        internal static string newDevices {
            get {
                return ResourceManager.GetString("newDevices", resourceCulture);
            }
        }
        
        internal static string newsCheckDontCheck {
            get {
                return ResourceManager.GetString("newsCheckDontCheck", resourceCulture);
            }
        }
        
        internal static string newsCheckEveryday {
            get {
                return ResourceManager.GetString("newsCheckEveryday", resourceCulture);
            }
        }
        
        internal static string newsCheckEveryMonth {
            get {
                return ResourceManager.GetString("newsCheckEveryMonth", resourceCulture);
            }
        }
        
        internal static string newsCheckEveryWeek {
            get {
                return ResourceManager.GetString("newsCheckEveryWeek", resourceCulture);
            }
        }
        
        internal static string newsChecking {
            get {
                return ResourceManager.GetString("newsChecking", resourceCulture);
            }
        }
        
        internal static string newsCheckNow {
            get {
                return ResourceManager.GetString("newsCheckNow", resourceCulture);
            }
        }
        
        internal static string newsNewsNotifications {
            get {
                return ResourceManager.GetString("newsNewsNotifications", resourceCulture);
            }
        }
        
        internal static string newsNewsNotificationsCheck {
            get {
                return ResourceManager.GetString("newsNewsNotificationsCheck", resourceCulture);
            }
        }
        
        internal static string newsNewsNotificationsInfo1 {
            get {
                return ResourceManager.GetString("newsNewsNotificationsInfo1", resourceCulture);
            }
        }
        
        internal static string newsNewsNotificationsInfo2 {
            get {
                return ResourceManager.GetString("newsNewsNotificationsInfo2", resourceCulture);
            }
        }
        
        internal static string newsUpdates {
            get {
                return ResourceManager.GetString("newsUpdates", resourceCulture);
            }
        }
        
        internal static string newsUpdatesAvailable {
            get {
                return ResourceManager.GetString("newsUpdatesAvailable", resourceCulture);
            }
        }
        
        internal static string newsViewerCategory {
            get {
                return ResourceManager.GetString("newsViewerCategory", resourceCulture);
            }
        }
        
        internal static string newsViewerChannels {
            get {
                return ResourceManager.GetString("newsViewerChannels", resourceCulture);
            }
        }
        
        internal static string newsViewerDate {
            get {
                return ResourceManager.GetString("newsViewerDate", resourceCulture);
            }
        }
        
        internal static string newsViewerHeader {
            get {
                return ResourceManager.GetString("newsViewerHeader", resourceCulture);
            }
        }
        
        internal static string newsViewerTitle {
            get {
                return ResourceManager.GetString("newsViewerTitle", resourceCulture);
            }
        }
        
        internal static string newsViewerTopics {
            get {
                return ResourceManager.GetString("newsViewerTopics", resourceCulture);
            }
        }
        
        internal static string Niska {
            get {
                return ResourceManager.GetString("Niska", resourceCulture);
            }
        }
        
        internal static string noAdminCode {
            get {
                return ResourceManager.GetString("noAdminCode", resourceCulture);
            }
        }
        
        internal static string NoDataWithEvent {
            get {
                return ResourceManager.GetString("NoDataWithEvent", resourceCulture);
            }
        }
        
        internal static string NoneEmpty {
            get {
                return ResourceManager.GetString("NoneEmpty", resourceCulture);
            }
        }
        
        internal static string NonVolatileCPMessagesFIFO {
            get {
                return ResourceManager.GetString("NonVolatileCPMessagesFIFO", resourceCulture);
            }
        }
        
        internal static string NonVolatileEventsFIFO {
            get {
                return ResourceManager.GetString("NonVolatileEventsFIFO", resourceCulture);
            }
        }
        
        internal static string noSignal {
            get {
                return ResourceManager.GetString("noSignal", resourceCulture);
            }
        }
        
        internal static string noType {
            get {
                return ResourceManager.GetString("noType", resourceCulture);
            }
        }
        
        internal static string NumberAdding {
            get {
                return ResourceManager.GetString("NumberAdding", resourceCulture);
            }
        }
        
        internal static string Odchylenie {
            get {
                return ResourceManager.GetString("Odchylenie", resourceCulture);
            }
        }
        
        internal static string Offhook {
            get {
                return ResourceManager.GetString("Offhook", resourceCulture);
            }
        }
        
        internal static string OffhookIdle {
            get {
                return ResourceManager.GetString("OffhookIdle", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string openfile_Title {
            get {
                return ResourceManager.GetString("openfile_Title", resourceCulture);
            }
        }
        
        internal static string operatingModeConnectionPeriodError {
            get {
                return ResourceManager.GetString("operatingModeConnectionPeriodError", resourceCulture);
            }
        }
        
        internal static string operatingModeConnectionPeriondOK {
            get {
                return ResourceManager.GetString("operatingModeConnectionPeriondOK", resourceCulture);
            }
        }
        
        internal static string operatingModeHandleSMS {
            get {
                return ResourceManager.GetString("operatingModeHandleSMS", resourceCulture);
            }
        }
        
        internal static string OPERATION_CANCELED {
            get {
                return ResourceManager.GetString("OPERATION_CANCELED", resourceCulture);
            }
        }
        
        internal static string SOLTAZOAuthPass {
            get {
                return ResourceManager.GetString("SOLTAZOAuthPass", resourceCulture);
            }
        }
        
        internal static string SOLTAZOEditDeviceFailed {
            get {
                return ResourceManager.GetString("SOLTAZOEditDeviceFailed", resourceCulture);
            }
        }
        
        internal static string SOLTAZONeedsAuth {
            get {
                return ResourceManager.GetString("SOLTAZONeedsAuth", resourceCulture);
            }
        }
        
        internal static string SOLTAZOServerMessage {
            get {
                return ResourceManager.GetString("SOLTAZOServerMessage", resourceCulture);
            }
        }
        
        internal static string OutgoingVoiceCall {
            get {
                return ResourceManager.GetString("OutgoingVoiceCall", resourceCulture);
            }
        }
        
        internal static string Output1 {
            get {
                return ResourceManager.GetString("Output1", resourceCulture);
            }
        }
        
        internal static string Output1EPX {
            get {
                return ResourceManager.GetString("Output1EPX", resourceCulture);
            }
        }
        
        internal static string Output1LX20B {
            get {
                return ResourceManager.GetString("Output1LX20B", resourceCulture);
            }
        }
        
        internal static string Output2 {
            get {
                return ResourceManager.GetString("Output2", resourceCulture);
            }
        }
        
        internal static string Output2EPX {
            get {
                return ResourceManager.GetString("Output2EPX", resourceCulture);
            }
        }
        
        internal static string Output2LX20B {
            get {
                return ResourceManager.GetString("Output2LX20B", resourceCulture);
            }
        }
        
        internal static string Output3EPX {
            get {
                return ResourceManager.GetString("Output3EPX", resourceCulture);
            }
        }
        
        internal static string OutputCLIP {
            get {
                return ResourceManager.GetString("OutputCLIP", resourceCulture);
            }
        }
        
        internal static string OutputConditions {
            get {
                return ResourceManager.GetString("OutputConditions", resourceCulture);
            }
        }
        
        internal static string OutputConfiguration {
            get {
                return ResourceManager.GetString("OutputConfiguration", resourceCulture);
            }
        }
        
        internal static string OutputDodatkowe {
            get {
                return ResourceManager.GetString("OutputDodatkowe", resourceCulture);
            }
        }
        
        internal static string OutputDodatkowe2 {
            get {
                return ResourceManager.GetString("OutputDodatkowe2", resourceCulture);
            }
        }
        
        internal static string OutputDodatkowePX200N {
            get {
                return ResourceManager.GetString("OutputDodatkowePX200N", resourceCulture);
            }
        }
        
        internal static string OutputEnableTime {
            get {
                return ResourceManager.GetString("OutputEnableTime", resourceCulture);
            }
        }
        
        internal static string OutputInputs {
            get {
                return ResourceManager.GetString("OutputInputs", resourceCulture);
            }
        }
        
        internal static string OutputMode {
            get {
                return ResourceManager.GetString("OutputMode", resourceCulture);
            }
        }
        
        internal static string OutputNameTemplate {
            get {
                return ResourceManager.GetString("OutputNameTemplate", resourceCulture);
            }
        }
        
        internal static string OutputNameTemplateDefaultWireless {
            get {
                return ResourceManager.GetString("OutputNameTemplateDefaultWireless", resourceCulture);
            }
        }
        
        internal static string OutputNameTemplateWireless {
            get {
                return ResourceManager.GetString("OutputNameTemplateWireless", resourceCulture);
            }
        }
        
        internal static string OutputNoGSM {
            get {
                return ResourceManager.GetString("OutputNoGSM", resourceCulture);
            }
        }
        
        internal static string OutputNoServer {
            get {
                return ResourceManager.GetString("OutputNoServer", resourceCulture);
            }
        }
        
        internal static string OutputNoWiFi {
            get {
                return ResourceManager.GetString("OutputNoWiFi", resourceCulture);
            }
        }
        
        internal static string OutputRelay {
            get {
                return ResourceManager.GetString("OutputRelay", resourceCulture);
            }
        }
        
        internal static string Outputs {
            get {
                return ResourceManager.GetString("Outputs", resourceCulture);
            }
        }
        
        internal static string OutputSabotaz {
            get {
                return ResourceManager.GetString("OutputSabotaz", resourceCulture);
            }
        }
        
        internal static string OutputSabotazPX200N {
            get {
                return ResourceManager.GetString("OutputSabotazPX200N", resourceCulture);
            }
        }
        
        internal static string OutputsControlDoNothing {
            get {
                return ResourceManager.GetString("OutputsControlDoNothing", resourceCulture);
            }
        }
        
        internal static string OutputsControlTurnOff {
            get {
                return ResourceManager.GetString("OutputsControlTurnOff", resourceCulture);
            }
        }
        
        internal static string OutputsControlTurnOn {
            get {
                return ResourceManager.GetString("OutputsControlTurnOn", resourceCulture);
            }
        }
        
        internal static string OutputsControlTurnOnForTime {
            get {
                return ResourceManager.GetString("OutputsControlTurnOnForTime", resourceCulture);
            }
        }
        
        internal static string OutputTamper {
            get {
                return ResourceManager.GetString("OutputTamper", resourceCulture);
            }
        }
        
        internal static string OutputType_Alarm {
            get {
                return ResourceManager.GetString("OutputType_Alarm", resourceCulture);
            }
        }
        
        internal static string OutputType_AlarmChirp {
            get {
                return ResourceManager.GetString("OutputType_AlarmChirp", resourceCulture);
            }
        }
        
        internal static string OutputType_ArmingState {
            get {
                return ResourceManager.GetString("OutputType_ArmingState", resourceCulture);
            }
        }
        
        internal static string OutputType_Chirp {
            get {
                return ResourceManager.GetString("OutputType_Chirp", resourceCulture);
            }
        }
        
        internal static string OutputType_CommFailure {
            get {
                return ResourceManager.GetString("OutputType_CommFailure", resourceCulture);
            }
        }
        
        internal static string OutputType_GsmJamming {
            get {
                return ResourceManager.GetString("OutputType_GsmJamming", resourceCulture);
            }
        }
        
        internal static string OutputType_PowerFailure {
            get {
                return ResourceManager.GetString("OutputType_PowerFailure", resourceCulture);
            }
        }
        
        internal static string OutputType_Unused {
            get {
                return ResourceManager.GetString("OutputType_Unused", resourceCulture);
            }
        }
        
        internal static string OutputWirelessTamper {
            get {
                return ResourceManager.GetString("OutputWirelessTamper", resourceCulture);
            }
        }
        
        internal static string PanicSignalPriority {
            get {
                return ResourceManager.GetString("PanicSignalPriority", resourceCulture);
            }
        }
        
        internal static string Parity {
            get {
                return ResourceManager.GetString("Parity", resourceCulture);
            }
        }
        
        internal static string ParityEven {
            get {
                return ResourceManager.GetString("ParityEven", resourceCulture);
            }
        }
        
        internal static string ParityMark {
            get {
                return ResourceManager.GetString("ParityMark", resourceCulture);
            }
        }
        
        internal static string ParityNone {
            get {
                return ResourceManager.GetString("ParityNone", resourceCulture);
            }
        }
        
        internal static string ParityOdd {
            get {
                return ResourceManager.GetString("ParityOdd", resourceCulture);
            }
        }
        
        internal static string ParitySpace {
            get {
                return ResourceManager.GetString("ParitySpace", resourceCulture);
            }
        }
        
        internal static string Partycja1 {
            get {
                return ResourceManager.GetString("Partycja1", resourceCulture);
            }
        }
        
        internal static string Partycja2 {
            get {
                return ResourceManager.GetString("Partycja2", resourceCulture);
            }
        }
        
        internal static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        internal static string PeriodicSMSTests {
            get {
                return ResourceManager.GetString("PeriodicSMSTests", resourceCulture);
            }
        }
        
        internal static string peripheralArmed {
            get {
                return ResourceManager.GetString("peripheralArmed", resourceCulture);
            }
        }
        
        internal static string phoneIndex {
            get {
                return ResourceManager.GetString("phoneIndex", resourceCulture);
            }
        }
        
        internal static string PhoneNumber {
            get {
                return ResourceManager.GetString("PhoneNumber", resourceCulture);
            }
        }
    }
}
