/*
 * Turns controller version strings into display text, and holds the per-device property defaults
 * and feature flags. DeviceVersion.GetFirmwareAndHardwareVersionInfo runs the firmware and
 * hardware version strings through ParseVersionNumber and prefixes resource labels, filling only
 * Software and Hardware. DeviceProperties sets numeric defaults and limits, and leaves file names,
 * tables and code parameters null for other code to fill. DeviceFeatures fixes a device type at
 * construction, copies one DeviceHas answer per flag and hard-sets the rest.
 */
using System;

namespace Configurator.Logic.Device
{
    using System.Collections.Generic;    
    using Configurator.Logic.Common;

    public class DeviceVersion
    {
        /// <summary>
        /// All fields start as empty strings. The factory method below sets only Software and
        /// Hardware, so the rest stay empty unless other code assigns them.
        /// </summary>
        public string SN = "";
        public string BoardVer = "";
        public string BoardName = "";
        public string Info = "";
        public string ProdId = "";
        public string ProdVer = "";
        public string Hardware = "";
        public string Software = "";

        /// <summary>
        /// The hardware name is used as given; only the two version strings go through
        /// ParseVersionNumber.
        /// </summary>
        public static DeviceVersion GetFirmwareAndHardwareVersionInfo(string strFirmwareVersion, string strHardwareVersion, string strHardwareName)
        {                        
            DeviceVersion vi = new DeviceVersion();
                        
            strFirmwareVersion = ParseVersionNumber(strFirmwareVersion);
            strHardwareVersion = ParseVersionNumber(strHardwareVersion);

            // An empty parsed firmware version leaves just the label, with no trailing space.
            vi.Software = Resources.Resource.VersionSoftware + ((strFirmwareVersion != "") ? " " + strFirmwareVersion : "");
            // The name and bracketed version are appended when either is non-empty. For example, a
            // name "X" with an empty parsed version gives the label followed by " X()".
            vi.Hardware = Resources.Resource.VersionHardware + ((strHardwareName != "" || strHardwareVersion != "") ? " " + strHardwareName + "(" + strHardwareVersion + ")" : "");

            return vi;
        }

        /// <summary>
        /// Splits on dots and uses three parts: major, minor and a build number. Builds of 128 and
        /// up are printed after a dot as the value minus 128; lower ones are printed after "RC".
        /// Example: "1.2.130" gives "1.2.2", "1.2.5" gives "1.2RC5" and "1.2" gives "1.2RC?". A
        /// string without a dot, including the empty string, gives "". A non-numeric third part
        /// makes int.Parse throw to the caller, and parts past the third are ignored.
        /// </summary>
        public static string ParseVersionNumber(string firmwareVersion)
        {
            string[] tokens = firmwareVersion.Split(new char[] { '.' });
            if (tokens.Length == 1)
            {
                return "";
            }

            string fw = tokens[0];
            string dev = tokens.Length > 1 ? tokens[1] : "?";
            string soft = tokens.Length > 2 ? tokens[2] : "?";
            // Only the third part is parsed as a number. The first two are copied as text, so
            // "01.2.5" keeps its leading zero as "01.2RC5".
            int softNum = tokens.Length > 2 ? int.Parse(soft) : 0;

            return (fw + "." + dev + (softNum >= 128 ? "." + (softNum - 128) : "RC" + soft));
        }
    }

    /// <summary>
    /// Holds per-device defaults and limits, all set in the constructor.
    /// </summary>
    public class DeviceProperties
    {
        public string BlankFileName;
        public List<int> DualSIMEvents;
        public int DefaultInactiveSIMTestHours;
        public uint DefaultDisconnectSecondaryServerSeconds;
        public uint MinDisconnectSecondaryServerSeconds;
        public uint MaxDisconnectSecondaryServerSeconds;
        public uint DefaultSmsTestPeriodMinutes;
        public uint MinSmsTestPeriodMinutes;
        public uint MaxSmsTestPeriodMinutes;
        public byte[] DefaultEventTranslationTable;
        public Func<Memory.MemoryMap, bool> IsGrade3On;
        public Memory.ParamTypes.Str8Param ServiceCodeParam;
        public Memory.ParamTypes.Str8Param InstallerCodeParam;
        public int MinWirelessSirenDuration;

