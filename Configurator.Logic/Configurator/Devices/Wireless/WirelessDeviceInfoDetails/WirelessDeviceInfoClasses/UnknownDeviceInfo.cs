/*
 * Two placeholder device-info types that both report class UNKNOWN, prefix "00" and serial length
 * 9, and both implement IWiLessUnknown. One implements IWilessRemote and the other IWilessInput,
 * and each calls its own visitor method. The wrapper's fallback box carries
 * UnknownWiLessInputDeviceInfo, so its Prefix reads "00" whatever prefix the lookup was given.
 */
using Configurator.Logic.Device;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses
{
    public class UnknownWiLessRemoteDeviceInfo : IWirelessDeviceInfo, IWiLessUnknown, IWilessRemote, ISupportOldRsSnapWithSnAndLine
    {
        public WirelessDeviceClass Class { get { return WirelessDeviceClass.UNKNOWN;} }
        public string Prefix { get { return "00"; } }
        public int SerialLength { get { return 9; } }

        public uint Sn { get; set; }

        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitUnknownWiLessRemote(this);
        }

        public uint LineNum { get; set; }

        public uint SyncCounter { get; set; }

        public override string ToString()
        {
            return GetType().Name + "," + Sn.ToString("X") + ',' + LineNum + ',' + SyncCounter.ToString("X");
        }
    }

    /// <summary>
    /// Type of the box GetWiLessDeviceDataBox returns for unregistered prefixes and for prefixes
    /// the panel model does not allow. Its ToString still prints the stored Sn, line and counter.
    /// </summary>
    public class UnknownWiLessInputDeviceInfo : IWirelessDeviceInfo, IWiLessUnknown, IWilessInput, ISupportOldRsSnapWithSnAndLine
    {
        public WirelessDeviceClass Class { get { return WirelessDeviceClass.UNKNOWN;} }
        public string Prefix { get { return "00"; } }
        public int SerialLength { get { return 9; } }

        public uint Sn { get; set; }

        public void Accept(WiLessDeviceInfoVisitor visitor)
        {
            visitor.VisitUnknownWiLessInputSensor(this);
        }

        public uint SyncCounter { get; set; }


        public uint LineNum { get; set; }

        public override string ToString()
        {
            return GetType().Name + "," + Sn.ToString("X") + ',' + LineNum + ',' + SyncCounter.ToString("X");
        }
    }
}
