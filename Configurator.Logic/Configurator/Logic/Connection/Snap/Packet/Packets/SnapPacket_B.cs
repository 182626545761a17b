using System.Linq;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Write to RAM location in target
    /// </summary>
    class SnapPacket_B : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// The upper limit of data bytes to write
        /// </summary>
        public static readonly int MAX_DATA_SIZE = 253;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="offset">Offset to start writing bytes at</param>
        /// <param name="length">Amount of bytes to write</param>
        /// <param name="byteToSend">The array of bytes used to set data to write</param>
        /// <param name="byteToSendOffset">Offset from the array start</param>
        public SnapPacket_B(byte offset, byte length, byte[] byteToSend, int byteToSendOffset)
            : base("B")
        {
            // Length is a single byte here, and callers should keep it within MAX_DATA_SIZE of
            // 253.
            AddStringToData(Name);                          // Name
            Data.Add(offset);                               // PID
            Data.Add(length);
            // Copies length bytes starting at byteToSendOffset; the caller must make sure the
            // array holds offset plus length bytes.
            for (int i = 0; i < length; i++)
            {
                Data.Add(byteToSend[i + byteToSendOffset]);
            }
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckDataSize(3);
            this.CheckPacketName();
        }
    }
}