        public DeviceProperties()
        {
            this.BlankFileName = null;
            // DualSIMEvents starts as an empty list rather than null, so it can be added to or
            // iterated directly.
            this.DualSIMEvents = new List<int>();
            this.DefaultInactiveSIMTestHours = 0;
            // The secondary server disconnect default is 300 seconds, with limits of 10 seconds
            // and 86400 seconds (24 hours).
            this.DefaultDisconnectSecondaryServerSeconds = 300;
            this.MinDisconnectSecondaryServerSeconds = 10;
            this.MaxDisconnectSecondaryServerSeconds = 86400;
            // The SMS test period defaults to 10 minutes, with limits from 1 to 0xFFFF (65535)
            // minutes, the largest 16-bit unsigned value.
            this.DefaultSmsTestPeriodMinutes = 10;
            this.MinSmsTestPeriodMinutes = 1;
            this.MaxSmsTestPeriodMinutes = 0xFFFF;
            // Null until assigned elsewhere, like BlankFileName and the two code parameters, so
            // readers must handle null.
            this.DefaultEventTranslationTable = null;
            // The default predicate answers false for every memory map, so IsGrade3On can be
            // invoked without a null check unless it is replaced.
            this.IsGrade3On = (m) => { return false; };
            this.ServiceCodeParam = null;
            this.InstallerCodeParam = null;
            this.MinWirelessSirenDuration = 0;
        }
    }

    public class DeviceFeatures
    {
        /// <summary>
        /// The type the flags were computed from; it is set once in the constructor.
        /// </summary>
        private DeviceType deviceType;

        //used for CP_X in some cases
        public bool IsCpx;

        //GD30 does not have Users (while it has userPIN and common menu has Users screen)
        public bool Users;

        //GD does not have wireless devices but does have IsB device 
        public bool WirelessDevicesAndIsBDevice;

        //When 'User Snap' is on, Call User, Arm&Call User, Disarm&Call User will be displayed
        public bool UsersSnapCommands;
        
        //Only these devices, Prevent Arming option is available
        public bool PreventArming;

        //Newer controllers have users in memory map rather than reading data from USERSx.BIN file
        public bool UsersFromMemoryMap;

        //keyword 'GSMModem' because someone may want to use alarm only for landlines or VoiP       
        public bool GSMModem = true;
        public bool WirelessDevices;
        public bool UserCategories;
        public bool AskForCommunicationSettingsLock = true;
        public bool AdvancedUserOptions;
        public bool UserNumerationA1D8;

        public bool ChangeEventNames;
        public bool SMSInUtf8Standard;
        public bool CortexDevice;
        public bool AccessCodeLength;
        public bool WirelessDevice;
        public bool UseBcsIfConfigurationLocksSet;
        public bool AlarmAuth;
        public bool InterlockingDisplay;
        public bool TempKeyboardLock;
        public bool UserDuressCode;
        public bool AdvancedWirelessDevices;
        public bool SpecialNumberingA1A8;
        public bool WaterLeakageAvailable;
        public bool Ambulance;
        public bool Chime;
        public bool PremisesLock;
        public bool DefaultsRestoralLock;
        public bool InputsServiceAndMalfunction;
        public bool QuickArming;
        public bool CommunicationLock;
        public bool NightLine;
        public bool LineTEOL;
        public bool NewPartitionName;
        public bool MixedInput;
        public bool A1A8InputName;
        public bool NewDeviceCode;
        public bool EventsLocalizationFile;
        public bool PartitionStatus;
        public bool SendWithConfigurationBuffer;
        public bool AlarmHistoryNotification;
        public bool DeviceIsUsingEncryptedProtoAlways;
        public bool AlertViewSupport;
        public bool Input0IsTamperWithStartIndex1;
        public bool ContactID;
        public bool KP32;
        public bool DualSIM;
        public bool WirelessDevicesSeparateLocalConfiguration;
        public bool WirelessDevicesIntegratedConfiguration;
        public bool LowPowerMonitoring;
        public bool ImmediateArming;
        //In some cases what we had was ArmingMode, DisarmingMode and Disarmed parameter (so can have 8 states)
        public bool ArmDisarmBiState;
        public bool WiFiModule;
        public bool ZoneStatusUseIndexAsLineNumber;
        public bool ShowPartitionArmingMode;
        public bool MonitorWithGsmRange;
        public bool LTE;
        public bool CellLocation;
        public bool IsAT;
        public bool Grade3;
        public bool UserPassword;
        public bool AlarmMemory;
        public bool WirelessOutputs;
        public bool SmartConnect;

