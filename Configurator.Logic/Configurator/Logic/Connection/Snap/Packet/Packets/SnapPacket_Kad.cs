using System.Collections.Generic;
using Configurator.Devices.Wireless;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Ask the device to add remote unit
    /// </summary>
    class SnapPacket_Kad : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceInfo">The wireless device to add</param>
        public SnapPacket_Kad(ISupportOldRsSnapWithSnAndLine deviceInfo)
            : base("Kad")
        {
            AddStringToData(Name);                          // Name

            var serializer = new OldCpxWiLessDevicesSerializer();
            // The unit's details are turned into bytes by the serializer; its layout decides what
            // the panel receives.
            Data.AddRange(serializer.ToByteArray(deviceInfo));

            AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckPacketName();

            // A reply may be four or five bytes long; CheckReturnOneWithErrorCode then reads the
            // status and the optional error code.
            this.CheckDataSize(4, 5);

            this.CheckReturnOneWithErrorCode();
        }
    }
}
