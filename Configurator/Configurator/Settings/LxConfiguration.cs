/*
 * Holds one device's configuration as an object that can be serialized to binary or XML. It has
 * three value structs for access, input/output and advanced settings, plus phone number lists, SMS
 * notifications and RFID and fingerprint flags. Setting DeviceType also rebuilds DeviceModel
 * through the factory, and the device-type queries and firmware checks all read that type. The
 * firmware checks use DeviceType's integer value as an index into a fixed table of packed version
 * numbers.
 */
using System;
using System.Collections;

using Configurator;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Factory;

namespace Configurator.Settings
{
    #region LX configuration
    [Serializable]
    [System.Xml.Serialization.XmlRoot( "Configuration" )]
    public class LxConfiguration
    {
        /// <summary>
        /// These are static readonly fields rather than const. The first two choose the phone text
        /// item capacity in the bool constructor.
        /// </summary>
        public static readonly int MAX_PHONE_TEXT_ITEMS = 5;
        public static readonly int MAX_PHONE_TEXT_ITEMS_EXT = 128;
        public static readonly int MAX_RS_MESSAGES_EXT = 16;
        public static readonly int MAX_GROUPS_EXT = 16;
        public static readonly int MAX_PHONE_AND_RINGS = 8;

        /// <summary>
        /// Pairs a phone string with an integer; the constructor sets both.
        /// </summary>
        [Serializable]
        public struct SPhoneRing
        {
            public string strPhone;
            public int iRing;
            public SPhoneRing( string strPhone, int iRing )
            {
                this.iRing = iRing;
                this.strPhone = strPhone;
            }
        }
        /// <summary>
        /// Flat value struct serialized inside LxConfiguration. Being a struct, it is copied on
        /// assignment, so changes made to a local copy do not reach CfgAccess until the copy is
        /// written back.
        /// </summary>
        [Serializable]
        public struct ConfigAccess
        {
            public string txtAccIP;
            public string txtAccServerPort;
            public string txtAccServerPhoneNumber;
            public string txtAccAPN;
            public string txtAccUserID;
            public string txtAccUserPassword;
            public string txtAccDNS1;
            public string txtAccDNS2;

            public string txtAccServiceCode;
            public string txtAccPIN;
            public int cboAccDeviceWorkingMode;
            public int nudAccSMSTimeMode;
            public int nudAccSMSCountMode;
            public int nudAccTestGPRS;
            public int nudAccTestSMS;
            public bool chkAccTestSMS;            
            public int nudAccPowerLoss;
            public int nudAccMaxSMS;
            public int nudAccResetCounter;
            public bool chkAccMaxSMS;
        }
        /// <summary>
        /// Value struct like ConfigAccess: edits must be made on the CfgAdvanced field itself or
        /// assigned back to it.
        /// </summary>
        [Serializable]
        public struct ConfigAdvanced
        {
            //wdog configuration
            public bool chkAdvWatchGSMEnabled;
            public int nudAdvWatchGSMReset;
            public bool chkAdvWatchGSMResetModem;
            public bool chkAdvWatchGSMWyjSab;
            public bool chlAdvWatchGSMWyjDod;
            public bool chkAdvWatchGPRSEnabled;
            public int nudAdvWatchGPRSReset;
            public bool chkAdvWatchGPRSResetModem;
            public bool chkAdvWatchGPRSWyjSab;
            public bool chkAdvWatchGPRSWyjDod;
        }
        /// <summary>
        /// Holds nine groups of five fields each, for inputs 1 to 8 and T, followed by four
        /// standalone fields. Adding an input means adding a full group of five fields.
        /// </summary>
        [Serializable]
        public struct ConfigInputOutput
        {
            public bool rdoIOInput1NC;
            public int nudIOInput1Opoznienie;
            public int cboIOInput1SabOdWej;
            public int cboIOInput1WyjOdWej;
            public bool chkIOInput1Blokada;

            public bool rdoIOInput2NC;
            public int nudIOInput2Opoznienie;
            public int cboIOInput2SabOdWej;
            public int cboIOInput2WyjOdWej;
            public bool chkIOInput2Blokada;

            public bool rdoIOInput3NC;
            public int nudIOInput3Opoznienie;
            public int cboIOInput3SabOdWej;
            public int cboIOInput3WyjOdWej;
            public bool chkIOInput3Blokada;

            public bool rdoIOInput4NC;
            public int nudIOInput4Opoznienie;
            public int cboIOInput4SabOdWej;
            public int cboIOInput4WyjOdWej;
            public bool chkIOInput4Blokada;

            public bool rdoIOInput5NC;
            public int nudIOInput5Opoznienie;
            public int cboIOInput5SabOdWej;
            public int cboIOInput5WyjOdWej;
            public bool chkIOInput5Blokada;

