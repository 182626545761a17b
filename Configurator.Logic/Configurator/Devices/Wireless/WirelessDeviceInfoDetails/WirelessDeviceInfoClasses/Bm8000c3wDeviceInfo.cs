/*
 * Describes the output behind prefix "89", which the wrapper registers only while
 * HideWirelessOutputs is off and offers for CPX230NWB alone. Unlike the "99" output, it reports a
 * serial length of 9 and uses VisitBm8000c3w.
 */
using Configurator.Logic.Device;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class Bm8000c3wDeviceInfo : IWirelessDeviceInfo, ISupportOldRsSnapWithSnAndLine, IWilessOutput
    {
        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitBm8000c3w(this);
        }

        public WirelessDeviceClass Class { get { return WirelessDeviceClass.OUTPUT; } }

        public string Prefix { get { return "89"; } }

        public int SerialLength { get { return 9; } }

        public uint Sn { get; set; }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            // Comma-joined type name, hex Sn, decimal LineNum and hex SyncCounter.
            return GetType().Name + "," + Sn.ToString("X") + ',' + LineNum + ',' + SyncCounter.ToString("X");
        }
    }
}
