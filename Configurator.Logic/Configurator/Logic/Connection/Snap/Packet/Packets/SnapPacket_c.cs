using System;
using System.Collections.Generic;
using Configurator.Logic.Common;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Write to RAM location in target
    /// </summary>
    class SnapPacket_c : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="address">Address to start reading bytes at</param>
        /// <param name="length">Amount of bytes to read</param>
        public SnapPacket_c(int address, byte offset, int length)
            : base("c")
        {
            AddStringToData(Name);                                              // Name
            // Address, then the offset byte, then a 16-bit length, each multi-byte value
            // byte-reversed.
            Data.AddRange(Functions.ObjToBytes(Functions.ReverseBytes(address)));
            Data.Add(offset);                               // PID
            Data.AddRange(Functions.ObjToBytes(Functions.ReverseBytes((UInt16)length)));
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckDataSize(2);
            this.CheckPacketName();
            // The 'a' check runs before CheckReturnOne so a restoral lock is reported as its own
            // error rather than as a generic failure.
            this.CheckReturnA();
            this.CheckReturnOne();
        }

        /// <summary>
        /// Checks if A is returned => Only Valid for Device
        /// </summary>
        public void CheckReturnA()
        {
            // The first byte after the echoed name holds the status.
            if (Data[Name.Length] == 'a')
            {
                throw new SnapException(SnapException.ErrorStatus.RestoralLock, this.Name, "", true);
            }
        }
    }
}
