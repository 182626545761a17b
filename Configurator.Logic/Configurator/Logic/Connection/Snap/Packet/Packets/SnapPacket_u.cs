namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet U Send RS Off state
    /// </summary>
    class SnapPacket_u : SnapPacket, ISnapPacket
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_u()
            : base("u")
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