        /// <summary>
        /// Reads each DeviceHas query once for the given type. GSMModem and
        /// AskForCommunicationSettingsLock are always set true. UseBcsIfConfigurationLocksSet,
        /// AlarmAuth, InterlockingDisplay, TempKeyboardLock, UserDuressCode,
        /// ZoneStatusUseIndexAsLineNumber, ShowPartitionArmingMode, LTE and SmartConnect are always
        /// set false, whatever the type. KP32, DualSIM, WiFiModule, Grade3 and the other flags not
        /// assigned here stay false. All fields are public, so any per-type value for them must be
        /// set after construction.
        /// </summary>
        public DeviceFeatures(DeviceType devType)
        {
            this.deviceType = devType;
            
            IsCpx = DeviceHas.IsCpx(deviceType);
            this.Users = DeviceHas.Users(deviceType);
            this.WirelessDevicesAndIsBDevice = DeviceHas.WirelessDevicesAndIsBDevice(deviceType);
            this.UsersSnapCommands = DeviceHas.UsersSnapCommands(deviceType);
            this.PreventArming = DeviceHas.PreventArming(deviceType);
            this.UsersFromMemoryMap = DeviceHas.UsersFromMemoryMap(deviceType);
            this.WirelessDevices = DeviceHas.WirelessDevices(deviceType);
            this.UserCategories = DeviceHas.UserCategories(deviceType);
            this.AdvancedUserOptions = DeviceHas.AdvancedUserOptions(deviceType);
            this.UserNumerationA1D8 = DeviceHas.UserNumerationA1D8(deviceType);
            this.ChangeEventNames = DeviceHas.ChangeEventNames(deviceType);
            this.SMSInUtf8Standard = DeviceHas.SMSInUtf8Standard(deviceType);
            this.CortexDevice = DeviceHas.CortexDevice(deviceType);
            this.AccessCodeLength = DeviceHas.AccessCodeLength(deviceType);
            this.WirelessDevice = DeviceHas.WilessDevice(deviceType);  
            this.AdvancedWirelessDevices = DeviceHas.AdvancedWirelessDevices(deviceType);
            this.SpecialNumberingA1A8 = DeviceHas.SpecialNumberingA1A8(deviceType);
            this.WaterLeakageAvailable = DeviceHas.WaterLeakageAvailable(deviceType);
            this.Ambulance = DeviceHas.Ambulance(deviceType);
            this.Chime = DeviceHas.Chime(deviceType);
            this.PremisesLock = DeviceHas.PremisesLock(deviceType);
            this.DefaultsRestoralLock = DeviceHas.DefaultsRestoralLock(deviceType);
            this.InputsServiceAndMalfunction = DeviceHas.InputsServiceAndMalfunction(deviceType);
            this.QuickArming = DeviceHas.QuickArming(deviceType);
            this.CommunicationLock = DeviceHas.CommunicationLock(deviceType);
            this.NightLine = DeviceHas.NightLine(deviceType);
            this.LineTEOL = DeviceHas.LineTEOL(deviceType);
            this.NewPartitionName = DeviceHas.NewPartitionName(deviceType);
            this.MixedInput = DeviceHas.MixedInput(deviceType);
            this.A1A8InputName = DeviceHas.A1A8InputName(deviceType);
            this.NewDeviceCode = DeviceHas.NewDeviceCode(deviceType);    
            this.EventsLocalizationFile = DeviceHas.EventsLocalizationFile(deviceType);
            this.PartitionStatus = DeviceHas.PartitionStatus(deviceType);            
            this.SendWithConfigurationBuffer = DeviceHas.SendWithConfigurationBuffer(deviceType);                      
            this.AlarmHistoryNotification = DeviceHas.AlarmHistoryNotification(deviceType);
            this.DeviceIsUsingEncryptedProtoAlways = DeviceHas.DeviceIsUsingEncryptedProtoAlways(deviceType);
            this.AlertViewSupport = DeviceHas.AlertViewSupport(deviceType);
            this.Input0IsTamperWithStartIndex1 = DeviceHas.Input0IsTamperWithStartIndex1(deviceType);
            this.ContactID = DeviceHas.ContactID(deviceType);
            this.GSMModem = true;
            this.UseBcsIfConfigurationLocksSet = false;
            this.AlarmAuth = false;
            this.InterlockingDisplay = false;
            this.TempKeyboardLock = false;
            this.UserDuressCode = false;   
            this.ZoneStatusUseIndexAsLineNumber = false;
            this.ShowPartitionArmingMode = false;
            this.UserPassword = DeviceHas.UserPassword(deviceType);
            this.LTE = false;
            this.AskForCommunicationSettingsLock = true;
            this.SmartConnect = false;
        }
    }
}
