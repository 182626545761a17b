/*
 * The Kds request is the name plus one raw id byte. Its reply must echo the name and be 4 or 5
 * bytes long: a status, then an optional error code.
 */
using System;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    internal class SnapPacket_Kds : SnapPacket, ISnapPacket
    {
        public SnapPacket_Kds(byte id, String packetType="Kds")
            : base(packetType)
        {
            AddStringToData(Name);
            Data.Add(id);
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
