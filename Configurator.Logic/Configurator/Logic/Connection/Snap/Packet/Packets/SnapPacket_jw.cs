using System.Collections.Generic;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet to write userData to RS + UserData
    /// </summary>
    class SnapPacket_jw : SnapPacket, ISnapPacket
    {
        private const int MaxUserData = 144;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="userData">User Data to set</param>
        public SnapPacket_jw(byte[] userData)
            : base("jw")
        {
            AddStringToData(Name);                          // Name
            // The user data is capped at 144 bytes; anything larger throws before any data is
            // added.
            if (userData.Length <= MaxUserData)
            {
                Data.AddRange(userData);
            }
            else
            {
                throw new SnapException(SnapException.ErrorStatus.Validate, Name, "UserData too big", true);
            }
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
