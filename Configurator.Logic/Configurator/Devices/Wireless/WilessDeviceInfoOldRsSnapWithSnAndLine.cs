/*
 * A plain holder of a device class, a line number and a serial number that satisfies both device
 * info interfaces. SyncCounter always reads 0 and drops writes, Prefix and SerialLength are
 * constants, and Accept calls no visitor method, so visitors such as the cloning one take no
 * action for this type.
 */
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;

namespace Configurator.Devices.Wireless
{
    public class WilessDeviceInfoOldRsSnapWithSnAndLine : ISupportOldRsSnapWithSnAndLine, IWirelessDeviceInfo
    {
        private WirelessDeviceClass devClass;
        private uint lineNum = 0;
        private uint sn = 0;

        #region ISupportOldRsSnapWithSnAndLine
        public WirelessDeviceClass Class
        {
            get
            {
                return devClass;
            }
            set
            {
                devClass = value;
            }
        }

        public uint LineNum
        {
            get
            {
                return lineNum;
            }
            set
            {
                lineNum = value;
            }
        }

        public uint Sn
        {
            get
            {
                return this.sn;
            }
            set
            {
                sn = value;
            }
        }

        /// <summary>
        /// OldCpxWiLessDevicesSerializer.ToByteArray writes this as four zero bytes, whatever value
        /// was assigned.
        /// </summary>
        public uint SyncCounter
        {
            get
            {
                return 0;
            }
            set { }
        }
        #endregion

        #region IWirelessDeviceInfo
        public string Prefix
        {
            get
            {
                return "00";
            }
        }

        public int SerialLength
        {
            get
            {
                return 0;
            }
        }

        public void Accept(WiLessDeviceInfoVisitor visitor) { }
        #endregion
    }
}
