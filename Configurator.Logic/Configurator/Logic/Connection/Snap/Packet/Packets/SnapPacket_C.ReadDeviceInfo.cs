using Configurator.Logic.Common;
using Configurator.Logic.Device;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Read Device Info
    /// </summary>
    class SnapPacket_C : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceInfoIndex">Device Info to use to send the packet</param>
        public SnapPacket_C(DeviceInfo deviceInfoIndex)
            : base("C")
        {
            AddStringToData(Name);                          // Name
            // The DeviceInfo value is sent as two hex characters, for example 5 becomes "05".
            AddStringToData(((int)deviceInfoIndex).ToString("X2")); // Get Device Info
            Data.Add(0x00);                                 // ? (No idea what this is)
            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            // A valid reply must be at least 12 bytes long.
            this.CheckDataSize(12);
            this.CheckPacketName();
        }
    }
}
