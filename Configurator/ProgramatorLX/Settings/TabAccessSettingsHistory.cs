/*
 * Stores the last values and input history of the access settings tab for XML serialization.
 * XmlElement and XmlArray attributes fix the element names in the saved file, which often differ
 * from the field names, so renaming a field is harmless but changing an attribute string stops
 * older files from filling that field. Each history array holds AppSettings.CONST_MAX_HISTORY
 * entries, and the constructor sets the string entries to null. The device working mode list
 * starts with three fixed labels.
 */
using System;
using System.Xml.Serialization;

using ProgramatorLX.Konfiguracja;

namespace ProgramatorLX.Settings
{
	[Serializable]
	public class TabAccessSettingsHistory
	{
		/// <summary>
		/// The stored element name is shorter than the field name; the same holds for the other
		/// last-value fields.
		/// </summary>
		[XmlElement("LastSMSTimeModeValue")]
		public int CONST_nudAccSMSTimeMode_LAST_VALUE;
		[XmlElement("LastSMSCountModeValue")]
		public int CONST_nudAccSMSCountMode_LAST_VALUE;
		[XmlElement("LastTestGPRSValue")]
		public int CONST_nudAccTestGPRS_LAST_VALUE;
		[XmlElement("LastTestSMSValue")]
		public int CONST_nudAccTestSMS_LAST_VALUE;
		[XmlElement("LastTestSMS")]
		public bool chkAccTestSMS;
		[XmlElement("LastPowerLossValue")]
		public int CONST_nudAccPowerLoss_LAST_VALUE;
		[XmlElement("MaxSMS")]
		public bool chkAccMaxSMS;
		[XmlElement("MaxSMSLastValue")]
		public int CONST_nudAccMaxSMS_LAST_VALUE;
		[XmlElement("LastResetCounterValue")]
		public int CONST_nudAccResetCounter_LAST_VALUE;

		[XmlArray("AccIPHistory")]
		[XmlArrayItem(typeof(string))]
		public string[] AccIPHistory = new string[AppSettings.CONST_MAX_HISTORY];
		[XmlArray("AccServerPortHistory")]
		[XmlArrayItem(typeof(string))]
		public string[] AccServerPortHistory = new string[AppSettings.CONST_MAX_HISTORY];
		[XmlArray("AccServerPhoneNumberHistory")]
		[XmlArrayItem(typeof(string))]
		public string[] AccServerPhoneNumberHistory = new string[AppSettings.CONST_MAX_HISTORY];

		[XmlArray("AccAccessPointParamsListHistory")]
		[XmlArrayItem(typeof(SAccessPoint))]
		public SAccessPoint[] AccAccessPointParamsListHistory = new SAccessPoint[AppSettings.CONST_MAX_HISTORY];
		[XmlArray("AccAPNHistory")]
		[XmlArrayItem(typeof(string))]
		public string[] AccAPNHistory = new string[AppSettings.CONST_MAX_HISTORY];
		[XmlArray("AccUserIDHistory")]
		[XmlArrayItem(typeof(string))]
		public string[] AccUserIDHistory = new string[AppSettings.CONST_MAX_HISTORY];
		[XmlArray("AccUserPassHistory")]
		[XmlArrayItem(typeof(string))]
		public string[] AccUserPassHistory = new string[AppSettings.CONST_MAX_HISTORY];
		[XmlArray("AccDNS1History")]
		[XmlArrayItem(typeof(string))]
		public string[] AccDNS1History = new string[AppSettings.CONST_MAX_HISTORY];
		[XmlArray("AccDNS2History")]
		[XmlArrayItem(typeof(string))]
		public string[] AccDNS2History = new string[AppSettings.CONST_MAX_HISTORY];

		[XmlArray("AccServiceCodeHistory")]
		[XmlArrayItem(typeof(string))]
		public string[] AccServiceCodeHistory = new string[AppSettings.CONST_MAX_HISTORY];
		[XmlArray("AccServiceCodeInstallerHistory")]
		[XmlArrayItem(typeof(string))]
		public string[] AccServiceCodeInstallerHistory = new string[AppSettings.CONST_MAX_HISTORY];

		/// <summary>
		/// Unlike the history arrays, this holds three preset labels instead of empty slots.
		/// </summary>
		[XmlArray("AccDeviceWorkingMode")]
		[XmlArrayItem(typeof(string))]
		public string[] AccDeviceWorkingMode = new string[] { "SMS", "GPRS [TCP/IP] & SMS", "GPRS [UDP] & SMS" };

		[XmlArray("SMSPhone")]
		[XmlArrayItem(typeof(string))]
		public string[] SMSPhone = new string[AppSettings.CONST_MAX_HISTORY];

		/// <summary>
		/// The loop runs to CONST_MAX_HISTORY, the same length every string history array is built
		/// with, so the indexes stay in range. The access point history and the working mode labels
		/// are not touched.
		/// </summary>
		public TabAccessSettingsHistory()
		{
			for (int i = 0; i < AppSettings.CONST_MAX_HISTORY; ++i)
			{
				AccIPHistory[i] = null;
				AccServerPortHistory[i] = null;
				AccServerPhoneNumberHistory[i] = null;
				AccServiceCodeHistory[i] = null;
				AccServiceCodeInstallerHistory[i] = null;
				AccAPNHistory[i] = null;
				AccUserIDHistory[i] = null;
				AccUserPassHistory[i] = null;
				AccDNS1History[i] = null;
				AccDNS2History[i] = null;
				SMSPhone[i] = null;
			}
		}
	}

}
