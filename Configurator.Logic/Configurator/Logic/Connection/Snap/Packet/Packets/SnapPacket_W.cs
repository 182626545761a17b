using System;
using System.Collections.Generic;
using System.Linq;
using Configurator.Logic.Common;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Write to RAM location in target
    /// </summary>
    class SnapPacket_W : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="address">Address to write to</param>
        /// <param name="offset">Offset from start of the address</param>
        /// <param name="length">Amount of bytes to write</param>
        public SnapPacket_W(int address, byte offset, int length)
            : base("W")
        {
            AddStringToData(Name);                                                      // Name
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

            // Runs before CheckReturnOne so a restoral lock gets its own error status.
            this.CheckReturnA();

            this.CheckReturnOne();
        }

        /// <summary>
        /// Checks if A is returned => Only Valid for Device
        /// </summary>
        public void CheckReturnA()
        {
            // The first byte after the echoed name holds the status.
            if (Data[this.Name.Length] == 'a')
            {
                throw new SnapException(SnapException.ErrorStatus.RestoralLock, this.Name, "", true);
            }
        }
    }
}
