namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet to read userData of RS
    /// </summary>
    class SnapPacket_jr : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// The reply holds the user data length at index 2 and the data itself from index 3.
        /// </summary>
        public static readonly int DATA_LENGTH_INDEX = 2;
        public static readonly int USER_DATA_INDEX = 3;

        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_jr()
            : base("jr")
        {
            AddStringToData(Name);                          // Name
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckPacketName();

            this.CheckDataSize(3 + Data[DATA_LENGTH_INDEX]);
        }
    }
}
