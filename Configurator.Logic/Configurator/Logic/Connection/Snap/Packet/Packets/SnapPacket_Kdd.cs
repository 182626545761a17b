namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet remove remote unit
    /// </summary>
    class SnapPacket_Kdd : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Id of the device to delete</param>
        public SnapPacket_Kdd(byte id)
            : base("Kdd")
        {
            AddStringToData(Name);                          // Name
            // A single byte, so unit ids are 0 to 255.
            Data.Add(id);
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckPacketName();

            this.CheckDataSize(4, 5);

            this.CheckReturnOneWithErrorCode();
        }
    }
}
