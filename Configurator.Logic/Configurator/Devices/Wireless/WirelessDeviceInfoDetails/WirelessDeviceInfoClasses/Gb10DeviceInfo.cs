/*
 * Describes the input behind prefix "80", which the wrapper offers on CPX230NWB only; lookups for
 * other models get the unknown-input box instead. Accept sends visitors to VisitGb10.
 */
using Configurator.Logic.Device;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class Gb10DeviceInfo : IWirelessDeviceInfo, ISupportOldRsSnapWithSnAndLine, IWilessInput
    {
        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitGb10(this);
        }

        public WirelessDeviceClass Class { get { return WirelessDeviceClass.INPUT; } }

        public string Prefix { get { return "80"; } }

        public int SerialLength { get { return 7; } }

        public uint Sn { get; set; }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            // Sn and SyncCounter are written in hex and LineNum in decimal, all comma-separated
            // after the type name.
            return GetType().Name + "," + Sn.ToString("X") + ',' + LineNum + ',' + SyncCounter.ToString("X");
        }
    }
}
