namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet PC Alarm Panel kick
    /// </summary>
    class SnapPacket_Kp : SnapPacket, ISnapPacket
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_Kp()
            : base("Kp")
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
