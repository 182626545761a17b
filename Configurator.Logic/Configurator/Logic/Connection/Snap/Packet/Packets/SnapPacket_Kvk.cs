using System;
using System.Linq;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet ask for KVK
    /// </summary>
    class SnapPacket_Kvk : SnapPacket, ISnapPacket
    {
        private const int DataLengthIndex = 3;
        public static readonly int InfoIndex = 4;

        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_Kvk()
            : base("Kvk")
        {
            // The command name is written first, so every reply index below counts from the end of
            // the name.
            AddStringToData(Name);                          // Name
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckPacketName();

            // Four bytes of header plus the length byte read from the reply; a reply too short to
            // hold that byte is checked against four alone.
            this.CheckDataSize(4 + this.GetDataSize());
        }

        /// <summary>
        /// Get Length from recieved Data
        /// </summary>
        /// <returns></returns>
        public int GetDataLength()
        {
            return Data[DataLengthIndex];
        }

        /// <summary>
        /// Get DataSize
        /// </summary>
        /// <returns></returns>
        private byte GetDataSize()
        {
            // Guards a short reply so Validate can report a size error instead of failing on the
            // index.
            if (Data.Count <= DataLengthIndex)
            {
                return 0;
            }
            else
            {
                return Data[DataLengthIndex];
            }
        }

    }
}
