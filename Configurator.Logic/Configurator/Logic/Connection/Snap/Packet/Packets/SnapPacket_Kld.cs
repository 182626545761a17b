using System;
using System.Linq;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Reply to confirm remote unit deletion
    /// </summary>
    class SnapPacket_Kld : SnapPacket, ISnapPacket
    {
        private const int WIRELESS_DEVICE_SIZE = 12;
        private const int WIRELESS_DEVICE_COUNT_INDEX = 3;

        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_Kld()
            : base("Kld")
        {
            AddStringToData(Name);                          // Name
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckPacketName();
        }

        /// <summary>
        /// Get the Wireless Device at the given index
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns></returns>
        public byte[] GetWirelessDevice(int index)
        {
            // Records are 12 bytes each and start at index 4, so index 2 covers bytes 28 to 39;
            // the index must be below GetWirelessCount.
            return Data.GetRange(4 + (index * WIRELESS_DEVICE_SIZE), WIRELESS_DEVICE_SIZE).ToArray();
        }

        /// <summary>
        /// Get the wireless device count from the returned packet
        /// </summary>
        /// <returns></returns>
        public int GetWirelessCount()
        {
            return Data[WIRELESS_DEVICE_COUNT_INDEX];
        }
    }
}
