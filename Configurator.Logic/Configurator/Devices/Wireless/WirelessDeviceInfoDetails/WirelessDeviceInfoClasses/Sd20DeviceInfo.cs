/*
 * Describes one wireless input device type with a fixed class, prefix "51" and serial length 7,
 * and carries its Sn, line number and sync counter. Accept calls the visitor's VisitSd20, so a
 * visitor can handle this type without casting.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class Sd20DeviceInfo : IWirelessDeviceInfo, ISupportOldRsSnapWithSnAndLine, IWilessInput
    {
        public WirelessDeviceClass Class
        {
            [DebuggerStepThrough]
            get { return WirelessDeviceClass.INPUT; }
        }

        public string Prefix
        {
            [DebuggerStepThrough]
            get { return "51"; }
        }

        public int SerialLength
        {
            [DebuggerStepThrough]
            get { return 7; }
        }

        [Category("Device Info"), DisplayName("SN"), Description("Unique ID of this module")]
        public uint Sn { get; set; }

        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitSd20(this);
        }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            return this.GetType().Name + "," + Sn.ToString("X") + "," + LineNum.ToString() + "," + SyncCounter.ToString("X");
        }
    }
}
