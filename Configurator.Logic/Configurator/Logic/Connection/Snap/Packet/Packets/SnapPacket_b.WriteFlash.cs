using System;
using System.Collections.Generic;
using Configurator.Logic.Common;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Write to FLASH location in target
    /// </summary>
    class SnapPacket_b : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// The upper limit of data bytes to write
        /// </summary>
        public static readonly int MAX_DATA_SIZE = 249;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="byteToSend">The array of bytes used to set data to write</param>
        /// <param name="address">Address to start writing bytes at</param>
        /// <param name="length">Amount of bytes to write</param>
        public SnapPacket_b(byte[] byteToSend, int address, int length)
            : base("b")
        {
            AddStringToData(Name);                                              // Name
            // The address is byte-reversed before serialising, and the length is cut to a 16-bit
            // value.
            Data.AddRange(Functions.ObjToBytes(Functions.ReverseBytes(address)));
            Data.AddRange(Functions.ObjToBytes(Functions.ReverseBytes((UInt16)length)));
            for (int i = 0; i < length; i++)
            {
                // Source bytes are taken from the same index as the target address, so byteToSend
                // must cover address plus length.
                Data.Add(byteToSend[i + address]);
            }
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckDataSize(2);
            this.CheckPacketName();
            // A reply passes only after the size and name checks and CheckReturnOne all succeed.
            this.CheckReturnOne();
        }
    }
}
