namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Replace all remote units
    /// </summary>
    class SnapPacket_Kek : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Costructor
        /// </summary>
        public SnapPacket_Kek()
            : base("Kek")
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

            // Accepts four or five bytes, as with the other remote unit commands.
            this.CheckDataSize(4, 5);

            this.CheckReturnOneWithErrorCode();
        }
    }
}