            public bool rdoIOInput6NC;
            public int nudIOInput6Opoznienie;
            public int cboIOInput6SabOdWej;
            public int cboIOInput6WyjOdWej;
            public bool chkIOInput6Blokada;

            public bool rdoIOInput7NC;
            public int nudIOInput7Opoznienie;
            public int cboIOInput7SabOdWej;
            public int cboIOInput7WyjOdWej;
            public bool chkIOInput7Blokada;

            public bool rdoIOInput8NC;
            public int nudIOInput8Opoznienie;
            public int cboIOInput8SabOdWej;
            public int cboIOInput8WyjOdWej;
            public bool chkIOInput8Blokada;
            
            public bool rdoIOInputTNC;
            public int nudIOInputTOpoznienie;
            public int cboIOInputTSabOdWej;
            public int cboIOInputTWyjOdWej;
            public bool chkIOInputTBlokada;

            public bool rdoIOSabotazMotostab;
            public int nudIOSabotaz;
            public bool rdoIOWyjscieDodMonostab;
            public int nudIOWyjscieDod;
        }
        // nota: deviceType is of interest for binary serializer/deserializer
        [System.Xml.Serialization.XmlElement( "CfgAccess" )]
        public ConfigAccess CfgAccess;
        [System.Xml.Serialization.XmlElement( "CfgInputOutput" )]
        public ConfigInputOutput CfgInputOutput;
        [System.Xml.Serialization.XmlElement( "CfgAdvanced" )]
        public ConfigAdvanced CfgAdvanced;

        /// <summary>
        /// Packs a three-part firmware version into one uint that compares by plain numeric order.
        /// </summary>
        public class DeviceFirmwareVersionSupported
        {
            public string versionName;
            public uint versionNumber;
            public DeviceFirmwareVersionSupported( string versionName, uint major, uint minor, uint subver )
            {
                this.versionName = versionName;
                // Each part is masked to 8 bits and placed as major<<16, minor<<8, subver. For
                // example, (1, 11, 6) packs to 0x010B06 = 68358 and (2, 0, 8) packs to 0x020008 =
                // 131080. A part above 255 loses its high bits.
                this.versionNumber = ( ( ( major & 0x00ffu ) << 16 ) | ( ( minor & 0x00ffu ) << 8 ) | ( subver & 0x00ffu ) );
            }
        }

        /// <summary>
        /// The table has 11 entries and is indexed by the integer value of DeviceType. Entry 0 has
        /// version 0, so any version passes its check. Reordering the entries or the enum values
        /// changes which minimum version applies to each type.
        /// </summary>
        private static DeviceFirmwareVersionSupported[] supportedFirmwares = 
        {
            new DeviceFirmwareVersionSupported("0", 0, 0, 0),
            new DeviceFirmwareVersionSupported("1.11.0", 1, 11, 6),
            new DeviceFirmwareVersionSupported("1.11.0", 1, 11, 6),
            new DeviceFirmwareVersionSupported("1.11.0", 1, 11, 6),
            new DeviceFirmwareVersionSupported("1.11.0", 1, 11, 6),
            new DeviceFirmwareVersionSupported("1.11.0", 1, 11, 6),
            new DeviceFirmwareVersionSupported("2.0.0", 2, 0, 8),
            new DeviceFirmwareVersionSupported("1.11.0", 1, 11, 6),
            new DeviceFirmwareVersionSupported("1.11.0", 1, 11, 6),
            new DeviceFirmwareVersionSupported("1.11.0", 1, 11, 6),
            new DeviceFirmwareVersionSupported("1.11.0", 1, 11, 6),
        };

        [System.Xml.Serialization.XmlArray("PhoneNumberAllow")]
        [System.Xml.Serialization.XmlArrayItem( typeof( System.String ) )]
        public Memory.PhoneNumberNamePairList PhoneNumberAllow
        {
            get;
            set;
        }

        public Memory.PhoneNumberNamePairList PhoneNumberMODEMAllow
        {
            get;
            set;
        }

        public Memory.PhoneNumberNamePairList PhoneNumberNotify
        {
            get;
            set;
        }

        public Memory.ExtGroups ExtGroupNotify
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlArray("PhoneNumberSMSForward")]
        [System.Xml.Serialization.XmlArrayItem(typeof(System.String))]
        public ArrayList PhoneNumberSMSForward
        {
            get;
            set;
        }
        [System.Xml.Serialization.XmlArray("TexecomPhoneNumberAllow")]
        [System.Xml.Serialization.XmlArrayItem( typeof( System.String ) )]
        public Memory.PhoneNumberNamePairList PhoneNumberTexecomAllow
       {
            get;
            set;
        }
        /// <summary>
        /// Plain field plus setter, so that assigning the type, including XML deserialization of
        /// this element, always refreshes DeviceModel.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DeviceType")]
        public DeviceType DeviceType
        {
            get
            {
                return _deviceType;
            }
            set
            {
                // The field is stored first, then the factory builds the matching model, keeping
                // DeviceModel in step with every assignment made through this setter.
                _deviceType = value;
                DeviceModel = DeviceModelFactory.GetDeviceModel(value);
            }
        }
        private DeviceType _deviceType;

