/*
 * Exposes named, localized strings from the resource set "Configurator.Resources.LocalResource" as
 * static read-only properties. Each string property calls GetString on the shared ResourceManager
 * getter and passes the shared resourceCulture field as the lookup culture. The getter builds one
 * OtherDefaultCultureResourceManager on first use and reuses it after that. The Culture setter
 * changes resourceCulture for every later lookup in the process. While it stays null, the manager
 * receives a null culture, which a standard ResourceManager resolves from the calling thread's
 * CurrentUICulture. Strings are not cached in this class, so every property read is a fresh
 * lookup.
 */
namespace Configurator.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class LocalResource {
        
        /// <summary>
        /// Holds the lazily created manager shared by all properties. It stays null until the
        /// ResourceManager getter first runs, and from then on that getter keeps returning the same
        /// instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetString call in this class. It starts as null and changes only
        /// through the Culture setter, so one assignment switches the language of all later
        /// property reads process-wide.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty, and the class has no instance members, so
        /// creating an instance gives access to nothing. The attribute only silences the analyzer
        /// rule about private code that is never called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Builds the manager on first access and returns the stored one on every later access.
            // Every string property goes through this getter, so the first string read in the
            // process triggers construction.
            get {
                // ReferenceEquals tests the field against null directly, so any == operator
                // defined on the manager type plays no part in the check.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must be the namespace-qualified name of the embedded resource
                    // set, and the resources are loaded from the assembly that contains
                    // LocalResource. The instance is stored in a ResourceManager-typed variable,
                    // so OtherDefaultCultureResourceManager must derive from ResourceManager.
                    global::System.Resources.ResourceManager temp = new OtherDefaultCultureResourceManager("Configurator.Resources.LocalResource", typeof(LocalResource).Assembly);
                    // Storing the new manager in the static field is what makes the getter return
                    // the same instance on every later call.
                    resourceMan = temp;
                }
                // After the first call this returns the stored manager and creates nothing new.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Returns null until a caller assigns a culture, and in that state lookups get a null
            // culture.
            get {
                return resourceCulture;
            }
            // The value is used by every property read that comes after it. Assigning null again
            // returns lookups to the null-culture behaviour. Nothing stops threads from changing
            // it between two reads, so two reads can use different cultures.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each property passes its own key to GetString. Keys are matched by name, and a standard
        /// ResourceManager matches them case-sensitively, so this key must appear exactly as
        /// written in the resource file.
        /// </summary>
        internal static string Acc_frmAccessPointHistoryAdd {
            get {
                return ResourceManager.GetString("Acc_frmAccessPointHistoryAdd", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is a plain string literal. Renaming this property leaves the lookup unchanged,
        /// and changing only the literal points the property at a different resource entry.
        /// </summary>
        internal static string Acc_HelplblAccessPoint {
            get {
                return ResourceManager.GetString("Acc_HelplblAccessPoint", resourceCulture);
            }
        }
        
        internal static string Acc_lblAccessPointName {
            get {
                return ResourceManager.GetString("Acc_lblAccessPointName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every property here, this reads the string anew on each call, so a change to
        /// Culture between two reads gives two different language results.
        /// </summary>
        internal static string AccessCode {
            get {
                return ResourceManager.GetString("AccessCode", resourceCulture);
            }
        }
        
        /// <summary>
        /// ActionOpenRead and ActionOpenRead_SUCCESSFUL are separate keys with no link in code.
        /// Callers choose which one to show.
        /// </summary>
        internal static string ActionOpenRead {
            get {
                return ResourceManager.GetString("ActionOpenRead", resourceCulture);
            }
        }
        
        internal static string ActionOpenRead_SUCCESSFUL {
            get {
                return ResourceManager.GetString("ActionOpenRead_SUCCESSFUL", resourceCulture);
            }
        }
        
        internal static string ActionSaveRead_SUCCESSFUL {
            get {
                return ResourceManager.GetString("ActionSaveRead_SUCCESSFUL", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "_UNSUCCESSFUL_tooManyBytes" suffix is part of the key itself, and the key does not
        /// follow the ActionOpenRead naming pattern. The string stored in the resource file is
        /// returned unchanged, with nothing added or substituted here.
        /// </summary>
        internal static string ActionSaveRead_UNSUCCESSFUL_tooManyBytes {
            get {
                return ResourceManager.GetString("ActionSaveRead_UNSUCCESSFUL_tooManyBytes", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Add", "added" and "addString" are three distinct keys. Under a case-sensitive lookup,
        /// "Add" and "added" never resolve to the same entry.
        /// </summary>
        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FAILED/OK pair for all remote controllers is two separate entries. This class has no
        /// flag or method that chooses between them, so that choice rests with callers.
        /// </summary>
        internal static string AddAllRemoteControllersFAILED {
            get {
                return ResourceManager.GetString("AddAllRemoteControllersFAILED", resourceCulture);
            }
        }
        
        internal static string AddAllRemoteControllersOK {
            get {
                return ResourceManager.GetString("AddAllRemoteControllersOK", resourceCulture);
            }
        }
        
        internal static string AddAllWirelessDevicesFailed {
            get {
                return ResourceManager.GetString("AddAllWirelessDevicesFailed", resourceCulture);
            }
        }
        
        internal static string AddAllWirelessDevicesOK {
            get {
                return ResourceManager.GetString("AddAllWirelessDevicesOK", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is all lowercase and differs from "Add" by more than case, so the two
        /// properties always read different entries.
        /// </summary>
        internal static string added {
            get {
                return ResourceManager.GetString("added", resourceCulture);
            }
        }
        
        internal static string AddRemoteControllers {
            get {
                return ResourceManager.GetString("AddRemoteControllers", resourceCulture);
            }
        }
        
        /// <summary>
        /// AddRemoteDeviceFAILED, AddRemoteDeviceOK and AddRemoteDeviceUNSUPPORTED make up a set of
        /// three outcome keys. A caller that must report a new outcome needs a new key in the
        /// resource file and a new property here.
        /// </summary>
        internal static string AddRemoteDeviceFAILED {
            get {
                return ResourceManager.GetString("AddRemoteDeviceFAILED", resourceCulture);
            }
        }
        
        internal static string AddRemoteDeviceOK {
            get {
                return ResourceManager.GetString("AddRemoteDeviceOK", resourceCulture);
            }
        }
        
        internal static string AddRemoteDeviceUNSUPPORTED {
            get {
                return ResourceManager.GetString("AddRemoteDeviceUNSUPPORTED", resourceCulture);
            }
        }
        
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        internal static string addString {
            get {
                return ResourceManager.GetString("addString", resourceCulture);
            }
        }
        
        /// <summary>
        /// The wireless-device outcome keys mirror the remote-device ones (FAILED, OK, UNSUPPORTED)
        /// but are separate entries, so a translation of one set does not fill in the other.
        /// </summary>
        internal static string AddWirelessDeviceFAILED {
            get {
                return ResourceManager.GetString("AddWirelessDeviceFAILED", resourceCulture);
            }
        }
        
        internal static string AddWirelessDeviceOK {
            get {
                return ResourceManager.GetString("AddWirelessDeviceOK", resourceCulture);
            }
        }
        
        internal static string AddWirelessDevices {
            get {
                return ResourceManager.GetString("AddWirelessDevices", resourceCulture);
            }
        }
        
        internal static string AddWirelessDeviceUNSUPPORTED {
            get {
                return ResourceManager.GetString("AddWirelessDeviceUNSUPPORTED", resourceCulture);
            }
        }
        
        internal static string Admin {
            get {
                return ResourceManager.GetString("Admin", resourceCulture);
            }
        }
        
        internal static string afterActivation {
            get {
                return ResourceManager.GetString("afterActivation", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AG-prefixed keys form a family only by naming convention. Each one is looked up on
        /// its own, and nothing here groups them or iterates over them.
        /// </summary>
        internal static string AGAllowPowerOff {
            get {
                return ResourceManager.GetString("AGAllowPowerOff", resourceCulture);
            }
        }
        
        internal static string AGAllowReset {
            get {
                return ResourceManager.GetString("AGAllowReset", resourceCulture);
            }
        }
        
        internal static string AGAvgCongestion {
            get {
                return ResourceManager.GetString("AGAvgCongestion", resourceCulture);
            }
        }
        
        internal static string AGBatterySuspense {
            get {
                return ResourceManager.GetString("AGBatterySuspense", resourceCulture);
            }
        }
        
        internal static string AGDeviceParamsAdvancedOther {
            get {
                return ResourceManager.GetString("AGDeviceParamsAdvancedOther", resourceCulture);
            }
        }
        
        /// <summary>
        /// Long keys are stored whole, so the literal must match the resource entry exactly,
        /// including every character of the compound name.
        /// </summary>
        internal static string AGDeviceParamsAdvancedOtherGenerateAudibleSignalOnServerLost {
            get {
                return ResourceManager.GetString("AGDeviceParamsAdvancedOtherGenerateAudibleSignalOnServerLost", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is used exactly as spelled, and any respelling must change the property, the
        /// literal and the resource file together, or the lookup will stop finding its entry.
        /// </summary>
        internal static string AGDeviceParamsAdvancedOtherTrunOffLedsWhenInCharger {
            get {
                return ResourceManager.GetString("AGDeviceParamsAdvancedOtherTrunOffLedsWhenInCharger", resourceCulture);
            }
        }
        
        internal static string AGGSMStatus {
            get {
                return ResourceManager.GetString("AGGSMStatus", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name uses an underscore where the key has a dot,
        /// "agMandownSensitivityControl1.InfoTextControl". An identifier cannot hold a dot, so the
        /// literal keeps the real key and the property name only approximates it.
        /// </summary>
        internal static string agMandownSensitivityControl1_InfoTextControl {
            get {
                return ResourceManager.GetString("agMandownSensitivityControl1.InfoTextControl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key again has a dot after "agMandownSensitivityControl1". Searching the resource
        /// file for the property name with its underscore will not find this entry.
        /// </summary>
        internal static string agMandownSensitivityControl1_InfoTextCustomMode {
            get {
                return ResourceManager.GetString("agMandownSensitivityControl1.InfoTextCustomMode", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the third dotted key in the same family. The Control, CustomMode and DefaultMode
        /// texts are three independent entries.
        /// </summary>
        internal static string agMandownSensitivityControl1_InfoTextDefaultMode {
            get {
                return ResourceManager.GetString("agMandownSensitivityControl1.InfoTextDefaultMode", resourceCulture);
            }
        }
        
        internal static string AGPowerStatus {
            get {
                return ResourceManager.GetString("AGPowerStatus", resourceCulture);
            }
        }
        
        internal static string AGSignalLevel {
            get {
                return ResourceManager.GetString("AGSignalLevel", resourceCulture);
            }
        }
        
        internal static string Akumulator {
            get {
                return ResourceManager.GetString("Akumulator", resourceCulture);
            }
        }
        
        internal static string AnalyzerName {
            get {
                return ResourceManager.GetString("AnalyzerName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is uppercase with an underscore, like the property name, and it is looked up
        /// exactly as written.
        /// </summary>
        internal static string ANSWER_NAK {
            get {
                return ResourceManager.GetString("ANSWER_NAK", resourceCulture);
            }
        }
        
        internal static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        internal static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        internal static string Arm {
            get {
                return ResourceManager.GetString("Arm", resourceCulture);
            }
        }
        
        internal static string ArmDelayForAllInputs {
            get {
                return ResourceManager.GetString("ArmDelayForAllInputs", resourceCulture);
            }
        }
        
        internal static string ArmDisarm {
            get {
                return ResourceManager.GetString("ArmDisarm", resourceCulture);
            }
        }
        
        internal static string Arming {
            get {
                return ResourceManager.GetString("Arming", resourceCulture);
            }
        }
        
        internal static string ArmingOnly {
            get {
                return ResourceManager.GetString("ArmingOnly", resourceCulture);
            }
        }
        
        /// <summary>
        /// ARRAY_REMOVE_ALL_PHONES and its _TITLE sibling are separate entries. Showing both needs
        /// two property reads, and with a non-null Culture both reads resolve against the same
        /// culture.
        /// </summary>
        internal static string ARRAY_REMOVE_ALL_PHONES {
            get {
                return ResourceManager.GetString("ARRAY_REMOVE_ALL_PHONES", resourceCulture);
            }
        }
        
        internal static string ARRAY_REMOVE_ALL_PHONES_TITLE {
            get {
                return ResourceManager.GetString("ARRAY_REMOVE_ALL_PHONES_TITLE", resourceCulture);
            }
        }
        
        internal static string ATS_GPRS {
            get {
                return ResourceManager.GetString("ATS_GPRS", resourceCulture);
            }
        }
        
        internal static string ATS_SMS {
            get {
                return ResourceManager.GetString("ATS_SMS", resourceCulture);
            }
        }
        
        internal static string AutomaticScrolling {
            get {
                return ResourceManager.GetString("AutomaticScrolling", resourceCulture);
            }
        }
        
        internal static string badAccessCode {
            get {
                return ResourceManager.GetString("badAccessCode", resourceCulture);
            }
        }
        
        internal static string badCodeLength {
            get {
                return ResourceManager.GetString("badCodeLength", resourceCulture);
            }
        }
        
        internal static string badUserCode {
            get {
                return ResourceManager.GetString("badUserCode", resourceCulture);
            }
        }
        
        /// <summary>
        /// BaudRate and BaudRateShort are independent keys. The short form is a separate resource
        /// entry and is not derived from the long one.
        /// </summary>
        internal static string BaudRate {
            get {
                return ResourceManager.GetString("BaudRate", resourceCulture);
            }
        }
        
        internal static string BaudRateShort {
            get {
                return ResourceManager.GetString("BaudRateShort", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is returned exactly as spelled, and only the resource file decides the text
        /// shown for it.
        /// </summary>
        internal static string bistabilny {
            get {
                return ResourceManager.GetString("bistabilny", resourceCulture);
            }
        }
        
        internal static string BlankFileMissing {
            get {
                return ResourceManager.GetString("BlankFileMissing", resourceCulture);
            }
        }
        
        internal static string BrakGlosnosci {
            get {
                return ResourceManager.GetString("BrakGlosnosci", resourceCulture);
            }
        }
        
        internal static string btnDialerEventsGenerate {
            get {
                return ResourceManager.GetString("btnDialerEventsGenerate", resourceCulture);
            }
        }
        
        internal static string btnMonitSMSSelectAllOn {
            get {
                return ResourceManager.GetString("btnMonitSMSSelectAllOn", resourceCulture);
            }
        }
        
        internal static string btnMonitTCPUDPSelectAllOn {
            get {
                return ResourceManager.GetString("btnMonitTCPUDPSelectAllOn", resourceCulture);
            }
        }
        
        /// <summary>
        /// The btnTab* keys each stand alone, so adding a tab label means adding a key in the
        /// resource file and a matching property here.
        /// </summary>
        internal static string btnTabAccess {
            get {
                return ResourceManager.GetString("btnTabAccess", resourceCulture);
            }
        }
        
        internal static string btnTabAdvanced {
            get {
                return ResourceManager.GetString("btnTabAdvanced", resourceCulture);
            }
        }
        
        internal static string btnTabDialer {
            get {
                return ResourceManager.GetString("btnTabDialer", resourceCulture);
            }
        }
        
        internal static string btnTabFirmware {
            get {
                return ResourceManager.GetString("btnTabFirmware", resourceCulture);
            }
        }
        
        internal static string btnTabInputOutput {
            get {
                return ResourceManager.GetString("btnTabInputOutput", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "_ActiveGuard" suffix makes this a different key from btnTabInputOutput. Each one is
        /// resolved on its own.
        /// </summary>
        internal static string btnTabInputOutput_ActiveGuard {
            get {
                return ResourceManager.GetString("btnTabInputOutput_ActiveGuard", resourceCulture);
            }
        }
        
        internal static string btnTabMonitoring {
            get {
                return ResourceManager.GetString("btnTabMonitoring", resourceCulture);
            }
        }
        
        internal static string btnTabNotifications {
            get {
                return ResourceManager.GetString("btnTabNotifications", resourceCulture);
            }
        }
        
        internal static string btnTabPhoneLine {
            get {
                return ResourceManager.GetString("btnTabPhoneLine", resourceCulture);
            }
        }
        
        internal static string btnTabRestriction {
            get {
                return ResourceManager.GetString("btnTabRestriction", resourceCulture);
            }
        }
        
        internal static string btnTabRS232 {
            get {
                return ResourceManager.GetString("btnTabRS232", resourceCulture);
            }
        }
        
        internal static string btnTabSMS {
            get {
                return ResourceManager.GetString("btnTabSMS", resourceCulture);
            }
        }
        
        internal static string btnTabSystemOptions {
            get {
                return ResourceManager.GetString("btnTabSystemOptions", resourceCulture);
            }
        }
        
        internal static string btnTabUsers {
            get {
                return ResourceManager.GetString("btnTabUsers", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key starts with "btnTag" and not with "btnTab", so it must be looked up under that
        /// exact spelling.
        /// </summary>
        internal static string btnTagSecurity {
            get {
                return ResourceManager.GetString("btnTagSecurity", resourceCulture);
            }
        }
        
        /// <summary>
        /// buttonNo and buttonYes are read separately. Changing Culture between the two reads would
        /// give labels in two languages.
        /// </summary>
        internal static string buttonNo {
            get {
                return ResourceManager.GetString("buttonNo", resourceCulture);
            }
        }
        
        internal static string buttonYes {
            get {
                return ResourceManager.GetString("buttonYes", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string Categories {
            get {
                return ResourceManager.GetString("Categories", resourceCulture);
            }
        }
        
        /// <summary>
        /// The cb_ATAnswerMode_* keys contain underscores that really are part of the key, unlike
        /// the dotted keys elsewhere in this class.
        /// </summary>
        internal static string cb_ATAnswerMode_Auto {
            get {
                return ResourceManager.GetString("cb_ATAnswerMode_Auto", resourceCulture);
            }
        }
        
        internal static string cb_ATAnswerMode_CallMe {
            get {
                return ResourceManager.GetString("cb_ATAnswerMode_CallMe", resourceCulture);
            }
        }
        
        internal static string CellularNetwork {
            get {
                return ResourceManager.GetString("CellularNetwork", resourceCulture);
            }
        }
        
        internal static string CfgChange {
            get {
                return ResourceManager.GetString("CfgChange", resourceCulture);
            }
        }
        
        internal static string chbAudibleConf {
            get {
                return ResourceManager.GetString("chbAudibleConf", resourceCulture);
            }
        }
        
        internal static string checkAllEvents {
            get {
                return ResourceManager.GetString("checkAllEvents", resourceCulture);
            }
        }
        
        internal static string checkEvent {
            get {
                return ResourceManager.GetString("checkEvent", resourceCulture);
            }
        }
        
        internal static string CheckMonitor {
            get {
                return ResourceManager.GetString("CheckMonitor", resourceCulture);
            }
        }
        
        internal static string chkAccTryFromFirstIP {
            get {
                return ResourceManager.GetString("chkAccTryFromFirstIP", resourceCulture);
            }
        }
        
        internal static string chkAdvWatchEnabled {
            get {
                return ResourceManager.GetString("chkAdvWatchEnabled", resourceCulture);
            }
        }
        
        internal static string chkAGDeviceParamsAkcelerometrMANDOWN {
            get {
                return ResourceManager.GetString("chkAGDeviceParamsAkcelerometrMANDOWN", resourceCulture);
            }
        }
        
        internal static string chkAGDeviceParamsAkcelerometrSHOCK {
            get {
                return ResourceManager.GetString("chkAGDeviceParamsAkcelerometrSHOCK", resourceCulture);
            }
        }
        
        internal static string chkAGDeviceParamsAkcelerometrTILT {
            get {
                return ResourceManager.GetString("chkAGDeviceParamsAkcelerometrTILT", resourceCulture);
            }
        }
        
        internal static string chkAGRFIDFlagsMultipleRead {
            get {
                return ResourceManager.GetString("chkAGRFIDFlagsMultipleRead", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is "chkATNofifyAddGoogle.Text" with a dot. The underscore in the property name
        /// replaces that dot only because an identifier cannot contain one.
        /// </summary>
        internal static string chkATNofifyAddGoogle_Text {
            get {
                return ResourceManager.GetString("chkATNofifyAddGoogle.Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is another dotted key, "chkATNofifyAddGPS.Text". Both dotted ".Text" keys follow
        /// the same property-name mapping.
        /// </summary>
        internal static string chkATNofifyAddGPS_Text {
            get {
                return ResourceManager.GetString("chkATNofifyAddGPS.Text", resourceCulture);
            }
        }
        
        internal static string chkDiscExtPhoneLineWhenSrvConnected {
            get {
                return ResourceManager.GetString("chkDiscExtPhoneLineWhenSrvConnected", resourceCulture);
            }
        }
        
        internal static string chkFastSMS {
            get {
                return ResourceManager.GetString("chkFastSMS", resourceCulture);
            }
        }
        
        internal static string chkGD30PlayMsg {
            get {
                return ResourceManager.GetString("chkGD30PlayMsg", resourceCulture);
            }
        }
        
        internal static string chkIOPartArmDelay {
            get {
                return ResourceManager.GetString("chkIOPartArmDelay", resourceCulture);
            }
        }
        
        internal static string chkIOPartDisarmDelay {
            get {
                return ResourceManager.GetString("chkIOPartDisarmDelay", resourceCulture);
            }
        }
        
        internal static string chkPhoneDontCheckCRC {
            get {
                return ResourceManager.GetString("chkPhoneDontCheckCRC", resourceCulture);
            }
        }
        
        internal static string chkPhoneDontSendWhenPSTNAvailable {
            get {
                return ResourceManager.GetString("chkPhoneDontSendWhenPSTNAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        /// The chkPhoneLine*PSTNLX20G keys are distinct entries that share a naming pattern. The
        /// suffix is part of each key, and nothing here parses it.
        /// </summary>
        internal static string chkPhoneLineAllowIncomingPSTNLX20G {
            get {
                return ResourceManager.GetString("chkPhoneLineAllowIncomingPSTNLX20G", resourceCulture);
            }
        }
        
        internal static string chkPhoneLineAllowOutgoingPSTNLX20G {
            get {
                return ResourceManager.GetString("chkPhoneLineAllowOutgoingPSTNLX20G", resourceCulture);
            }
        }
        
        internal static string chkPhoneLineDisableCallIdPSTNLX20G {
            get {
                return ResourceManager.GetString("chkPhoneLineDisableCallIdPSTNLX20G", resourceCulture);
            }
        }
        
        internal static string chkPhoneLineGenDialtone {
            get {
                return ResourceManager.GetString("chkPhoneLineGenDialtone", resourceCulture);
            }
        }
        
        internal static string chkPhoneLineMonitExtVolLevel {
            get {
                return ResourceManager.GetString("chkPhoneLineMonitExtVolLevel", resourceCulture);
            }
        }
        
        internal static string chkPhoneLinePrefixesAdvancedLX20G {
            get {
                return ResourceManager.GetString("chkPhoneLinePrefixesAdvancedLX20G", resourceCulture);
            }
        }
        
        internal static string chkPhoneLineReportOffhookIdle {
            get {
                return ResourceManager.GetString("chkPhoneLineReportOffhookIdle", resourceCulture);
            }
        }
        
        internal static string chkPhoneLineReportOffhookTimeout {
            get {
                return ResourceManager.GetString("chkPhoneLineReportOffhookTimeout", resourceCulture);
            }
        }
        
        internal static string chkPhoneLineUseExtLine {
            get {
                return ResourceManager.GetString("chkPhoneLineUseExtLine", resourceCulture);
            }
        }
        
        internal static string chkPhoneSendAsSMS {
            get {
                return ResourceManager.GetString("chkPhoneSendAsSMS", resourceCulture);
            }
        }
        
        internal static string chkRemoteRCMD {
            get {
                return ResourceManager.GetString("chkRemoteRCMD", resourceCulture);
            }
        }
        
        internal static string chkRespForCommands {
            get {
                return ResourceManager.GetString("chkRespForCommands", resourceCulture);
            }
        }
        
        internal static string chkRestEventsSendToServer {
            get {
                return ResourceManager.GetString("chkRestEventsSendToServer", resourceCulture);
            }
        }
        
        internal static string chkRestMaxSMS {
            get {
                return ResourceManager.GetString("chkRestMaxSMS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every key in this class, the chkRS232* entries come from the one resource set named
        /// in the ResourceManager getter.
        /// </summary>
        internal static string chkRS232CheckTests {
            get {
                return ResourceManager.GetString("chkRS232CheckTests", resourceCulture);
            }
        }
        
        internal static string chkRS232DisableRX {
            get {
                return ResourceManager.GetString("chkRS232DisableRX", resourceCulture);
            }
        }
        
        internal static string chkRS232DisableTX {
            get {
                return ResourceManager.GetString("chkRS232DisableTX", resourceCulture);
            }
        }
        
        internal static string chkRS232EnableCommandSendingAndReception {
            get {
                return ResourceManager.GetString("chkRS232EnableCommandSendingAndReception", resourceCulture);
            }
        }
        
        internal static string chkRS232EnableHalfDuplex {
            get {
                return ResourceManager.GetString("chkRS232EnableHalfDuplex", resourceCulture);
            }
        }
        
        internal static string chkRS232RemoveTests {
            get {
                return ResourceManager.GetString("chkRS232RemoveTests", resourceCulture);
            }
        }
        
        internal static string chkSMSTest {
            get {
                return ResourceManager.GetString("chkSMSTest", resourceCulture);
            }
        }
        
        internal static string chkUsersSMS {
            get {
                return ResourceManager.GetString("chkUsersSMS", resourceCulture);
            }
        }
        
        internal static string ChooseConnection {
            get {
                return ResourceManager.GetString("ChooseConnection", resourceCulture);
            }
        }
        
        internal static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Close" and "close1" are two separate keys that differ by more than case, so they can
        /// hold different texts.
        /// </summary>
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string close1 {
            get {
                return ResourceManager.GetString("close1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TILT keys 0 to 6 are not indexed by any code here: 4 and 5 appear only as the split
        /// keys 4_0/4_1 and 5_0/5_1. A caller that builds a list from them must read each property
        /// by name.
        /// </summary>
        internal static string cmbAGDeviceParamsAkcelerometrTILT0 {
            get {
                return ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT0", resourceCulture);
            }
        }
        
        internal static string cmbAGDeviceParamsAkcelerometrTILT1 {
            get {
                return ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT1", resourceCulture);
            }
        }
        
        internal static string cmbAGDeviceParamsAkcelerometrTILT2 {
            get {
                return ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT2", resourceCulture);
            }
        }
        
        internal static string cmbAGDeviceParamsAkcelerometrTILT3 {
            get {
                return ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "_0" and "_1" parts belong to the key literal. For example, option 4 needs two
        /// reads, cmbAGDeviceParamsAkcelerometrTILT4_0 and cmbAGDeviceParamsAkcelerometrTILT4_1.
        /// </summary>
        internal static string cmbAGDeviceParamsAkcelerometrTILT4_0 {
            get {
                return ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT4_0", resourceCulture);
            }
        }
        
        internal static string cmbAGDeviceParamsAkcelerometrTILT4_1 {
            get {
                return ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT4_1", resourceCulture);
            }
        }
        
        internal static string cmbAGDeviceParamsAkcelerometrTILT5_0 {
            get {
                return ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT5_0", resourceCulture);
            }
        }
        
        internal static string cmbAGDeviceParamsAkcelerometrTILT5_1 {
            get {
                return ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT5_1", resourceCulture);
            }
        }
        
        internal static string cmbAGDeviceParamsAkcelerometrTILT6 {
            get {
                return ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT6", resourceCulture);
            }
        }
        
        internal static string cmbPhoneLineMinExtVolLevelUnit {
            get {
                return ResourceManager.GetString("cmbPhoneLineMinExtVolLevelUnit", resourceCulture);
            }
        }
        
        internal static string cmiNote {
            get {
                return ResourceManager.GetString("cmiNote", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stored text is returned as it is; nothing in this class fills in or formats any part
        /// of it.
        /// </summary>
        internal static string CodeTooShortTemplate {
            get {
                return ResourceManager.GetString("CodeTooShortTemplate", resourceCulture);
            }
        }
        
        internal static string colAGMonitoringEventHighPriorityOff {
            get {
                return ResourceManager.GetString("colAGMonitoringEventHighPriorityOff", resourceCulture);
            }
        }
        
        internal static string colAGMonitoringEventHighPriorityOn {
            get {
                return ResourceManager.GetString("colAGMonitoringEventHighPriorityOn", resourceCulture);
            }
        }
        
        /// <summary>
        /// The colPhonePrefixesLX20G* column keys (Count, CountWhen0, From, To) are four
        /// independent entries, and CountWhen0 is a separate text, not a variant produced by code.
        /// </summary>
        internal static string colPhonePrefixesLX20GCount {
            get {
                return ResourceManager.GetString("colPhonePrefixesLX20GCount", resourceCulture);
            }
        }
        
        internal static string colPhonePrefixesLX20GCountWhen0 {
            get {
                return ResourceManager.GetString("colPhonePrefixesLX20GCountWhen0", resourceCulture);
            }
        }
        
        internal static string colPhonePrefixesLX20GFrom {
            get {
                return ResourceManager.GetString("colPhonePrefixesLX20GFrom", resourceCulture);
            }
        }
        
        internal static string colPhonePrefixesLX20GTo {
            get {
                return ResourceManager.GetString("colPhonePrefixesLX20GTo", resourceCulture);
            }
        }
        
        internal static string colSMSForwardPhoneDst {
            get {
                return ResourceManager.GetString("colSMSForwardPhoneDst", resourceCulture);
            }
        }
        
        internal static string colSMSForwardPhoneSrc {
            get {
                return ResourceManager.GetString("colSMSForwardPhoneSrc", resourceCulture);
            }
        }
        
        internal static string CommGPRSTestEventsPeriod {
            get {
                return ResourceManager.GetString("CommGPRSTestEventsPeriod", resourceCulture);
            }
        }
        
        internal static string CommunicationLock {
            get {
                return ResourceManager.GetString("CommunicationLock", resourceCulture);
            }
        }
        
        /// <summary>
        /// ComPort and COMPortMissing differ in letter case as well as in the suffix, and each is
        /// looked up exactly as written.
        /// </summary>
        internal static string ComPort {
            get {
                return ResourceManager.GetString("ComPort", resourceCulture);
            }
        }
        
        internal static string COMPortMissing {
            get {
                return ResourceManager.GetString("COMPortMissing", resourceCulture);
            }
        }
        
        internal static string Condition {
            get {
                return ResourceManager.GetString("Condition", resourceCulture);
            }
        }
        
        /// <summary>
        /// Conn_ConnectionName and Conn_ConnectionNameShort are separate entries. The short text is
        /// not produced by trimming the long one.
        /// </summary>
        internal static string Conn_ConnectionName {
            get {
                return ResourceManager.GetString("Conn_ConnectionName", resourceCulture);
            }
        }
        
        internal static string Conn_ConnectionNameShort {
            get {
                return ResourceManager.GetString("Conn_ConnectionNameShort", resourceCulture);
            }
        }
        
        internal static string Conn_frmDefineConnection {
            get {
                return ResourceManager.GetString("Conn_frmDefineConnection", resourceCulture);
            }
        }
        
        internal static string Conn_NewConnection {
            get {
                return ResourceManager.GetString("Conn_NewConnection", resourceCulture);
            }
        }
        
        internal static string Conn_tabPageRS232 {
            get {
                return ResourceManager.GetString("Conn_tabPageRS232", resourceCulture);
            }
        }
        
        internal static string ConnAttemptsSwitchServers {
            get {
                return ResourceManager.GetString("ConnAttemptsSwitchServers", resourceCulture);
            }
        }
        
        internal static string connecting {
            get {
                return ResourceManager.GetString("connecting", resourceCulture);
            }
        }
        
        internal static string ConnectionAttemptsOtherServer {
            get {
                return ResourceManager.GetString("ConnectionAttemptsOtherServer", resourceCulture);
            }
        }
        
        internal static string connectionClosed {
            get {
                return ResourceManager.GetString("connectionClosed", resourceCulture);
            }
        }
        
        internal static string CopyMessagesFromFirstOne {
            get {
                return ResourceManager.GetString("CopyMessagesFromFirstOne", resourceCulture);
            }
        }
        
        internal static string Copyright {
            get {
                return ResourceManager.GetString("Copyright", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CPX_EVENT_* keys are uppercase constant-style names used directly as lookup keys.
        /// Each event text needs its own entry in the resource file.
        /// </summary>
        internal static string CPX_EVENT_KEYPAD_COMMUNICATION_LOST {
            get {
                return ResourceManager.GetString("CPX_EVENT_KEYPAD_COMMUNICATION_LOST", resourceCulture);
            }
        }
        
        internal static string CPX_EVENT_KEYPAD_POWER_FAILURE {
            get {
                return ResourceManager.GetString("CPX_EVENT_KEYPAD_POWER_FAILURE", resourceCulture);
            }
        }
        
        internal static string CPX_EVENT_KEYPAD_TAMPER {
            get {
                return ResourceManager.GetString("CPX_EVENT_KEYPAD_TAMPER", resourceCulture);
            }
        }
        
        internal static string CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST {
            get {
                return ResourceManager.GetString("CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST", resourceCulture);
            }
        }
        
        internal static string CPX_EVENT_PERIPHERAL_POWER_FAILURE {
            get {
                return ResourceManager.GetString("CPX_EVENT_PERIPHERAL_POWER_FAILURE", resourceCulture);
            }
        }
        
        internal static string CPX_EVENT_PERIPHERAL_TAMPER {
            get {
                return ResourceManager.GetString("CPX_EVENT_PERIPHERAL_TAMPER", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses the CPX_RESOURCE_ prefix, not CPX_EVENT_, so it cannot be found under the
        /// event naming pattern.
        /// </summary>
        internal static string CPX_RESOURCE_SIREN_LOW_POWER {
            get {
                return ResourceManager.GetString("CPX_RESOURCE_SIREN_LOW_POWER", resourceCulture);
            }
        }
        
        internal static string cpxUsersChkBox {
            get {
                return ResourceManager.GetString("cpxUsersChkBox", resourceCulture);
            }
        }
        
        internal static string cpxWiLessChkBox {
            get {
                return ResourceManager.GetString("cpxWiLessChkBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CustomCounter* family is large but flat: each property does one lookup, and reading
        /// CustomCounter gives no access to its siblings.
        /// </summary>
        internal static string CustomCounter {
            get {
                return ResourceManager.GetString("CustomCounter", resourceCulture);
            }
        }
        
        internal static string CustomCounterCheckTestMessage {
            get {
                return ResourceManager.GetString("CustomCounterCheckTestMessage", resourceCulture);
            }
        }
        
        internal static string CustomCounterGenerate {
            get {
                return ResourceManager.GetString("CustomCounterGenerate", resourceCulture);
            }
        }
        
        internal static string CustomCounterGenerateAll {
            get {
                return ResourceManager.GetString("CustomCounterGenerateAll", resourceCulture);
            }
        }
        
        /// <summary>
        /// CustomCounterGridNo and CustomCounterGridSn are separate keys, and "Sn" here differs in
        /// case from the "SN" in CustomCounterSN.
        /// </summary>
        internal static string CustomCounterGridNo {
            get {
                return ResourceManager.GetString("CustomCounterGridNo", resourceCulture);
            }
        }
        
        internal static string CustomCounterGridSn {
            get {
                return ResourceManager.GetString("CustomCounterGridSn", resourceCulture);
            }
        }
        
        internal static string CustomCounterSendTestMessage {
            get {
                return ResourceManager.GetString("CustomCounterSendTestMessage", resourceCulture);
            }
        }
        
        internal static string CustomCounterSendTestPeriod {
            get {
                return ResourceManager.GetString("CustomCounterSendTestPeriod", resourceCulture);
            }
        }
        
        internal static string CustomCounterSendTestPeriodUnits {
            get {
                return ResourceManager.GetString("CustomCounterSendTestPeriodUnits", resourceCulture);
            }
        }
        
        internal static string CustomCounterSendTests {
            get {
                return ResourceManager.GetString("CustomCounterSendTests", resourceCulture);
            }
        }
        
        internal static string CustomCounterSettings {
            get {
                return ResourceManager.GetString("CustomCounterSettings", resourceCulture);
            }
        }
        
        internal static string CustomCounterSettingsType {
            get {
                return ResourceManager.GetString("CustomCounterSettingsType", resourceCulture);
            }
        }
        
        /// <summary>
        /// "CustomCounterSN", "CustomCounterSNAdd" and "CustomCounterSNs" are three distinct keys.
        /// A case-sensitive lookup of "CustomCounterSn" would match none of them.
        /// </summary>
        internal static string CustomCounterSN {
            get {
                return ResourceManager.GetString("CustomCounterSN", resourceCulture);
            }
        }
        
        internal static string CustomCounterSNAdd {
            get {
                return ResourceManager.GetString("CustomCounterSNAdd", resourceCulture);
            }
        }
        
        internal static string CustomCounterSNs {
            get {
                return ResourceManager.GetString("CustomCounterSNs", resourceCulture);
            }
        }
        
        /// <summary>
        /// The warning message and CustomCounterWarningTitle are read separately, so with a
        /// non-null Culture both are fetched in the same culture only if it is not changed between
        /// the two reads.
        /// </summary>
        internal static string CustomCounterWarningMessage {
            get {
                return ResourceManager.GetString("CustomCounterWarningMessage", resourceCulture);
            }
        }
        
        internal static string CustomCounterWarningTitle {
            get {
                return ResourceManager.GetString("CustomCounterWarningTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CustomTex* keys use "Tex" as part of their spelling, and lookups depend on the
        /// literal exactly as written.
        /// </summary>
        internal static string CustomTexConnTimeout {
            get {
                return ResourceManager.GetString("CustomTexConnTimeout", resourceCulture);
            }
        }
        
        internal static string CustomTexConnTimeoutPeriod {
            get {
                return ResourceManager.GetString("CustomTexConnTimeoutPeriod", resourceCulture);
            }
        }
        
        internal static string CustomTexConnTimeoutPeriodUnits {
            get {
                return ResourceManager.GetString("CustomTexConnTimeoutPeriodUnits", resourceCulture);
            }
        }
        
        internal static string CustomTexEnable {
            get {
                return ResourceManager.GetString("CustomTexEnable", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last key in the class. Adding a new string means adding an entry to the
        /// resource set and a property here that passes the same key and resourceCulture.
        /// </summary>
        internal static string CustomTexPhones {
            get {
                return ResourceManager.GetString("CustomTexPhones", resourceCulture);
            }
        }
    }
}
