/*
 * Describes the input behind prefix "60", which the wrapper offers on CPX220NWB and CPX230NWB. It
 * fixes class, prefix and serial length, holds a settable Sn, line and sync counter, and sends
 * visitors to VisitFl10.
 */
using Configurator.Logic.Device;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class Fl10DeviceInfo : IWirelessDeviceInfo, ISupportOldRsSnapWithSnAndLine, IWilessInput
    {
        public WirelessDeviceClass Class { get { return WirelessDeviceClass.INPUT; } }

        public string Prefix { get { return "60"; } }

        public int SerialLength { get { return 7; } }

        public uint Sn { get; set; }

        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitFl10(this);
        }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            return GetType().Name + "," + Sn.ToString("X") + ',' + LineNum + ',' + SyncCounter.ToString("X");
        }
    }
}
