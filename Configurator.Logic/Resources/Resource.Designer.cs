namespace Resources {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new OtherDefaultCultureResourceManager("Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete unused data ?.
        /// </summary>
        public static string _x_delete_aa {
            get {
                return ResourceManager.GetString("_x-delete-aa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait, may take up to 2 minutes.
        /// </summary>
        public static string _x_delete_ab {
            get {
                return ResourceManager.GetString("_x-delete-ab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to About.
        /// </summary>
        public static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AC.
        /// </summary>
        public static string AC {
            get {
                return ResourceManager.GetString("AC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accept changes.
        /// </summary>
        public static string AcceptChanges {
            get {
                return ResourceManager.GetString("AcceptChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add remote device failed.
        /// </summary>
        public static string AddRemoteDeviceFAILED {
            get {
                return ResourceManager.GetString("AddRemoteDeviceFAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add remote device ok.
        /// </summary>
        public static string AddRemoteDeviceOK {
            get {
                return ResourceManager.GetString("AddRemoteDeviceOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to City.
        /// </summary>
        public static string AddressCity {
            get {
                return ResourceManager.GetString("AddressCity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fax.
        /// </summary>
        public static string AddressFax {
            get {
                return ResourceManager.GetString("AddressFax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link.
        /// </summary>
        public static string AddressLink {
            get {
                return ResourceManager.GetString("AddressLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string AddressName {
            get {
                return ResourceManager.GetString("AddressName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone.
        /// </summary>
        public static string AddressPhone {
            get {
                return ResourceManager.GetString("AddressPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Street.
        /// </summary>
        public static string AddressStreet {
            get {
                return ResourceManager.GetString("AddressStreet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add wireless device failed.
        /// </summary>
        public static string AddWirelessDeviceFAILED {
            get {
                return ResourceManager.GetString("AddWirelessDeviceFAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add wireless device ok.
        /// </summary>
        public static string AddWirelessDeviceOK {
            get {
                return ResourceManager.GetString("AddWirelessDeviceOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Admin.
        /// </summary>
        public static string Admin {
            get {
                return ResourceManager.GetString("Admin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm.
        /// </summary>
        public static string Alarm {
            get {
                return ResourceManager.GetString("Alarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Answer NAK.
        /// </summary>
        public static string AnswerNAK {
            get {
                return ResourceManager.GetString("AnswerNAK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Answer not ACK.
        /// </summary>
        public static string AnswerNotACK {
            get {
                return ResourceManager.GetString("AnswerNotACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic scrolling.
        /// </summary>
        public static string AutomaticScrolling {
            get {
                return ResourceManager.GetString("AutomaticScrolling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Battery.
        /// </summary>
        public static string Battery {
            get {
                return ResourceManager.GetString("Battery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot load file.
        /// </summary>
        public static string CannotLoadFile {
            get {
                return ResourceManager.GetString("CannotLoadFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check monitor.
        /// </summary>
        public static string CheckMonitor {
            get {
                return ResourceManager.GetString("CheckMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear log.
        /// </summary>
        public static string ClearLog {
            get {
                return ResourceManager.GetString("ClearLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration.
        /// </summary>
        public static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected.
        /// </summary>
        public static string Connected {
            get {
                return ResourceManager.GetString("Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection definition.
        /// </summary>
        public static string ConnectionDefinition {
            get {
                return ResourceManager.GetString("ConnectionDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection name.
        /// </summary>
        public static string ConnectionName {
            get {
                return ResourceManager.GetString("ConnectionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string ConnectionType {
            get {
                return ResourceManager.GetString("ConnectionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to port.
        /// </summary>
        public static string ConnectToPort {
            get {
                return ResourceManager.GetString("ConnectToPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to the copyright notice.
        /// </summary>
        public static string Copyright {
            get {
                return ResourceManager.GetString("Copyright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Correct PIN code.
        /// </summary>
        public static string CorrectPin {
            get {
                return ResourceManager.GetString("CorrectPin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not close port.
        /// </summary>
        public static string CouldNotClosePort {
            get {
                return ResourceManager.GetString("CouldNotClosePort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not open port.
        /// </summary>
        public static string CouldNotOpenPort {
            get {
                return ResourceManager.GetString("CouldNotOpenPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dark.
        /// </summary>
        public static string Dark {
            get {
                return ResourceManager.GetString("Dark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Index.
        /// </summary>
        public static string DatabaseIndex {
            get {
                return ResourceManager.GetString("DatabaseIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device.
        /// </summary>
        public static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This device has no support for dual SIM modules. Therefore, Backup SIM fields are removed..
        /// </summary>
        public static string DeviceCompatibility_LX20_NODUALSIM {
            get {
                return ResourceManager.GetString("DeviceCompatibility_LX20_NODUALSIM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device does not have this line number.
        /// </summary>
        public static string DeviceDoesNotHaveThisLineNumber {
            get {
                return ResourceManager.GetString("DeviceDoesNotHaveThisLineNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device is not supported.
        /// </summary>
        public static string DeviceIsNotSupported {
            get {
                return ResourceManager.GetString("DeviceIsNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device not compatible.
        /// </summary>
        public static string DeviceNotCompatible {
            get {
                return ResourceManager.GetString("DeviceNotCompatible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device do not exists.
        /// </summary>
        public static string DeviceNotExists {
            get {
                return ResourceManager.GetString("DeviceNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device not response.
        /// </summary>
        public static string DeviceNotResponse {
            get {
                return ResourceManager.GetString("DeviceNotResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown device.
        /// </summary>
        public static string DeviceUnknown {
            get {
                return ResourceManager.GetString("DeviceUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for device..
        /// </summary>
        public static string DeviceWaiting {
            get {
                return ResourceManager.GetString("DeviceWaiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A device with this ID already exists.
        /// </summary>
        public static string DeviceWithThisIdExists {
            get {
                return ResourceManager.GetString("DeviceWithThisIdExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A device with this SN already exists.
        /// </summary>
        public static string DeviceWithThisSNExists {
            get {
                return ResourceManager.GetString("DeviceWithThisSNExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnected.
        /// </summary>
        public static string Disconnected {
            get {
                return ResourceManager.GetString("Disconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error converting file to serialize.
        /// </summary>
        public static string ErrorInputSerialization {
            get {
                return ResourceManager.GetString("ErrorInputSerialization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error flashing memory.
        /// </summary>
        public static string ErrorMemoryFlash {
            get {
                return ResourceManager.GetString("ErrorMemoryFlash", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event.
        /// </summary>
        public static string Event {
            get {
                return ResourceManager.GetString("Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra data.
        /// </summary>
        public static string ExtraData {
            get {
                return ResourceManager.GetString("ExtraData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field is required.
        /// </summary>
        public static string FieldIsRequired {
            get {
                return ResourceManager.GetString("FieldIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File not exists.
        /// </summary>
        public static string FileDoesNotExist {
            get {
                return ResourceManager.GetString("FileDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware.
        /// </summary>
        public static string Firmware {
            get {
                return ResourceManager.GetString("Firmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flooding Sensor.
        /// </summary>
        public static string fl10Name {
            get {
                return ResourceManager.GetString("fl10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shock Sensor.
        /// </summary>
        public static string gs10Name {
            get {
                return ResourceManager.GetString("gs10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tilt Sensor.
        /// </summary>
        public static string gs11Name {
            get {
                return ResourceManager.GetString("gs11Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Glass Breakage Sensor.
        /// </summary>
        public static string gs12Name {
            get {
                return ResourceManager.GetString("gs12Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bracket.
        /// </summary>
        public static string gs21Name {
            get {
                return ResourceManager.GetString("gs21Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger.
        /// </summary>
        public static string gs22Name {
            get {
                return ResourceManager.GetString("gs22Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware.
        /// </summary>
        public static string Hardware {
            get {
                return ResourceManager.GetString("Hardware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        public static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Info:.
        /// </summary>
        public static string Info {
            get {
                return ResourceManager.GetString("Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing language in settings, restart.
        /// </summary>
        public static string InfoChangesLanguage {
            get {
                return ResourceManager.GetString("InfoChangesLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inputs.
        /// </summary>
        public static string Inputs {
            get {
                return ResourceManager.GetString("Inputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless Keypad.
        /// </summary>
        public static string kp1wName {
            get {
                return ResourceManager.GetString("kp1wName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last changes:.
        /// </summary>
        public static string LastChanges {
            get {
                return ResourceManager.GetString("LastChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Light.
        /// </summary>
        public static string Light {
            get {
                return ResourceManager.GetString("Light", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock.
        /// </summary>
        public static string Lock {
            get {
                return ResourceManager.GetString("Lock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log.
        /// </summary>
        public static string Log {
            get {
                return ResourceManager.GetString("Log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low battery warning.
        /// </summary>
        public static string LowBatteryWarning {
            get {
                return ResourceManager.GetString("LowBatteryWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Malfunction.
        /// </summary>
        public static string Malfunction {
            get {
                return ResourceManager.GetString("Malfunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless Magnetic Contact.
        /// </summary>
        public static string mc10Name {
            get {
                return ResourceManager.GetString("mc10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless Magnetic Contact.
        /// </summary>
        public static string mc11Name {
            get {
                return ResourceManager.GetString("mc11Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cmd.Args.
        /// </summary>
        public static string MonitorEvent_Category_CMDArgs {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_CMDArgs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication.
        /// </summary>
        public static string MonitorEvent_Category_Communication {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_Communication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ETH.
        /// </summary>
        public static string MonitorEvent_Category_ETH {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_ETH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event.
        /// </summary>
        public static string MonitorEvent_Category_Event {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS.
        /// </summary>
        public static string MonitorEvent_Category_GPRS {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_GPRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modem response.
        /// </summary>
        public static string MonitorEvent_Category_ModemResponse {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_ModemResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        public static string MonitorEvent_Category_ReportETH {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_ReportETH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        public static string MonitorEvent_Category_ReportGPRS {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_ReportGPRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        public static string MonitorEvent_Category_ReportSMS {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_ReportSMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS.
        /// </summary>
        public static string MonitorEvent_Category_SMS {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_SMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string MonitorEvent_Category_State {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voice.
        /// </summary>
        public static string MonitorEvent_Category_Voice {
            get {
                return ResourceManager.GetString("MonitorEvent_Category_Voice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown/Other.
        /// </summary>
        public static string MonitorEventCommunication0 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to c20.
        /// </summary>
        public static string MonitorEventCommunication1 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to i100_i200.
        /// </summary>
        public static string MonitorEventCommunication10 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to lce.
        /// </summary>
        public static string MonitorEventCommunication11 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ztc121.
        /// </summary>
        public static string MonitorEventCommunication12 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to i150_i155.
        /// </summary>
        public static string MonitorEventCommunication13 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a04dea.
        /// </summary>
        public static string MonitorEventCommunication14 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ozw_i100840.
        /// </summary>
        public static string MonitorEventCommunication15 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to i100840.
        /// </summary>
        public static string MonitorEventCommunication16 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to passim.
        /// </summary>
        public static string MonitorEventCommunication17 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to tb.
        /// </summary>
        public static string MonitorEventCommunication18 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gw.
        /// </summary>
        public static string MonitorEventCommunication19 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to c24.
        /// </summary>
        public static string MonitorEventCommunication2 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to passi2x.
        /// </summary>
        public static string MonitorEventCommunication20 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to passm.
        /// </summary>
        public static string MonitorEventCommunication21 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to passm1.
        /// </summary>
        public static string MonitorEventCommunication22 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gg.
        /// </summary>
        public static string MonitorEventCommunication23 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to eos.
        /// </summary>
        public static string MonitorEventCommunication24 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to owkf_owsm.
        /// </summary>
        public static string MonitorEventCommunication25 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kzb7.
        /// </summary>
        public static string MonitorEventCommunication26 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to owkf.
        /// </summary>
        public static string MonitorEventCommunication27 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cr10.
        /// </summary>
        public static string MonitorEventCommunication28 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to anet.
        /// </summary>
        public static string MonitorEventCommunication29 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to c32.
        /// </summary>
        public static string MonitorEventCommunication3 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to passi40.
        /// </summary>
        public static string MonitorEventCommunication30 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to owkf_owsm.
        /// </summary>
        public static string MonitorEventCommunication31 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to passm.
        /// </summary>
        public static string MonitorEventCommunication32 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cr01.
        /// </summary>
        public static string MonitorEventCommunication33 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cr02.
        /// </summary>
        public static string MonitorEventCommunication34 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to n_3f.
        /// </summary>
        public static string MonitorEventCommunication35 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to n_40.
        /// </summary>
        public static string MonitorEventCommunication36 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to n_61_n_62.
        /// </summary>
        public static string MonitorEventCommunication37 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to n_61_n_62.
        /// </summary>
        public static string MonitorEventCommunication38 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rbh7.
        /// </summary>
        public static string MonitorEventCommunication39 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to c32.
        /// </summary>
        public static string MonitorEventCommunication4 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to n_4a.
        /// </summary>
        public static string MonitorEventCommunication40 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to n_4b.
        /// </summary>
        public static string MonitorEventCommunication41 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to n_4c.
        /// </summary>
        public static string MonitorEventCommunication42 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gsmccid.
        /// </summary>
        public static string MonitorEventCommunication43 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cr00.
        /// </summary>
        public static string MonitorEventCommunication44 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to owkf.
        /// </summary>
        public static string MonitorEventCommunication45 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to passm.
        /// </summary>
        public static string MonitorEventCommunication46 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication46", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to pass.
        /// </summary>
        public static string MonitorEventCommunication47 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to passm.
        /// </summary>
        public static string MonitorEventCommunication48 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gf.
        /// </summary>
        public static string MonitorEventCommunication49 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication49", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to sv.
        /// </summary>
        public static string MonitorEventCommunication5 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ow_i200.
        /// </summary>
        public static string MonitorEventCommunication50 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ow_i200.
        /// </summary>
        public static string MonitorEventCommunication51 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to passi.
        /// </summary>
        public static string MonitorEventCommunication52 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to led.
        /// </summary>
        public static string MonitorEventCommunication53 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to retryCall.
        /// </summary>
        public static string MonitorEventCommunication54 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication54", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to retrySms.
        /// </summary>
        public static string MonitorEventCommunication55 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication55", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to c12.
        /// </summary>
        public static string MonitorEventCommunication56 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication56", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to f.
        /// </summary>
        public static string MonitorEventCommunication57 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication57", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to idevicefs.
        /// </summary>
        public static string MonitorEventCommunication58 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication58", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ssh.
        /// </summary>
        public static string MonitorEventCommunication59 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication59", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to c18.
        /// </summary>
        public static string MonitorEventCommunication6 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to pass.
        /// </summary>
        public static string MonitorEventCommunication60 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication60", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to pass.
        /// </summary>
        public static string MonitorEventCommunication61 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication61", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to owda_owsa_owdf_owsf.
        /// </summary>
        public static string MonitorEventCommunication62 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication62", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cr22.
        /// </summary>
        public static string MonitorEventCommunication63 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication63", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to c24.
        /// </summary>
        public static string MonitorEventCommunication64 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cr20.
        /// </summary>
        public static string MonitorEventCommunication65 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication65", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to __4c_4f.
        /// </summary>
        public static string MonitorEventCommunication66 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication66", resourceCulture);
            }
        }
        
        public static string MonitorEventCommunication67 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication67", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to t.
        /// </summary>
        public static string MonitorEventCommunication7 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to sse.
        /// </summary>
        public static string MonitorEventCommunication8 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to evtrc20.
        /// </summary>
        public static string MonitorEventCommunication9 {
            get {
                return ResourceManager.GetString("MonitorEventCommunication9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearers (4G).
        /// </summary>
        public static string MonitorEventEvent___Bearers_4G {
            get {
                return ResourceManager.GetString("MonitorEventEvent_#_Bearers.4G", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done by timer &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent___DoneBy_Timer {
            get {
                return ResourceManager.GetString("MonitorEventEvent_#_DoneBy.Timer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done by {0}.
        /// </summary>
        public static string MonitorEventEvent___DoneBy_Zone {
            get {
                return ResourceManager.GetString("MonitorEventEvent_#_DoneBy.Zone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done with keypad &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent___DoneWith_Keypad {
            get {
                return ResourceManager.GetString("MonitorEventEvent_#_DoneWith.Keypad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done with remote controller &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent___DoneWith_RemoteController {
            get {
                return ResourceManager.GetString("MonitorEventEvent_#_DoneWith.RemoteController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access code on keypad &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_ACCESS_CODE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_ACCESS_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access code on keypad &apos;{0}&apos;. Duress.
        /// </summary>
        public static string MonitorEventEvent_ACCESS_CODE_DURESS {
            get {
                return ResourceManager.GetString("MonitorEventEvent_ACCESS_CODE_DURESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearer lost.
        /// </summary>
        public static string MonitorEventEvent_BEARER_LOST {
            get {
                return ResourceManager.GetString("MonitorEventEvent_BEARER_LOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearer lost. GPS quality malfunction.
        /// </summary>
        public static string MonitorEventEvent_BEARER_LOST_GPS_QUALITY {
            get {
                return ResourceManager.GetString("MonitorEventEvent_BEARER_LOST_GPS_QUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearer lost. GSM malfunction.
        /// </summary>
        public static string MonitorEventEvent_BEARER_LOST_GSM {
            get {
                return ResourceManager.GetString("MonitorEventEvent_BEARER_LOST_GSM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearer restore.
        /// </summary>
        public static string MonitorEventEvent_BEARER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_BEARER_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearer restore. GPS quality OK.
        /// </summary>
        public static string MonitorEventEvent_BEARER_RESTORE_GPS_QUALITY {
            get {
                return ResourceManager.GetString("MonitorEventEvent_BEARER_RESTORE_GPS_QUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearer restore. GSM OK.
        /// </summary>
        public static string MonitorEventEvent_BEARER_RESTORE_GSM {
            get {
                return ResourceManager.GetString("MonitorEventEvent_BEARER_RESTORE_GSM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dialer data &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_DIALER_DATA {
            get {
                return ResourceManager.GetString("MonitorEventEvent_DIALER_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiry date timer timeout.
        /// </summary>
        public static string MonitorEventEvent_EC_TIMER_TIMEOUT {
            get {
                return ResourceManager.GetString("MonitorEventEvent_EC_TIMER_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiry date timer update.
        /// </summary>
        public static string MonitorEventEvent_EC_TIMER_UPDATE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_EC_TIMER_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facility lock {0} {1}.
        /// </summary>
        public static string MonitorEventEvent_FACILITY_LOCK {
            get {
                return ResourceManager.GetString("MonitorEventEvent_FACILITY_LOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facility unlock {0} {1}.
        /// </summary>
        public static string MonitorEventEvent_FACILITY_UNLOCK {
            get {
                return ResourceManager.GetString("MonitorEventEvent_FACILITY_UNLOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input arm {0}.
        /// </summary>
        public static string MonitorEventEvent_INPUT_ARM {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_ARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input disarm {0}.
        /// </summary>
        public static string MonitorEventEvent_INPUT_DISARM {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_DISARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input lock {0}.
        /// </summary>
        public static string MonitorEventEvent_INPUT_LOCK {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_LOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input lost {0}.
        /// </summary>
        public static string MonitorEventEvent_INPUT_LOST {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_LOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input {0} malfunction begin.
        /// </summary>
        public static string MonitorEventEvent_INPUT_MALFUNCTION_BEGIN {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_MALFUNCTION_BEGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input {0} malfunction end.
        /// </summary>
        public static string MonitorEventEvent_INPUT_MALFUNCTION_END {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_MALFUNCTION_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input off &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_INPUT_OFF {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input on &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_INPUT_ON {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input {0} power failure.
        /// </summary>
        public static string MonitorEventEvent_INPUT_POWER_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_POWER_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input {0} power restore.
        /// </summary>
        public static string MonitorEventEvent_INPUT_POWER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_POWER_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input restore {0}.
        /// </summary>
        public static string MonitorEventEvent_INPUT_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input {0} service begin.
        /// </summary>
        public static string MonitorEventEvent_INPUT_SERVICE_BEGIN {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_SERVICE_BEGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input {0} service end.
        /// </summary>
        public static string MonitorEventEvent_INPUT_SERVICE_END {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_SERVICE_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input tamper {0}.
        /// </summary>
        public static string MonitorEventEvent_INPUT_TAMPER {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_TAMPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input tamper restore {0}.
        /// </summary>
        public static string MonitorEventEvent_INPUT_TAMPER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_TAMPER_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input unlock {0}.
        /// </summary>
        public static string MonitorEventEvent_INPUT_UNLOCK {
            get {
                return ResourceManager.GetString("MonitorEventEvent_INPUT_UNLOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad burglary alarm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_KEYPAD_ALARM_BURGLARY {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KEYPAD_ALARM_BURGLARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad fire alarm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_KEYPAD_ALARM_FIRE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KEYPAD_ALARM_FIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad fire alarm end &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_KEYPAD_ALARM_FIRE_END {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KEYPAD_ALARM_FIRE_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad help alarm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_KEYPAD_ALARM_HELP {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KEYPAD_ALARM_HELP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyswitch on &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_KEYSWITCH {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KEYSWITCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyswitch alarm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_KEYSWITCH_ALARM {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KEYSWITCH_ALARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyswitch help alarm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_KEYSWITCH_ALARM_HELP {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KEYSWITCH_ALARM_HELP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyswitch silent alarm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_KEYSWITCH_ALARM_SILENT {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KEYSWITCH_ALARM_SILENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module lost {0}.
        /// </summary>
        public static string MonitorEventEvent_KUBA_LOST {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KUBA_LOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module power failure {0}.
        /// </summary>
        public static string MonitorEventEvent_KUBA_POWER_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KUBA_POWER_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module power restore {0}.
        /// </summary>
        public static string MonitorEventEvent_KUBA_POWER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KUBA_POWER_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module return {0}.
        /// </summary>
        public static string MonitorEventEvent_KUBA_RETURN {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KUBA_RETURN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module tamper {0}.
        /// </summary>
        public static string MonitorEventEvent_KUBA_TAMPER {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KUBA_TAMPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module tamper restore {0}.
        /// </summary>
        public static string MonitorEventEvent_KUBA_TAMPER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_KUBA_TAMPER_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Malfunction off &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_MALFUNCTION_OFF {
            get {
                return ResourceManager.GetString("MonitorEventEvent_MALFUNCTION_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Malfunction on &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_MALFUNCTION_ON {
            get {
                return ResourceManager.GetString("MonitorEventEvent_MALFUNCTION_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notification &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_NOTIFICATION {
            get {
                return ResourceManager.GetString("MonitorEventEvent_NOTIFICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output off {0}.
        /// </summary>
        public static string MonitorEventEvent_OUTPUT_OFF {
            get {
                return ResourceManager.GetString("MonitorEventEvent_OUTPUT_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output on {0}.
        /// </summary>
        public static string MonitorEventEvent_OUTPUT_ON {
            get {
                return ResourceManager.GetString("MonitorEventEvent_OUTPUT_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output tamper {0}.
        /// </summary>
        public static string MonitorEventEvent_OUTPUT_TAMPER {
            get {
                return ResourceManager.GetString("MonitorEventEvent_OUTPUT_TAMPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output tamper restore {0}.
        /// </summary>
        public static string MonitorEventEvent_OUTPUT_TAMPER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_OUTPUT_TAMPER_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition arm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_PARTITION_ARM {
            get {
                return ResourceManager.GetString("MonitorEventEvent_PARTITION_ARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition arm night &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_PARTITION_ARM_NIGHT {
            get {
                return ResourceManager.GetString("MonitorEventEvent_PARTITION_ARM_NIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition arm stay &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_PARTITION_ARM_STAY {
            get {
                return ResourceManager.GetString("MonitorEventEvent_PARTITION_ARM_STAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition disarm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_PARTITION_DISARM {
            get {
                return ResourceManager.GetString("MonitorEventEvent_PARTITION_DISARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless device lost {0}.
        /// </summary>
        public static string MonitorEventEvent_PERIPHERAL_LOST {
            get {
                return ResourceManager.GetString("MonitorEventEvent_PERIPHERAL_LOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless device power failure {0}.
        /// </summary>
        public static string MonitorEventEvent_PERIPHERAL_POWER_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_PERIPHERAL_POWER_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless device power restore {0}.
        /// </summary>
        public static string MonitorEventEvent_PERIPHERAL_POWER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_PERIPHERAL_POWER_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless device return {0}.
        /// </summary>
        public static string MonitorEventEvent_PERIPHERAL_RETURN {
            get {
                return ResourceManager.GetString("MonitorEventEvent_PERIPHERAL_RETURN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless device tamper {0}.
        /// </summary>
        public static string MonitorEventEvent_PERIPHERAL_TAMPER {
            get {
                return ResourceManager.GetString("MonitorEventEvent_PERIPHERAL_TAMPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless device tamper restore {0}.
        /// </summary>
        public static string MonitorEventEvent_PERIPHERAL_TAMPER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_PERIPHERAL_TAMPER_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power AC failure &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_POWER_AC_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_POWER_AC_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power AC failure end &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_POWER_AC_FAILURE_END {
            get {
                return ResourceManager.GetString("MonitorEventEvent_POWER_AC_FAILURE_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power battery failure &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_POWER_BATTERY_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_POWER_BATTERY_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power battery failure end &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_POWER_BATTERY_FAILURE_END {
            get {
                return ResourceManager.GetString("MonitorEventEvent_POWER_BATTERY_FAILURE_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power / Bus / Expander failure {0}.
        /// </summary>
        public static string MonitorEventEvent_POWER_OUT_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_POWER_OUT_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad &quot;{0}&quot; power / Bus / Expander failure.
        /// </summary>
        public static string MonitorEventEvent_POWER_OUT_FAILURE_KEYPAD {
            get {
                return ResourceManager.GetString("MonitorEventEvent_POWER_OUT_FAILURE_KEYPAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power / Bus / Expander restore {0}.
        /// </summary>
        public static string MonitorEventEvent_POWER_OUT_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_POWER_OUT_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad &quot;{0}&quot; power / Bus / Expander restore.
        /// </summary>
        public static string MonitorEventEvent_POWER_OUT_RESTORE_KEYPAD {
            get {
                return ResourceManager.GetString("MonitorEventEvent_POWER_OUT_RESTORE_KEYPAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RFID125K readout &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_RFID125K_READOUT {
            get {
                return ResourceManager.GetString("MonitorEventEvent_RFID125K_READOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service on &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_SERVICE_BEGIN {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SERVICE_BEGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service off &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_SERVICE_END {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SERVICE_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sim malfunction &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_SIM_MALFUNCTION {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIM_MALFUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sim malfunction end &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_SIM_MALFUNCTION_END {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIM_MALFUNCTION_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal siren lost {0}.
        /// </summary>
        public static string MonitorEventEvent_SIREN_LOST {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIREN_LOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal siren low power begin &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_SIREN_LOW_POWER_BEGIN {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIREN_LOW_POWER_BEGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal siren low power end &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_SIREN_LOW_POWER_END {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIREN_LOW_POWER_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siren turned off.
        /// </summary>
        public static string MonitorEventEvent_SIREN_OFF {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIREN_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siren turned on.
        /// </summary>
        public static string MonitorEventEvent_SIREN_ON {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIREN_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal siren power failure &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_SIREN_POWER_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIREN_POWER_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal siren power restore &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_SIREN_POWER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIREN_POWER_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal siren return {0}.
        /// </summary>
        public static string MonitorEventEvent_SIREN_RETURN {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIREN_RETURN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal siren tamper {0}.
        /// </summary>
        public static string MonitorEventEvent_SIREN_TAMPER {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIREN_TAMPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal siren tamper restore {0}.
        /// </summary>
        public static string MonitorEventEvent_SIREN_TAMPER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_SIREN_TAMPER_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State begin &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_STATE_BEGIN {
            get {
                return ResourceManager.GetString("MonitorEventEvent_STATE_BEGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jamming detected.
        /// </summary>
        public static string MonitorEventEvent_STATE_BEGIN_States_JAMMING {
            get {
                return ResourceManager.GetString("MonitorEventEvent_STATE_BEGIN.States.JAMMING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State end &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_STATE_END {
            get {
                return ResourceManager.GetString("MonitorEventEvent_STATE_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jamming gone.
        /// </summary>
        public static string MonitorEventEvent_STATE_END_States_JAMMING {
            get {
                return ResourceManager.GetString("MonitorEventEvent_STATE_END.States.JAMMING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tamper restore &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_TAMPER_RESTORE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_TAMPER_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout off &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_TIMEOUT_OFF {
            get {
                return ResourceManager.GetString("MonitorEventEvent_TIMEOUT_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout on &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_TIMEOUT_ON {
            get {
                return ResourceManager.GetString("MonitorEventEvent_TIMEOUT_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timer timeout &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_TIMER_TIMEOUT {
            get {
                return ResourceManager.GetString("MonitorEventEvent_TIMER_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timer update &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_TIMER_UPDATE {
            get {
                return ResourceManager.GetString("MonitorEventEvent_TIMER_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone arm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_ZONE_ARM {
            get {
                return ResourceManager.GetString("MonitorEventEvent_ZONE_ARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone disarm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventEvent_ZONE_DISARM {
            get {
                return ResourceManager.GetString("MonitorEventEvent_ZONE_DISARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State unknown.
        /// </summary>
        public static string MonitorEventState___General_0 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_General.0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State registered.
        /// </summary>
        public static string MonitorEventState___General_1 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_General.1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State online.
        /// </summary>
        public static string MonitorEventState___General_2 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_General.2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition armed &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventState___General_3 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_General.3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition ready to arm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventState___General_4 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_General.4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition in alarm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventState___General_5 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_General.5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition in fire alarm &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventState___General_6 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_General.6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle output on &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventState___General_7 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_General.7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle output off &apos;{0}&apos;.
        /// </summary>
        public static string MonitorEventState___General_8 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_General.8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bits unknown.
        /// </summary>
        public static string MonitorEventState___General_9 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_General.9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition posseses AC failure(s).
        /// </summary>
        public static string MonitorEventState___InHas_AC_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventState_#_InHas.AC_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition posseses armed zones.
        /// </summary>
        public static string MonitorEventState___InHas_ARMED {
            get {
                return ResourceManager.GetString("MonitorEventState_#_InHas.ARMED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition posseses ATS failures.
        /// </summary>
        public static string MonitorEventState___InHas_ATS_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventState_#_InHas.ATS_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition posseses battery failure(s).
        /// </summary>
        public static string MonitorEventState___InHas_BATTERY_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventState_#_InHas.BATTERY_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition posseses IC failures or tampered.
        /// </summary>
        public static string MonitorEventState___InHas_IC_FAILURE_OR_TAMPER {
            get {
                return ResourceManager.GetString("MonitorEventState_#_InHas.IC_FAILURE_OR_TAMPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition posseses armed state.
        /// </summary>
        public static string MonitorEventState___InHas_INPUT_ARMED {
            get {
                return ResourceManager.GetString("MonitorEventState_#_InHas.INPUT_ARMED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition posseses other failures.
        /// </summary>
        public static string MonitorEventState___InHas_OTHER_FAILURES {
            get {
                return ResourceManager.GetString("MonitorEventState_#_InHas.OTHER_FAILURES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition posseses locked state.
        /// </summary>
        public static string MonitorEventState___InHas_PREMISES_LOCKED {
            get {
                return ResourceManager.GetString("MonitorEventState_#_InHas.PREMISES_LOCKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition posseses ready state.
        /// </summary>
        public static string MonitorEventState___InHas_READY {
            get {
                return ResourceManager.GetString("MonitorEventState_#_InHas.READY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition posseses WD active or failure(s).
        /// </summary>
        public static string MonitorEventState___InHas_WD_ACTIVE_OR_FAILURE {
            get {
                return ResourceManager.GetString("MonitorEventState_#_InHas.WD_ACTIVE_OR_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN unknown.
        /// </summary>
        public static string MonitorEventState___PSTN_0 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN non existing.
        /// </summary>
        public static string MonitorEventState___PSTN_1 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN busy.
        /// </summary>
        public static string MonitorEventState___PSTN_10 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN labile.
        /// </summary>
        public static string MonitorEventState___PSTN_11 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN stopped.
        /// </summary>
        public static string MonitorEventState___PSTN_12 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN sleep.
        /// </summary>
        public static string MonitorEventState___PSTN_13 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN preparing.
        /// </summary>
        public static string MonitorEventState___PSTN_14 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN dialing.
        /// </summary>
        public static string MonitorEventState___PSTN_15 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN  ring.
        /// </summary>
        public static string MonitorEventState___PSTN_16 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN on hook.
        /// </summary>
        public static string MonitorEventState___PSTN_2 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN off hook.
        /// </summary>
        public static string MonitorEventState___PSTN_3 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN ringing.
        /// </summary>
        public static string MonitorEventState___PSTN_4 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN hanging.
        /// </summary>
        public static string MonitorEventState___PSTN_5 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN dialed.
        /// </summary>
        public static string MonitorEventState___PSTN_6 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN talking.
        /// </summary>
        public static string MonitorEventState___PSTN_7 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN no answer.
        /// </summary>
        public static string MonitorEventState___PSTN_8 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN no dialtone.
        /// </summary>
        public static string MonitorEventState___PSTN_9 {
            get {
                return ResourceManager.GetString("MonitorEventState_#_PSTN.9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition in alarm preventing.
        /// </summary>
        public static string MonitorEventState___StateINHAS_PREVENTION {
            get {
                return ResourceManager.GetString("MonitorEventState_#_StateINHAS.PREVENTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition in alarm preventing overrided.
        /// </summary>
        public static string MonitorEventState___StateINHAS_PREVENTION_OVERRIDED {
            get {
                return ResourceManager.GetString("MonitorEventState_#_StateINHAS.PREVENTION_OVERRIDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General state.
        /// </summary>
        public static string MonitorEventState_GENERAL {
            get {
                return ResourceManager.GetString("MonitorEventState_GENERAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INHAS state.
        /// </summary>
        public static string MonitorEventState_INHAS {
            get {
                return ResourceManager.GetString("MonitorEventState_INHAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSTN state.
        /// </summary>
        public static string MonitorEventState_PSTN {
            get {
                return ResourceManager.GetString("MonitorEventState_PSTN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set / Reset Flags.
        /// </summary>
        public static string MonitorEventState_X_General_7 {
            get {
                return ResourceManager.GetString("MonitorEventState_X_General.7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More information about error in file.
        /// </summary>
        public static string MoreInformationAboutErrorInFile {
            get {
                return ResourceManager.GetString("MoreInformationAboutErrorInFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Must be unique.
        /// </summary>
        public static string NameMustBeUnique {
            get {
                return ResourceManager.GetString("NameMustBeUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string NewConnection {
            get {
                return ResourceManager.GetString("NewConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No information.
        /// </summary>
        public static string NoInformation {
            get {
                return ResourceManager.GetString("NoInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download firmware -&gt; Update info.
        /// </summary>
        public static string NoInformationAboutFirmware {
            get {
                return ResourceManager.GetString("NoInformationAboutFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No memory to save the device.
        /// </summary>
        public static string NoMemoryToSaveDevice {
            get {
                return ResourceManager.GetString("NoMemoryToSaveDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string noneName {
            get {
                return ResourceManager.GetString("noneName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No violation.
        /// </summary>
        public static string NoViolation {
            get {
                return ResourceManager.GetString("NoViolation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Off.
        /// </summary>
        public static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On.
        /// </summary>
        public static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SOLTAZO server message.
        /// </summary>
        public static string SOLTAZOServerMessage {
            get {
                return ResourceManager.GetString("SOLTAZOServerMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outputs.
        /// </summary>
        public static string Outputs {
            get {
                return ResourceManager.GetString("Outputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyfob.
        /// </summary>
        public static string p300Name {
            get {
                return ResourceManager.GetString("p300Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition in sleep/night.
        /// </summary>
        public static string ParittionSleepNight {
            get {
                return ResourceManager.GetString("ParittionSleepNight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition in armed away.
        /// </summary>
        public static string PartitionArmAway {
            get {
                return ResourceManager.GetString("PartitionArmAway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition disarmed.
        /// </summary>
        public static string PartitionDisarmed {
            get {
                return ResourceManager.GetString("PartitionDisarmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partitions.
        /// </summary>
        public static string Partitions {
            get {
                return ResourceManager.GetString("Partitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition in stay/day.
        /// </summary>
        public static string PartitionStayDay {
            get {
                return ResourceManager.GetString("PartitionStayDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless Pir.
        /// </summary>
        public static string pir10Name {
            get {
                return ResourceManager.GetString("pir10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless Pir with curtain.
        /// </summary>
        public static string pir11Name {
            get {
                return ResourceManager.GetString("pir11Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Play.
        /// </summary>
        public static string Play {
            get {
                return ResourceManager.GetString("Play", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait.
        /// </summary>
        public static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        public static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Controller.
        /// </summary>
        public static string rc10Name {
            get {
                return ResourceManager.GetString("rc10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read remote controller.
        /// </summary>
        public static string ReadRemoteDevices {
            get {
                return ResourceManager.GetString("ReadRemoteDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read user codes.
        /// </summary>
        public static string ReadUsers {
            get {
                return ResourceManager.GetString("ReadUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read wireless.
        /// </summary>
        public static string ReadWilessDevices {
            get {
                return ResourceManager.GetString("ReadWilessDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        public static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report GPRS.
        /// </summary>
        public static string ReportGPRS {
            get {
                return ResourceManager.GetString("ReportGPRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Response type.
        /// </summary>
        public static string ResponseType {
            get {
                return ResourceManager.GetString("ResponseType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ArmDisarm.
        /// </summary>
        public static string ResponseTypeArmDisarm {
            get {
                return ResourceManager.GetString("ResponseTypeArmDisarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ArmDisarmBiState.
        /// </summary>
        public static string ResponseTypeArmDisarmBiState {
            get {
                return ResourceManager.GetString("ResponseTypeArmDisarmBiState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Burglary24.
        /// </summary>
        public static string ResponseTypeBurglary24 {
            get {
                return ResourceManager.GetString("ResponseTypeBurglary24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Burglary24_Silent.
        /// </summary>
        public static string ResponseTypeBurglary24Silent {
            get {
                return ResourceManager.GetString("ResponseTypeBurglary24Silent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delay.
        /// </summary>
        public static string ResponseTypeDelay {
            get {
                return ResourceManager.GetString("ResponseTypeDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire24.
        /// </summary>
        public static string ResponseTypeFire24 {
            get {
                return ResourceManager.GetString("ResponseTypeFire24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gas24.
        /// </summary>
        public static string ResponseTypeGas24 {
            get {
                return ResourceManager.GetString("ResponseTypeGas24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instant.
        /// </summary>
        public static string ResponseTypeInstant {
            get {
                return ResourceManager.GetString("ResponseTypeInstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InteriorDelay.
        /// </summary>
        public static string ResponseTypeInteriorDelay {
            get {
                return ResourceManager.GetString("ResponseTypeInteriorDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Night.
        /// </summary>
        public static string ResponseTypeNight {
            get {
                return ResourceManager.GetString("ResponseTypeNight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Night_Prealarm.
        /// </summary>
        public static string ResponseTypeNightPrealarm {
            get {
                return ResourceManager.GetString("ResponseTypeNightPrealarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Perimeter.
        /// </summary>
        public static string ResponseTypePerimeter {
            get {
                return ResourceManager.GetString("ResponseTypePerimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PerimeterExit.
        /// </summary>
        public static string ResponseTypePerimeterExit {
            get {
                return ResourceManager.GetString("ResponseTypePerimeterExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tamper24.
        /// </summary>
        public static string ResponseTypeTamper24 {
            get {
                return ResourceManager.GetString("ResponseTypeTamper24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Water24.
        /// </summary>
        public static string ResponseTypeWater24 {
            get {
                return ResourceManager.GetString("ResponseTypeWater24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving to file.
        /// </summary>
        public static string SavingToFile {
            get {
                return ResourceManager.GetString("SavingToFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indoor MW siren.
        /// </summary>
        public static string sd10Name {
            get {
                return ResourceManager.GetString("sd10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outdoor MW siren.
        /// </summary>
        public static string sd20Name {
            get {
                return ResourceManager.GetString("sd20Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seconds from last update.
        /// </summary>
        public static string SecondsFromLastUpdate {
            get {
                return ResourceManager.GetString("SecondsFromLastUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial number.
        /// </summary>
        public static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server.
        /// </summary>
        public static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servers.
        /// </summary>
        public static string Servers {
            get {
                return ResourceManager.GetString("Servers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service time.
        /// </summary>
        public static string ServiceTime {
            get {
                return ResourceManager.GetString("ServiceTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New time was set.
        /// </summary>
        public static string SetTimeOK {
            get {
                return ResourceManager.GetString("SetTimeOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signal.
        /// </summary>
        public static string Signal {
            get {
                return ResourceManager.GetString("Signal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signal strength.
        /// </summary>
        public static string SignalStrength {
            get {
                return ResourceManager.GetString("SignalStrength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SN.
        /// </summary>
        public static string SN {
            get {
                return ResourceManager.GetString("SN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 4: Check PIN.
        /// </summary>
        public static string StepCheckPIN {
            get {
                return ResourceManager.GetString("StepCheckPIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ==== Closing connection ====.
        /// </summary>
        public static string StepCloseConnection {
            get {
                return ResourceManager.GetString("StepCloseConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 3/3: Firmware uploaded successfully. Rebooting the device. Please wait...
        /// </summary>
        public static string StepFirmwareSuccessUpload {
            get {
                return ResourceManager.GetString("StepFirmwareSuccessUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 3/3: Firmware swap.
        /// </summary>
        public static string StepFirmwareSwap {
            get {
                return ResourceManager.GetString("StepFirmwareSwap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 3/3: Reading device configuration.
        /// </summary>
        public static string StepGetDeviceConfig {
            get {
                return ResourceManager.GetString("StepGetDeviceConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 2/4: Connecting the device. Identifying connection speed..
        /// </summary>
        public static string StepGetDeviceInfo {
            get {
                return ResourceManager.GetString("StepGetDeviceInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 2/3: Load new firmware.
        /// </summary>
        public static string StepLoadNewFirmware {
            get {
                return ResourceManager.GetString("StepLoadNewFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation cancelled.
        /// </summary>
        public static string StepOperationCancelled {
            get {
                return ResourceManager.GetString("StepOperationCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 5: Read filnished successfully.
        /// </summary>
        public static string StepReadSuccessful {
            get {
                return ResourceManager.GetString("StepReadSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 5: Read from device was canceled.
        /// </summary>
        public static string StepReadWasCanceled {
            get {
                return ResourceManager.GetString("StepReadWasCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 2/3: Resetting the device..
        /// </summary>
        public static string StepResetDevice {
            get {
                return ResourceManager.GetString("StepResetDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 5: Sending data to device...
        /// </summary>
        public static string StepSendingDataToDevice {
            get {
                return ResourceManager.GetString("StepSendingDataToDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 1: Waiting for connection...
        /// </summary>
        public static string StepWaitForConnection {
            get {
                return ResourceManager.GetString("StepWaitForConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 1: Waiting for the device...
        /// </summary>
        public static string StepWaitingDevice {
            get {
                return ResourceManager.GetString("StepWaitingDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 5: Data was sent successfully.
        /// </summary>
        public static string StepWriteSuccessful {
            get {
                return ResourceManager.GetString("StepWriteSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 5: Sending data to device was canceled.
        /// </summary>
        public static string StepWriteWasCanceled {
            get {
                return ResourceManager.GetString("StepWriteWasCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop saving to file.
        /// </summary>
        public static string StopSavingToFile {
            get {
                return ResourceManager.GetString("StopSavingToFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tamper.
        /// </summary>
        public static string Tamper {
            get {
                return ResourceManager.GetString("Tamper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature.
        /// </summary>
        public static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme.
        /// </summary>
        public static string Theme {
            get {
                return ResourceManager.GetString("Theme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The port could not be opened.
        /// </summary>
        public static string ThePortCouldNotBeOpened {
            get {
                return ResourceManager.GetString("ThePortCouldNotBeOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout.
        /// </summary>
        public static string Timeout {
            get {
                return ResourceManager.GetString("Timeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time since the last transmission from the device.
        /// </summary>
        public static string TimeSinceLastTransmission {
            get {
                return ResourceManager.GetString("TimeSinceLastTransmission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To delete a device, select it from the list and &quot;Click&quot;.
        /// </summary>
        public static string toDelete1 {
            get {
                return ResourceManager.GetString("toDelete1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To add a new device, click on &quot;New Connection&quot;.
        /// </summary>
        public static string toDelete2 {
            get {
                return ResourceManager.GetString("toDelete2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update time does not work. Check in &quot;Status&quot; tab.
        /// </summary>
        public static string toDelete3 {
            get {
                return ResourceManager.GetString("toDelete3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless module.
        /// </summary>
        public static string Transmitter {
            get {
                return ResourceManager.GetString("Transmitter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected response.
        /// </summary>
        public static string UnexpectedResponse {
            get {
                return ResourceManager.GetString("UnexpectedResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program terminated by an unexpected error. Please contact technical support and report the error with the following description:.
        /// </summary>
        public static string UnhandledExceptionMessage {
            get {
                return ResourceManager.GetString("UnhandledExceptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown error.
        /// </summary>
        public static string UnknownError {
            get {
                return ResourceManager.GetString("UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event type unknown.
        /// </summary>
        public static string UnknownEventType {
            get {
                return ResourceManager.GetString("UnknownEventType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input state unknown.
        /// </summary>
        public static string UnknownInputState {
            get {
                return ResourceManager.GetString("UnknownInputState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output state unknown.
        /// </summary>
        public static string UnknownOutputState {
            get {
                return ResourceManager.GetString("UnknownOutputState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition state unknown.
        /// </summary>
        public static string UnknownPartitionState {
            get {
                return ResourceManager.GetString("UnknownPartitionState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown user type.
        /// </summary>
        public static string UnknownUserType {
            get {
                return ResourceManager.GetString("UnknownUserType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device not supported..
        /// </summary>
        public static string UnsupportedDevice {
            get {
                return ResourceManager.GetString("UnsupportedDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unused.
        /// </summary>
        public static string Unused {
            get {
                return ResourceManager.GetString("Unused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN code.
        /// </summary>
        public static string UserCode {
            get {
                return ResourceManager.GetString("UserCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware.
        /// </summary>
        public static string VersionHardware {
            get {
                return ResourceManager.GetString("VersionHardware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software.
        /// </summary>
        public static string VersionSoftware {
            get {
                return ResourceManager.GetString("VersionSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Violation.
        /// </summary>
        public static string Violation {
            get {
                return ResourceManager.GetString("Violation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input.
        /// </summary>
        public static string VirtualOutput {
            get {
                return ResourceManager.GetString("VirtualOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait for Mini prog...
        /// </summary>
        public static string WaitForMiniProg {
            get {
                return ResourceManager.GetString("WaitForMiniProg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wired &amp; wireless outputs.
        /// </summary>
        public static string wdf_wirelesOutput {
            get {
                return ResourceManager.GetString("wdf_wirelesOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wired &amp; wireless inputs.
        /// </summary>
        public static string wdf_wirelessInput {
            get {
                return ResourceManager.GetString("wdf_wirelessInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera.
        /// </summary>
        public static string wdt_bm8000c3wName {
            get {
                return ResourceManager.GetString("wdt_bm8000c3wName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clinch.
        /// </summary>
        public static string wdt_bm8000wName {
            get {
                return ResourceManager.GetString("wdt_bm8000wName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wdt_fl10Name.
        /// </summary>
        public static string wdt_fl10Name {
            get {
                return ResourceManager.GetString("wdt_fl10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wdt_gb10Name.
        /// </summary>
        public static string wdt_gb10Name {
            get {
                return ResourceManager.GetString("wdt_gb10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shock.
        /// </summary>
        public static string wdt_gs10Name {
            get {
                return ResourceManager.GetString("wdt_gs10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tilt sensor.
        /// </summary>
        public static string wdt_gs11Name {
            get {
                return ResourceManager.GetString("wdt_gs11Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Glass.
        /// </summary>
        public static string wdt_gs12Name {
            get {
                return ResourceManager.GetString("wdt_gs12Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bracket.
        /// </summary>
        public static string wdt_gs21Name {
            get {
                return ResourceManager.GetString("wdt_gs21Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger.
        /// </summary>
        public static string wdt_gs22Name {
            get {
                return ResourceManager.GetString("wdt_gs22Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad.
        /// </summary>
        public static string wdt_kp1wName {
            get {
                return ResourceManager.GetString("wdt_kp1wName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad 2.
        /// </summary>
        public static string wdt_kp2wName {
            get {
                return ResourceManager.GetString("wdt_kp2wName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wdt_mc10Name.
        /// </summary>
        public static string wdt_mc10Name {
            get {
                return ResourceManager.GetString("wdt_mc10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wdt_mc11Name.
        /// </summary>
        public static string wdt_mc11Name {
            get {
                return ResourceManager.GetString("wdt_mc11Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wdt_md10Name.
        /// </summary>
        public static string wdt_md10Name {
            get {
                return ResourceManager.GetString("wdt_md10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string wdt_noneName {
            get {
                return ResourceManager.GetString("wdt_noneName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key-Fob.
        /// </summary>
        public static string wdt_p300Name {
            get {
                return ResourceManager.GetString("wdt_p300Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wdt_pir10Name.
        /// </summary>
        public static string wdt_pir10Name {
            get {
                return ResourceManager.GetString("wdt_pir10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curtain.
        /// </summary>
        public static string wdt_pir11Name {
            get {
                return ResourceManager.GetString("wdt_pir11Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wdt_rcName.
        /// </summary>
        public static string wdt_rc10Name {
            get {
                return ResourceManager.GetString("wdt_rc10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wdt_sd10Name.
        /// </summary>
        public static string wdt_sd10Name {
            get {
                return ResourceManager.GetString("wdt_sd10Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wdt_sd20Name.
        /// </summary>
        public static string wdt_sd20Name {
            get {
                return ResourceManager.GetString("wdt_sd20Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wired inputs.
        /// </summary>
        public static string Wired {
            get {
                return ResourceManager.GetString("Wired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wired outputs.
        /// </summary>
        public static string WiredOutput {
            get {
                return ResourceManager.GetString("WiredOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless device info.
        /// </summary>
        public static string WirelessDeviceInfo {
            get {
                return ResourceManager.GetString("WirelessDeviceInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless siren.
        /// </summary>
        public static string WirelessSiren {
            get {
                return ResourceManager.GetString("WirelessSiren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write remote controller.
        /// </summary>
        public static string WriteRemoteDevices {
            get {
                return ResourceManager.GetString("WriteRemoteDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write user codes.
        /// </summary>
        public static string WriteUsers {
            get {
                return ResourceManager.GetString("WriteUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write wireless.
        /// </summary>
        public static string WriteWirelessDevices {
            get {
                return ResourceManager.GetString("WriteWirelessDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device is incorrect.
        /// </summary>
        public static string WrongDeviceType {
            get {
                return ResourceManager.GetString("WrongDeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code is incorrect.
        /// </summary>
        public static string WrongFirmwareCode {
            get {
                return ResourceManager.GetString("WrongFirmwareCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version is incorrect.
        /// </summary>
        public static string WrongFirmwareVersion {
            get {
                return ResourceManager.GetString("WrongFirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language shortcut is incorrect.
        /// </summary>
        public static string WrongLanguageShortcut {
            get {
                return ResourceManager.GetString("WrongLanguageShortcut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name is incorrect.
        /// </summary>
        public static string WrongName {
            get {
                return ResourceManager.GetString("WrongName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN code is must be xxXX or XXxx and is not duress user.
        /// </summary>
        public static string WrongPinCode {
            get {
                return ResourceManager.GetString("WrongPinCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size of device is wrong.
        /// </summary>
        public static string WrongSize {
            get {
                return ResourceManager.GetString("WrongSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone.
        /// </summary>
        public static string Zone {
            get {
                return ResourceManager.GetString("Zone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone mode.
        /// </summary>
        public static string ZoneMode {
            get {
                return ResourceManager.GetString("ZoneMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DEOL N/C.
        /// </summary>
        public static string ZoneModeDEOL_NC {
            get {
                return ResourceManager.GetString("ZoneModeDEOL_NC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DEOL N/O.
        /// </summary>
        public static string ZoneModeDEOL_NO {
            get {
                return ResourceManager.GetString("ZoneModeDEOL_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EOL N/C.
        /// </summary>
        public static string ZoneModeEOL_NC {
            get {
                return ResourceManager.GetString("ZoneModeEOL_NC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EOL N/O.
        /// </summary>
        public static string ZoneModeEOL_NO {
            get {
                return ResourceManager.GetString("ZoneModeEOL_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/C.
        /// </summary>
        public static string ZoneModeNC {
            get {
                return ResourceManager.GetString("ZoneModeNC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/O.
        /// </summary>
        public static string ZoneModeNO {
            get {
                return ResourceManager.GetString("ZoneModeNO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TEOL.
        /// </summary>
        public static string ZoneModeTEOL {
            get {
                return ResourceManager.GetString("ZoneModeTEOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless.
        /// </summary>
        public static string ZoneModeWireless {
            get {
                return ResourceManager.GetString("ZoneModeWireless", resourceCulture);
            }
        }
    }
}
