/*
 * Describes the output behind prefix "99", which the wrapper registers only while
 * HideWirelessOutputs is off and offers for CPX220NWB and CPX230NWB. Accept sends visitors to
 * VisitBm8000w.
 */
using Configurator.Logic.Device;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class Bm8000c2wDeviceInfo : IWirelessDeviceInfo, ISupportOldRsSnapWithSnAndLine, IWilessOutput
    {
        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitBm8000w(this);
        }

        public WirelessDeviceClass Class { get { return WirelessDeviceClass.OUTPUT; } }

        public string Prefix { get { return "99"; } }

        public int SerialLength { get { return 7; } }

        public uint Sn { get; set; }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            return GetType().Name + "," + Sn.ToString("X") + ',' + LineNum + ',' + SyncCounter.ToString("X");
        }
    }
}
