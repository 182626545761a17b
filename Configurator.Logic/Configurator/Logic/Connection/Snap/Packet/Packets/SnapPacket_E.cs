using System.Linq;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Read FLASH location in target
    /// </summary>
    class SnapPacket_E : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="offset">Offset from base address</param>
        /// <param name="length">Amount of bytes to read</param>
        public SnapPacket_E(byte offset, byte length)
            : base("E")
        {
            AddStringToData(Name);                          // Name
            // The offset and the length are each one byte, so at most 255 bytes can be requested.
            Data.Add(offset);                               // PID
            Data.Add(length);
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckPacketName();

            // GOTCHA: The last char of the packet does not get returned so +3 instead of +4 (_, NAME1, NAME2, _)
            this.CheckDataSize(3 + Data[2]);
        }

        /// <summary>
        /// Get the amount of bytes returned
        /// </summary>
        /// <returns>amount of bytes returned by target</returns>
        public int GetAnswerLength()
        {
            // Valid only after a reply has been received; before that, index 2 holds the length
            // that was sent.
            return Data[2];
        }
    }
}
