namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet PC/RS detection signal
    /// </summary>
    class SnapPacket_Ks : SnapPacket, ISnapPacket
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_Ks()
            : base("Ks")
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

            this.CheckDataSize(3);

            this.CheckReturnOne();
        }
    }
}
