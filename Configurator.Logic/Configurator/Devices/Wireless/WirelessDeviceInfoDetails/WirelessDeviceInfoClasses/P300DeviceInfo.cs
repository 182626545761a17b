/*
 * Describes one wireless remote device type with a fixed class, prefix and serial length, and
 * carries its Sn, line number and sync counter. Accept passes the object to the visitor's
 * VisitP300, so code that treats each device type differently needs no type checks.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class P300DeviceInfo : IWirelessDeviceInfo, ISupportOldRsSnapWithSnAndLine, IWilessRemote
    {
        public WirelessDeviceClass Class
        {
            [DebuggerStepThrough]
            get { return WirelessDeviceClass.REMOTE; }
        }

        public string Prefix
        {
            [DebuggerStepThrough]
            get { return "30"; }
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
            visitor.VisitP300(this);
        }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            return this.GetType().Name + "," + Sn.ToString("X") + "," + LineNum.ToString() + "," + SyncCounter.ToString("X");
        }
    }
}
