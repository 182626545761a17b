/*
 * Describes the input behind prefix "90", which the wrapper offers on CPX220NWB only; other models
 * get the unknown-input box. Accept sends visitors to VisitKp1w.
 */
using Configurator.Logic.Device;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class Kp1wDeviceInfo : IWirelessDeviceInfo, ISupportOldRsSnapWithSnAndLine, IWilessInput
    {
        public WirelessDeviceClass Class { get { return WirelessDeviceClass.INPUT; } }

        public string Prefix { get { return "90"; } }

        public int SerialLength { get { return 7; } }

        public uint Sn { get; set; }

        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitKp1w(this);
        }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            // Hex Sn, decimal LineNum and hex SyncCounter, comma-separated after the type name.
            return GetType().Name + "," + Sn.ToString("X") + ',' + LineNum + ',' + SyncCounter.ToString("X");
        }
    }
}
