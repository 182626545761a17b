namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Mini Prog
    /// </summary>
    class SnapPacket_MiniProg : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">value</param>
        public SnapPacket_MiniProg(byte value)
            : base("")
        {
            // No command name is added, so there is no name prefix before the value.
            Data.Add(value);
            AddDataForMiniProg();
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
