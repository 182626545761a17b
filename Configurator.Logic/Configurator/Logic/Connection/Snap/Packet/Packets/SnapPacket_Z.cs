namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet reset CPU
    /// </summary>
    class SnapPacket_Z : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SnapPacket_Z()
            : base("Z")
        {
            AddStringToData(Name);                          // Name
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            //Do Nothing
        }
    }
}
