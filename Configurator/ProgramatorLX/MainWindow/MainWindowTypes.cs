using System;
using System.Globalization;
using System.Text;

namespace ProgramatorLX
{
    /// <summary>
    /// Working modes of the ActiveGuard family, in the order of the items of
    /// cboAGAccDeviceWorkingMode: SMS number only, SMS number and GPRS, GPRS only.
    /// </summary>
    public enum DeviceWorkingMode
    {
        GPRSWithSmsReset = 0,
        TCPIPWithSmsReset = 1,
        TCPIP = 2
    }

    /// <summary>ActiveGuard configuration constants used by the main window.</summary>
    public static class AGConfiguration
    {
        /// <summary>Rows of the signalization grid dgvAGEventSignalization, in the order they are added.</summary>
        public enum SignalizationEvents
        {
            RegisterEvent = 0,
            DataReadEvent = 1,
            LowBatt = 2,
            IncommingCall = 3,
            IncommingSMS = 4,
            EmergencyEvent = 5,
            MandownPrealarm = 6
        }
    }

    /// <summary>
    /// Settings of the device-customization (production) tab, stored with BinaryFormatter in the
    /// tab's settings file and read back into the tab.
    /// </summary>
    [Serializable]
    public class DeviceCustomizationSettings
    {
        /// <summary>Where the tab takes the phone number of the device being customized.</summary>
        public enum ReadKindEnum { FromPB, ViaModem, FromPBAndViaModem }

        public string Modem;
        public string RS232;
        public string SOLTAZO;
        public ReadKindEnum ReadKind;
        public string NewCode;
        public string NewPIN;
        public string CurrCode;
        public string CurrPIN;
        public bool SaveChanges;
        public bool SaveLog;
        public bool UseCurrentConfig;
        public string CurrentConfigFileName;
        public bool GenerateRandomPINAndCode;
        public int DTMFDecode;
        public int ObjName;
        public bool DTMFAcct;
        public SerializablePrinterSettings printerSettings;
        public bool PrintPhoneLabel;
        public string PrintObjPrefixLabel;
    }

    /// <summary>Turns Polish letters with diacritics into their plain Latin letters (SMS texts).</summary>
    public class ConvertCharsPL
    {
        public string ConvertRemoveDiacritics(string text)
        {
            if (text == null) return null;
            StringBuilder sb = new StringBuilder();
            foreach (char c in text.Replace('ł', 'l').Replace('Ł', 'L').Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
