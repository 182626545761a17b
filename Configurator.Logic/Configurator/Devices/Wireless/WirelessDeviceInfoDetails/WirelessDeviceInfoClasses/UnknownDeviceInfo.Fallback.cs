/*
 * Stands for a wireless device whose type is not recognized, with class UNKNOWN, prefix "00",
 * serial length 9 and only an Sn. Accept calls VisitUnknownWilessDevice, so visitors can handle it
 * apart from the known types.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class UnknownDeviceInfo : IWirelessDeviceInfo, IWiLessUnknown
    {
        public WirelessDeviceClass Class
        {
            [DebuggerStepThrough]
            get { return WirelessDeviceClass.UNKNOWN; }
        }

        public string Prefix
        {
            [DebuggerStepThrough]
            get { return "00"; }
        }

        public int SerialLength
        {
            [DebuggerStepThrough]
            get { return 9; }
        }

        [Category("Device Info"), DisplayName("SN"), Description("Unique ID of this module")]
        public uint Sn { get; set; }

        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitUnknownWilessDevice(this);
        }

        /// <summary>
        /// Only the type name and the hex Sn are printed, since there is no line number or sync
        /// counter. Sn 0xFF gives "UnknownDeviceInfo,FF".
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name + "," + Sn.ToString("X");
        }
    }
}