        /// <summary>
        /// The private setter means the DeviceType setter is the only place in this class that
        /// assigns it.
        /// </summary>
        public IDeviceModel DeviceModel { get; private set; }

        public Memory.SMSNotifications SmsNotifications { get; set; }
        
        //Konfiguracja RFID i odcisku palca
        public bool HasRFIDDisabled { get; set; }
        public bool HasFingerprintDisabled { get; set; }

        /// <summary>
        /// Goes through the DeviceType setter so that DeviceModel is built. It creates none of the
        /// lists or SmsNotifications, which the bool constructor does.
        /// </summary>
        public LxConfiguration()
        {
            DeviceType = default(DeviceType);
        }
        public bool	DeviceSupportsServer()
        {
            return DeviceSupportsServer(DeviceType);
        }
        /// <summary>
        /// Returns false only for GPRS_EXT and LOGIKAPLUS and true for every other type.
        /// </summary>
        public static bool DeviceSupportsServer(Configurator.Logic.Device.DeviceType dev)
        {
            return !(dev == Configurator.Logic.Device.DeviceType.GPRS_EXT || dev == Configurator.Logic.Device.DeviceType.LOGIKAPLUS);
        }
        public bool hasPSTNOrGate()
        {
            return hasPSTNOrGate(DeviceType);
        }

        /// <summary>
        /// Returns true for exactly the eight types listed and false for all others.
        /// </summary>
        public static bool hasPSTNOrGate(DeviceType type)
        {
            return type == DeviceType.LX520 ||
                type == DeviceType.AC300 ||
                type == DeviceType.SM51 ||
                type == DeviceType.SM54 ||
                type == DeviceType.AT16 ||
                type == DeviceType.GPRS_EXT ||
                type == DeviceType.LX2N ||
                type == DeviceType.VERSA_1;
        }

        /*
         * returns true if device supports full and firmware version is greater or equal "version"
         */
        public bool isFirmwareSupportFull( UInt32 version )
        {
            // Outside the table range, the result is false. Inside it, the result is true when the
            // table's packed version is less than or equal to the given one. For example, with
            // entry 68358, version 68358 gives true and 68357 gives false.
            int idx = (int)DeviceType;
            if (idx >= 0 && idx < supportedFirmwares.Length)
            {
                if( supportedFirmwares[ idx ].versionNumber > version )
                    return false;
                return true;
            }
            return false;
        }

        public string firmwareNameSupportFull()
        {
            // Uses the same indexing as isFirmwareSupportFull and returns "???" when the type
            // falls outside the 11-entry table.
            int idx = (int)DeviceType;
            if (idx >= 0 && idx < supportedFirmwares.Length)
            {
                return supportedFirmwares[idx].versionName;
            }
            return "???";
        }

        public LxConfiguration( bool isSMSExt )
        {
            // With isSMSExt, the store holds 128 phone text items; otherwise it holds 5.
            int MaxPhoneTextItems = isSMSExt ? MAX_PHONE_TEXT_ITEMS_EXT : MAX_PHONE_TEXT_ITEMS;
            //to jest MAX_RS_MESSAGES w FBD
            int MaxEvents = Memory.LxDevice.CONST_MAX_LX_EVENT_COUNT;
            //to jest MAX_RS_PARAMS w FBD. w EBIN powinno byc 2kb bo jest jeszcze socket
            int MaxEventsText = 2000;
            // Creates the SMS notification store and each phone number list and group container.
            // This constructor does not assign DeviceType, so the DeviceType setter does not run
            // here.
            SmsNotifications = new Memory.SMSNotifications( MaxPhoneTextItems, MaxEvents, MaxEventsText );
            PhoneNumberAllow = new Memory.PhoneNumberNamePairList();
            PhoneNumberMODEMAllow = new Memory.PhoneNumberNamePairList();
            PhoneNumberNotify = new Memory.PhoneNumberNamePairList();
			ExtGroupNotify = new Memory.ExtGroups();
            PhoneNumberTexecomAllow = new Memory.PhoneNumberNamePairList();
            PhoneNumberSMSForward = new ArrayList();
        }
        /// <summary>
        /// Clears only the SMS notifications and requires SmsNotifications to be set, as the bool
        /// constructor does.
        /// </summary>
        public void Clear()
        {
            SmsNotifications.Clear();
        }
    }
    #endregion
}
