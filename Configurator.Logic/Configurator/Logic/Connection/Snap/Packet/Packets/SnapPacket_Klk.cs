using System;
using System.Linq;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Ask for remote units details
    /// </summary>
    class SnapPacket_Klk : SnapPacket, ISnapPacket
    {
        private const int REMOTE_DEVICE_SIZE = 12;
        private const int REMOTE_DEVICE_COUNT_INDEX = 3;

        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_Klk()
            : base("Klk")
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
        public byte[] GetRemoteDevice(int index)
        {
            // Same 12-byte record layout as the deletion reply; the index must be below
            // GetRemoteCount.
            return Data.GetRange(4 + (index * REMOTE_DEVICE_SIZE), REMOTE_DEVICE_SIZE).ToArray();
        }

        /// <summary>
        /// Get the wireless device count from the returned packet
        /// </summary>
        /// <returns></returns>
        public int GetRemoteCount()
        {
            return Data[REMOTE_DEVICE_COUNT_INDEX];
        }
    }
}
