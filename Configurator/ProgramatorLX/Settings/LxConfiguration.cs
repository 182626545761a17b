/*
 * Holds one device's configuration for XML serialization under the root element LXConfiguration:
 * the device type, SMS notification settings, phone number lists, and three nested structs of form
 * values. Static helpers decide device capabilities from a device type, and the instance versions
 * pass in the stored DeviceType. A static table indexed by the integer value of DeviceType gives
 * the firmware version that full support needs. The constructor sizes the SMS notification storage
 * for normal or extended mode and creates empty lists, and Clear resets only the SMS
 * notifications.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

using ProgramatorLX.Common;
using Memory;

namespace ProgramatorLX.Settings
{
	[Serializable]
	[XmlRoot("LXConfiguration")]
	public class LxConfiguration
	{
		[XmlElement("DeviceType")]
		public ENDeviceType DeviceType;

		public SMSNotifications smsNotifications;
		public bool hasRFIDDisabled;
		public bool hasFingerprintDisabled;

		[XmlArrayItem(typeof(string))]
		[XmlArray("PhoneNumberAllow")]
		public PhoneNumberNamePairList PhoneNumberAllow;

		public PhoneNumberNamePairList PhoneNumberMODEMAllow;

		/// <summary>
		/// The attributes give the XML element name and declare each item as a string, so the
		/// serializer can write entries of the untyped ArrayList; an item of any other type would
		/// make serialization fail.
		/// </summary>
		public PhoneNumberNamePairList PhoneNumberNotify;

		public ExtGroups ExtGroupNotify;

		[XmlArrayItem(typeof(string))]
		[XmlArray("PhoneNumberSMSForward")]
		public ArrayList PhoneNumberSMSForward;

		/// <summary>
		/// The XML array name differs from the field name, so saved files depend on the attribute
		/// string, not on the field name.
		/// </summary>
		[XmlArray("TexecomPhoneNumberAllow")]
		[XmlArrayItem(typeof(string))]
		public PhoneNumberNamePairList PhoneNumberTexecomAllow;

		public bool DeviceSupportsServer()
		{
			return DeviceSupportsServer(DeviceType);
		}

		/// <summary>
		/// Returns true for every device type except LX20GL and GD30.
		/// </summary>
		public static bool DeviceSupportsServer(ENDeviceType dev)
		{
			return (dev != ENDeviceType.LX20GL) && (dev != ENDeviceType.GD30);
		}

		public bool hasPSTNOrGate()
		{
			return hasPSTNOrGate(DeviceType);
		}

		/// <summary>
		/// True only for the eight device types listed; any other type, including ones added to the
		/// enum later, gives false.
		/// </summary>
		public static bool hasPSTNOrGate(ENDeviceType type)
		{
			return (type == ENDeviceType.LX20) || (type == ENDeviceType.EX20) || (type == ENDeviceType.PX200N)
				|| (type == ENDeviceType.PX200NB) || (type == ENDeviceType.LX20G) || (type == ENDeviceType.LX20GL)
				|| (type == ENDeviceType.LX20S) || (type == ENDeviceType.LX20B);
		}

		/// <summary>
		/// Fields are named after the form controls they mirror: text prefixes hold strings, while
		/// number, combo and check prefixes hold ints or bools.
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
		/// Inputs 1 to 8 and the input marked T each have the same five fields, so adding an input
		/// means adding a whole group with matching names.
		/// </summary>
		[Serializable]
		public struct ConfigInputOutput
		{
			// Wejœcia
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
		[Serializable]
		public struct ConfigAdvanced
		{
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
		/// Being structs, these start with every string null, every number zero and every flag
		/// false until a form or the deserializer fills them.
		/// </summary>
		[XmlElement("CfgAccess")]
		public ConfigAccess CfgAccess = new ConfigAccess();
		[XmlElement("CfgInputOutput")]
		public ConfigInputOutput CfgInputOutput = new ConfigInputOutput();
		[XmlElement("CfgAdvanced")]
		public ConfigAdvanced CfgAdvanced = new ConfigAdvanced();

		/// <summary>
		/// Pairs a phone number string with a ring count, both set by the constructor.
		/// </summary>
		[Serializable]
		public struct SPhoneRing
		{
			public SPhoneRing(string strPhone, int iRing)
			{
				this.iRing = iRing;
				this.strPhone = strPhone;
			}
			public string strPhone;
			public int iRing;
		};

		public class DeviceFirmwareVersionSupported
		{
			public string versionName;
			public uint versionNumber;

			/// <summary>
			/// Packs the three parts into one comparable number with major in bits 16 to 23, minor
			/// in bits 8 to 15 and subver in bits 0 to 7, each masked to 8 bits; for example 1, 11,
			/// 6 gives 0x010B06, which is 68358, and a part above 255 loses its high bits.
			/// </summary>
			public DeviceFirmwareVersionSupported(string versionName, uint major, uint minor, uint subver)
			{
				this.versionName = versionName;

				versionNumber = ((major << 16) & 0x00FF0000) |
								((minor << 8) & 0x0000FF00) |
								((subver << 0) & 0x000000FF);
			}
		}

		/// <summary>
		/// Entry i applies to the device type whose integer value is i, so the order must follow
		/// the enum; entry 0 needs version 0, so any version passes for that type. The name is what
		/// gets shown, and the packed number is what gets compared.
		/// </summary>
		private static DeviceFirmwareVersionSupported[] supportedFirmwares = new DeviceFirmwareVersionSupported[] {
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

		/// <summary>
		/// Gives false when DeviceType's integer falls outside the table; otherwise the given
		/// version must be packed the same way and be at least the entry's, so for the 2, 0, 8
		/// entry (131080) a version of 131079 fails and 131080 passes.
		/// </summary>
		public bool isFirmwareSupportFull(uint version)
		{
			int idx = (int)DeviceType;
			return (idx >= 0) && (idx < supportedFirmwares.Length) &&
				(supportedFirmwares[idx].versionNumber <= version);
		}
		/// <summary>
		/// Returns "???" when DeviceType has no entry in the table.
		/// </summary>
		public string firmwareNameSupportFull()
		{
			int idx = (int)DeviceType;
			if ((idx >= 0) && (idx < supportedFirmwares.Length))
				return supportedFirmwares[idx].versionName;
			return "???";
		}

		/// <summary>
		/// The constructor chooses between the normal and the extended message count.
		/// </summary>
		public const int MAX_PHONE_TEXT_ITEMS = 5;
		public const int MAX_PHONE_TEXT_ITEMS_EXT = 128;
		public const int MAX_RS_MESSAGES_EXT = 16;
		public const int MAX_GROUPS_EXT = 16;
		public const int MAX_PHONE_AND_RINGS = 8;

		/// <summary>
		/// With isSMSExt it reserves 128 message slots instead of 5; the code count comes from the
		/// device event count and the text limit is fixed at 2000. Every list starts empty, never
		/// null.
		/// </summary>
		public LxConfiguration(bool isSMSExt)
		{
			int maxMsgs = isSMSExt ? MAX_PHONE_TEXT_ITEMS_EXT : MAX_PHONE_TEXT_ITEMS;
			int maxMsgCodes = LxDevice.CONST_MAX_LX_EVENT_COUNT;
			int maxMsgAFText = 2000;

			smsNotifications = new SMSNotifications(maxMsgs, maxMsgCodes, maxMsgAFText);
			PhoneNumberAllow = new PhoneNumberNamePairList();
			PhoneNumberMODEMAllow = new PhoneNumberNamePairList();
			PhoneNumberNotify = new PhoneNumberNamePairList();
			ExtGroupNotify = new ExtGroups();
			PhoneNumberTexecomAllow = new PhoneNumberNamePairList();
			PhoneNumberSMSForward = new ArrayList();
		}

		/// <summary>
		/// Phone lists, groups and the nested structs keep their values.
		/// </summary>
		public void Clear()
		{
			smsNotifications.Clear();
		}
	}
}
