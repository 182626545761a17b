namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet remove remote unit
    /// </summary>
    class SnapPacket_Kdk : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Id of the device to delete</param>
        public SnapPacket_Kdk(byte id)
            : base("Kdk")
        {
            AddStringToData(Name);                          // Name
            // Same one-byte id as the delete command.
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
