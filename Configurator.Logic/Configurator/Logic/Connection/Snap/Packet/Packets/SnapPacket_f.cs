using System;
using System.Collections.Generic;
using System.Linq;
using Configurator.Logic.Common;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Read from RAM in target
    /// </summary>
    class SnapPacket_f : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="address">Address to start reading from</param>
        /// <param name="offset">Offset from address start</param>
        /// <param name="length">Amount of bytes to read</param>
        public SnapPacket_f(int address, byte offset, int length)
            : base("f")
        {
            AddStringToData(Name);                                                      // Name
            // Same layout as the write command: reversed address, offset byte, reversed 16-bit
            // length.
            Data.AddRange(Functions.ObjToBytes(Functions.ReverseBytes(address)));
            Data.Add(offset);                                                           // PID
            Data.AddRange(Functions.ObjToBytes(Functions.ReverseBytes((UInt16)length)));
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckPacketName();

            this.CheckDataSize(2);

            this.CheckReturnOne();
        }
    }
}
