namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet S Send RS ON state
    /// </summary>
    class SnapPacket_s : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_s()
            : base("s")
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
