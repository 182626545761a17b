/*
 * Builds the Kas request: the ASCII name followed by the bytes OldCpxWiLessDevicesSerializer
 * produces for the device info, then header and CRC. Validate accepts a 4- or 5-byte reply holding
 * the name and a status of '1', or a status followed by an error code.
 */
using Configurator.Logic.Device;
using Configurator.Devices.Wireless;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;


namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    class SnapPacket_Kas : SnapPacket, ISnapPacket
    {
        public SnapPacket_Kas(ISupportOldRsSnapWithSnAndLine deviceInfo)
            : base("Kas")
        {
            AddStringToData(Name);
            var serializer = new OldCpxWiLessDevicesSerializer();
            Data.AddRange(serializer.ToByteArray(deviceInfo));
            AddDefaultData();
        }

        public void Validate()
        {
            CheckPacketName();
            CheckDataSize(new[] { 4, 5 });
            CheckReturnOneWithErrorCode();
        }
    }
}
