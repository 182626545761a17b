using System.Linq;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Reply to confirm remote unit replacement
    /// </summary>
    class SnapPacket_Kg : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_Kg()
            : base("Kg")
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

            // Accepts any of the three listed lengths.
            this.CheckDataSize(32, 16, 3);

            this.CheckReturnOne();
        }

        /// <summary>
        /// Get the new wireless device returned
        /// </summary>
        /// <returns></returns>
        public byte[] GetWirelessDevice()
        {
            // Returns null for replies shorter than 14 bytes, such as a 3-byte status-only reply.
            if (Data.Count >= 14)
            {
                // Thirteen bytes starting after the three-byte header.
                return Data.GetRange(3, 13).ToArray();
            }
            return null;
        }
    }
}
