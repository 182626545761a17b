using System.Collections.Generic;
using Configurator.Logic.Common;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Config write to FLASH
    /// </summary>
    class SnapPacket_G : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Index of the length byte in the reply; the reply must hold six bytes plus that count.
        /// </summary>
        public static readonly int DATA_LENGTH_INDEX = 5;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="address">Address to start writing bytes at</param>
        /// <param name="length">Amount of bytes to write</param>
        /// <param name="pinCode">PinCode to Authenitcate with</param>
        public SnapPacket_G(int address, byte length, string pinCode)
            : base("G")
        {
            AddStringToData("G");
            Data.AddRange(Functions.ObjToBytes(Functions.ReverseBytes(address)));
            Data.Add(length);
            // The PIN is followed by a zero byte that ends it.
            AddStringToData(pinCode);
            Data.Add(0x00);
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckPacketName();

            this.CheckDataSize(6 + Data[DATA_LENGTH_INDEX]);
        }
    }
}
