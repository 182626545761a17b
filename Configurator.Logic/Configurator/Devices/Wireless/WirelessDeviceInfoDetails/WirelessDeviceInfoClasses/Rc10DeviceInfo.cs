/*
 * Describes one wireless remote device type with a fixed class, prefix "31" and serial length 7,
 * and carries its Sn, line number and sync counter. Accept calls the visitor's VisitRc10, so a
 * visitor can handle this type without casting.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class Rc10DeviceInfo : IWirelessDeviceInfo, ISupportOldRsSnapWithSnAndLine, IWilessRemote
    {
        public WirelessDeviceClass Class
        {
            [DebuggerStepThrough]
            get { return WirelessDeviceClass.REMOTE; }
        }

        public string Prefix
        {
            [DebuggerStepThrough]
            get { return "31"; }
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
            visitor.VisitRc10(this);
        }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            return this.GetType().Name + "," + Sn.ToString("X") + "," + LineNum.ToString() + "," + SyncCounter.ToString("X");
        }
    }
}
