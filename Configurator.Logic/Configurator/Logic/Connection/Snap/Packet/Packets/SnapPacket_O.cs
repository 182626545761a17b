using System.Collections.Generic;
using System.Text;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Out (SBC)
    /// </summary>
    class SnapPacket_O : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="outputs">Value to write to the SBC outputs</param>
        public SnapPacket_O(int outputs)
            : base("O")
        {
            AddStringToData(Name);                          // Name
            // Only the low eight bits are sent, as two uppercase hex characters; for example 0x1A5
            // goes out as "A5".
            Data.AddRange(Encoding.ASCII.GetBytes((outputs & 0xFF).ToString("X2")));
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckPacketName();
        }
    }
}
