/*
 * Converts between wireless device info objects and a 12-byte record of line number, serial number
 * and sync counter, each a little-endian uint in that order. Reading a record first picks the
 * device info class from the serial through a static dictionary lookup that also depends on
 * DeviceModelFactory.CurrentDeviceType. It then creates that class with Activator and fills in
 * line and counter when the class supports them. Any failure while picking or creating the class
 * yields an UnknownDeviceInfo, and the static CheckSerialToString helpers expose the same lookup
 * as display text.
 */
using System;
using System.Collections.Generic;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceDeviceSerialization;
using Configurator.Logic.Device.Factory;


namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails
{
    public class OldCpxWiLessDevicesSerializer : IDeviceSerializer
    {
        internal uint syncCounter = 0;
        /// <summary>
        /// Three uint fields of four bytes each.
        /// </summary>
        private int deviceInfoLength = 12;
        /// <summary>
        /// Shared by all instances and by the static helpers; built once, before first use.
        /// </summary>
        private static WiLessDevicesDictWrapper _DevicesDictionary;

        static OldCpxWiLessDevicesSerializer()
        {
            _DevicesDictionary = new WiLessDevicesDictWrapper();
        }

        #region Serialization (To byte array)

        /// <summary>
        /// Writes LineNum, Sn and SyncCounter least significant byte first, so LineNum 0x00000102
        /// gives 02 01 00 00 as the first four bytes. The result is always 12 bytes, the length
        /// FromByteArray requires.
        /// </summary>
        public byte[] ToByteArray(ISupportOldRsSnapWithSnAndLine wdi)
        {
            List<byte> packet = new List<byte>();
            for (int i = 0; i < 4; ++i)
            {
                packet.Add((byte)((wdi.LineNum >> 8 * i) & 0xFF));
            }

            for (int i = 0; i < 4; ++i)
            {
                packet.Add((byte)((wdi.Sn >> 8 * i) & 0xFF));
            }

            for (int i = 0; i < 4; ++i)
            {
                packet.Add((byte)((wdi.SyncCounter >> 8 * i) & 0xFF));
            }

            return (packet.ToArray());
        }

        public ISupportOldRsSnapWithSnAndLine FromWiLessData(WiLessData deviceData)
        {
            // The cast throws InvalidCastException when the class made for the serial does not
            // implement ISupportOldRsSnapWithSnAndLine. The 16-bit counter is widened to the uint
            // SyncCounter.
            ISupportOldRsSnapWithSnAndLine deviceInfo = (ISupportOldRsSnapWithSnAndLine)FromSerialNumber(deviceData.serial);
            deviceInfo.SyncCounter = deviceData.counter;

            return deviceInfo;
        }
        #endregion

        #region Deserialization (From byte array)

        public IWirelessDeviceInfo FromByteArray(byte[] data)
        {
            uint serNum, id, sci;
            DeserializeFromDevice(data, out serNum, out id, out sci);
            IWirelessDeviceInfo result = FromSerialNumber(serNum);
            // Classes without the interface keep only the serial set by FromSerialNumber; the line
            // and counter from the record are dropped.
            if (result is ISupportOldRsSnapWithSnAndLine)
            {
                ISupportOldRsSnapWithSnAndLine doi = (ISupportOldRsSnapWithSnAndLine)result;
                doi.LineNum = id;
                doi.SyncCounter = sci;
                return doi;
            }

            return result;
        }

        private void DeserializeFromDevice(byte[] sourceFromDevice, out uint serialNumber, out uint Id, out uint syncCounter)
        {
            // Any other length throws before the out values are assigned.
            if (sourceFromDevice.Length != this.deviceInfoLength)
            {
                throw new WiLessException("Unsupported device info packet size: " + sourceFromDevice.Length);
            }
            Id = 0;
            serialNumber = 0;
            syncCounter = 0;
            int I = 0;

            for (; I < 4; I++)
            {
                Id += ((uint)sourceFromDevice[I]) << 8 * I;
            }

            for (; I < 8; I++)
            {
                serialNumber += ((uint)sourceFromDevice[I]) << 8 * I;
            }

            for (; I < 12; I++)
            {
                syncCounter += ((uint)sourceFromDevice[I]) << 8 * I;
            }

        }

        #endregion

        #region Utilities

        /// <summary>
        /// Exceptions from the lookup, the instance creation or the cast are swallowed. The
        /// fallback UnknownDeviceInfo is returned without the serial set.
        /// </summary>
        public IWirelessDeviceInfo FromSerialNumber(uint serial)
        {
            IWirelessDeviceInfo result = null;
            try
            {
                result = (IWirelessDeviceInfo)Activator.CreateInstance(GetWiLessDeviceDataBoxFromSn(serial).type);
                result.Sn = serial;
            }
            catch (Exception) { }

            if (result == null)
            {
                result = new UnknownDeviceInfo();
            }

            return result;
        }

        public IWirelessDeviceInfo FromPartialSerialNumber(string serialTxt)
        {
            IWirelessDeviceInfo result = null;
            try
            {
                result = (IWirelessDeviceInfo)Activator.CreateInstance(GetWiLessDeviceDataBoxFromSn(serialTxt).type);
                result.Sn = 0;
                // A serial string shorter than the class's SerialLength still selects the class
                // but leaves Sn at 0; only a full-length string is converted to a number.
                if (serialTxt.Length == result.SerialLength)
                {
                    result.Sn = WirelessCommon.StringToWirelessDeviceSerialNumber(serialTxt);
                }
            }
            catch (Exception) { }

            if (result == null)
            {
                result = new UnknownDeviceInfo();
            }

            return result;
        }


        public static string CheckSerialToString(uint serial)
        {
            return GetWiLessDeviceDataBoxFromSn(serial).code;
        }

        public static string CheckSerialToString(string serialString)
        {
            return GetWiLessDeviceDataBoxFromSn(WirelessCommon.WirelessDevicePartialSerialStringToUint32(serialString)).code;
        }

        public static string CheckSerialToStringWithDeviceType(uint serial)
        {
            WiLessDeviceDataBox boxValue = GetWiLessDeviceDataBoxFromSn(serial);
            // A lookup whose code is "None" gives an empty string. Otherwise the result is the
            // code followed by the localized model name in parentheses.
            if (boxValue.code == "None")
                return string.Empty;
            return boxValue.code + " (" + Resources.Resource.ResourceManager.GetString(boxValue.nameString) + ")";
        }

        public static WiLessDeviceDataBox GetWiLessDeviceDataBoxFromSn(uint serial)
        {
            // The number is turned back into its string form, so both overloads use the same
            // string-keyed lookup. The same serial can give a different result after
            // CurrentDeviceType changes.
            string serialString = WirelessCommon.WirelessDeviceSerialNumberToString(serial);
            return _DevicesDictionary.GetWiLessDeviceDataBox(serialString, DeviceModelFactory.CurrentDeviceType);
        }

        public static WiLessDeviceDataBox GetWiLessDeviceDataBoxFromSn(string serialString)
        {
            return _DevicesDictionary.GetWiLessDeviceDataBox(serialString, DeviceModelFactory.CurrentDeviceType);
        }
        #endregion
    }
}
