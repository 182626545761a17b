namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Delete all remote units
    /// </summary>
    class SnapPacket_Ked : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_Ked()
            : base("Ked")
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
