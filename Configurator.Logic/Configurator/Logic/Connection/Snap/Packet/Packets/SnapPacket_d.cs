using System;
using System.Collections.Generic;
using System.Text;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Set Device Time
    /// </summary>
    class SnapPacket_d : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dateTime">Set the time of the device</param>
        public SnapPacket_d(DateTime dateTime)
            : base("d")
        {
            AddStringToData(Name);                                                      // Name
            // Two-digit year and a 24-hour clock, for example "24-03-09,14:05:30".
            Data.AddRange(Encoding.ASCII.GetBytes(dateTime.ToString("yy-MM-dd,HH:mm:ss")));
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
