using System.Collections.Generic;
using Configurator.Devices.Wireless;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Ask the device to replace remote unit
    /// </summary>
    class SnapPacket_Kak : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Costructor
        /// </summary>
        /// <param name="deviceInfo">Replacement wireless unit</param>
        public SnapPacket_Kak(ISupportOldRsSnapWithSnAndLine deviceInfo)
            : base("Kak")
        {
            AddStringToData(Name);                          // Name

            var serializer = new OldCpxWiLessDevicesSerializer();
            // Same layout as the add command, but the panel treats it as a replacement.
            Data.AddRange(serializer.ToByteArray(deviceInfo));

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
