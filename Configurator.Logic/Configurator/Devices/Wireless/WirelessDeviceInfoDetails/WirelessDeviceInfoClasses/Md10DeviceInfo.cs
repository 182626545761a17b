/*
 * Describes the input behind prefix "70", which the wrapper offers on CPX230NWB only; lookups for
 * other models get the unknown-input box. It holds a settable Sn, line and sync counter, and
 * Accept sends visitors to VisitMd10.
 */
using Configurator.Settings;
using Resources;
using Configurator.Logic.Device;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class Md10DeviceInfo : IWirelessDeviceInfo, ISupportOldRsSnapWithSnAndLine, IWilessInput
    {
        public WirelessDeviceClass Class { get { return WirelessDeviceClass.INPUT; } }

        public string Prefix { get { return "70"; } }

        public int SerialLength { get { return 7; } }

        public uint Sn { get; set; }

        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitMd10(this);
        }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            return GetType().Name + "," + Sn.ToString("X") + ',' + LineNum + ',' + SyncCounter.ToString("X");
        }
    }
}
