namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Set user level to user
    /// </summary>
    class SnapPacket_y : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_y()
            : base("y")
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

            this.CheckDataSize(2);

            this.CheckReturnOne();
        }
    }
}
