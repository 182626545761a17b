/*
 * Describes the input behind prefix "20", which the wrapper offers on all four listed panel
 * models. It holds a settable Sn, line and sync counter, and Accept sends visitors to VisitMc10.
 */
using Configurator.Logic.Device;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class Mc10DeviceInfo : IWirelessDeviceInfo, ISupportOldRsSnapWithSnAndLine, IWilessInput
    {
        public WirelessDeviceClass Class { get { return WirelessDeviceClass.INPUT; } }

        public string Prefix { get { return "20"; } }

        public int SerialLength { get { return 7; } }

        public uint Sn { get; set; }

        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitMc10(this);
        }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            return GetType().Name + "," + Sn.ToString("X") + ',' + LineNum + ',' + SyncCounter.ToString("X");
        }
    }
}
