/*
 * Converts wireless device serial numbers between their 32-bit form and their text form, and
 * builds device descriptions from that text. A serial string is read as hexadecimal when it has 7
 * characters and as decimal when it has 9, while the number-to-text direction picks the format
 * from the top bits, so only strings that survive the round trip count as valid.
 * GetWirelessDeviceInfo picks a device type by reflection from the first two characters, and
 * SerialNumberLength reads that type's length. GetDeviceWirelessData parses comma-separated
 * line:serial pairs through an OldCpxWiLessDevicesSerializer, and WirelessLineName builds display
 * names for input zones and virtual outputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using System.Text.RegularExpressions;
using System.Reflection;
namespace Configurator.Devices.Wireless
{
    public static class WirelessCommon
    {
        /// <summary>
        /// Public static instance used by WirelessDevicePartialSerialStringToUint32 to check that a
        /// number maps to a known device; every caller shares it and can replace it.
        /// </summary>
        public static OldCpxWiLessDevicesSerializer _Serializer = new OldCpxWiLessDevicesSerializer();

        public static string WirelessDeviceSerialNumberToString(uint value)
        {
            string serial = "";
            if (value > 0)
            {
                // A set top nibble (at least 0x10000000) gives the decimal form; otherwise a set
                // second nibble gives seven uppercase hex digits, so 0x01234567 becomes "1234567".
                // Zero and any value below 0x01000000 give an empty string.
                if ((value & 0xF0000000) > 0)
                {
                    serial = value.ToString(); //9 hane
                }
                else if ((value & 0x0F000000) > 0)
                {
                    serial = value.ToString("X7"); //7 hane
                }
                else
                {
                    serial = "";
                }
            }

            return serial;
        }

        public static uint StringToWirelessDeviceSerialNumber(string value)
        {
            uint serial = 0;

            try
            {
                // Only lengths 7 and 9 are accepted; any other length, a character outside the
                // allowed set, or a null string (which throws on Length and is caught) gives 0. A
                // Unicode digit that \d accepts but Convert rejects is caught the same way. Seven
                // hex digits reach at most 0xFFFFFFF and nine decimal digits 999,999,999, so
                // neither conversion overflows a uint.
                switch (value.Length)
                {
                    case 7:
                        serial = IsOnlyHexCharacters(value) ? Convert.ToUInt32(value, 16) : 0; //hex conversion
                        break;
                    case 9:
                        serial = IsOnlyDigits(value) ? Convert.ToUInt32(value) : 0; //normal conversion
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex) { }
            return serial;
        }

        public static uint WirelessDevicePartialSerialStringToUint32(string serialTxt)
        {
            uint output = 0;
            // Trim and ToUpper make padded or lowercase input parse the same; a null string throws
            // here and is not caught. The number is kept only when the serializer recognises it,
            // otherwise 0 is returned.
            serialTxt = serialTxt.Trim().ToUpper();
            uint serNum = StringToWirelessDeviceSerialNumber(serialTxt);
            if (_Serializer.FromSerialNumber(serNum) != null)
                output = serNum;
            return output;
        }

        public static bool WirelessDeviceSerialOk(string serialString, WirelessDeviceClass deviceClass)
        {
            // Valid means the string comes back unchanged after both conversions: "100000000"
            // parses to 0x5F5E100, whose top nibble is clear, so it prints as "5F5E100" and fails;
            // "0123456" parses below 0x01000000 and prints as an empty string; lowercase hex fails
            // because the output is uppercase.
            return WirelessDeviceSerialNumberToString(StringToWirelessDeviceSerialNumber(serialString)) == serialString;
        }
        public static bool IsOnlyDigits(string text)
        {
            Regex onlyDigits = new Regex("^\\d+$");
            return onlyDigits.IsMatch(text);
        }
        public static bool IsOnlyHexCharacters(string text)
        {
            Regex onlyDigits = new Regex(@"^[\da-fA-F]+$");
            return onlyDigits.IsMatch(text);
        }
        public static int SerialNumberLength(string serialString)
        {
            // Falls back to 9 when the lookup throws, for example on a null string; otherwise
            // returns the SerialLength of the type GetWirelessDeviceInfo chose, the unknown device
            // type included.
            int length = 9;
            try
            {
                length = GetWirelessDeviceInfo(serialString).SerialLength;
            }
            catch (Exception ex) { }
            return length;
        }

        public static List<IWirelessDeviceInfo> GetDeviceWirelessData(string devicesInfo)
        {
            List<IWirelessDeviceInfo> result = null;

            // Null or whitespace-only input returns null rather than an empty list, so callers
            // must check for null.
            if (devicesInfo == null) return null;
            devicesInfo = devicesInfo.Trim();
            if (string.IsNullOrEmpty(devicesInfo)) return null;
            string[] lineSerials = devicesInfo.Split(','); //4:1234567,5:0012345

            result = new List<IWirelessDeviceInfo>(lineSerials.Length);
            OldCpxWiLessDevicesSerializer serializer = new OldCpxWiLessDevicesSerializer();
            foreach (string item in lineSerials)
            {
                // Each entry is expected as line:serial, such as "4:1234567"; an entry without a
                // colon is skipped, and fields after the second are ignored.
                string[] li_sn = item.Split(':');
                if (li_sn.Length > 1)
                {
                    uint sn = StringToWirelessDeviceSerialNumber(li_sn[1]);
                    IWirelessDeviceInfo di = serializer.FromSerialNumber(sn);
                    // A recognised device must implement ISupportOldRsSnapWithSnAndLine or the
                    // cast throws; it gets the line number from the text, and uint.Parse throws on
                    // a non-numeric or negative line. Unknown devices are added without a line
                    // number.
                    if (di is IWiLessUnknown == false)
                    {
                        ISupportOldRsSnapWithSnAndLine di2 = (ISupportOldRsSnapWithSnAndLine)di;
                        di2.LineNum = uint.Parse(li_sn[0]);
                        result.Add((IWirelessDeviceInfo)di2);
                    }
                    else
                    {
                        result.Add(di);
                    }
                }
            }

            return result;
        }

        public static IWirelessDeviceInfo GetWirelessDeviceInfo(string serialString)
        {
            uint sn = WirelessDevicePartialSerialStringToUint32(serialString);
            IWirelessDeviceInfo result = null;
            Type myInterface = typeof(IWirelessDeviceInfo);
            // Scans every type in every loaded assembly that implements IWirelessDeviceInfo, so
            // the candidates depend on what is loaded at call time, and the first type whose
            // Prefix matches wins.
            IEnumerable<Type> iwirelessDeviceInfoImps = AppDomain.CurrentDomain.GetAssemblies().SelectMany(s => s.GetTypes()).Where(p => myInterface.IsAssignableFrom(p));

            string prefix = "";
            // The prefix is the first two characters of the untrimmed string; a string shorter
            // than two characters keeps an empty prefix.
            if (serialString.Length > 1) prefix = serialString.Substring(0, 2);

            foreach (Type t in iwirelessDeviceInfoImps)
            {
                // GetMember returns an array, empty when nothing matches, so this test admits
                // every implementing class; each one is created with Activator.CreateInstance,
                // which needs a public parameterless constructor.
                if (t.IsClass && t.GetMember("Prefix") != null)
                {
                    IWirelessDeviceInfo item2 = (IWirelessDeviceInfo)Activator.CreateInstance(t);
                    if (item2.Prefix == prefix)
                    {
                        result = item2;
                        // On a failed round trip the matched type is still returned, carrying
                        // whatever Sn it was constructed with; only a valid string is copied into
                        // Sn.
                        if (!WirelessDeviceSerialOk(serialString, result.Class))
                            break;
                        result.Sn = StringToWirelessDeviceSerialNumber(serialString);
                        break;
                    }
                }
            }

            // With no matching prefix the result falls back to an unknown input device, so the
            // method never returns null.
            if (result == null)
            {
                result = new Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.UnknownWiLessInputDeviceInfo();
            }

            return result;
        }

        public static string WirelessLineName(WirelessDeviceClass lineClass, int number, string specialName, bool namesA1D8, int outputNumberDisplayOffset)
        {
            string defaultName;
            string lineName = "";

            switch (lineClass)
            {
                case WirelessDeviceClass.INPUT:
                    // Input numbers are 1-based: the A1-D8 conversion gets number - 1 as Int16, so
                    // number 1 becomes index 0, while plain naming shows the number itself.
                    defaultName = namesA1D8 ? Configurator.Logic.Common.Functions.ConvertNumberToA1A8StandardX2((Int16)(number - 1)) : number.ToString();
                    // A non-empty specialName replaces the whole name; an empty one gives Zone
                    // plus the number, so number 3 gives Zone + " 3". A null specialName is not
                    // equal to "" and is returned as is.
                    lineName = (specialName != "" ? specialName : Resources.Resource.Zone + " " + defaultName);
                    break;
                case WirelessDeviceClass.OUTPUT:
                    // Output numbers are 0-based: number 0 with offset 0 is shown as 1. Any other
                    // class leaves the name empty.
                    lineName = string.Format(Resources.Resource.VirtualOutput, number + 1 + outputNumberDisplayOffset);
                    break;
            }
            return lineName;
        }
    }
}
