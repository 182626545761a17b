/*
 * Describes the input behind prefix "91", which the wrapper offers on CPX230NWB only; for example,
 * a CPX220NWB lookup of "91" gets the unknown-input box. Accept sends visitors to VisitKp2w.
 */
using Configurator.Logic.Device;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class Kp2wDeviceInfo : IWirelessDeviceInfo, ISupportOldRsSnapWithSnAndLine, IWilessInput
    {
        public WirelessDeviceClass Class { get { return WirelessDeviceClass.INPUT; } }

        public string Prefix { get { return "91"; } }

        public int SerialLength { get { return 7; } }

        public uint Sn { get; set; }

        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitKp2w(this);
        }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            return GetType().Name + "," + Sn.ToString("X") + ',' + LineNum + ',' + SyncCounter.ToString("X");
        }
    }
}
