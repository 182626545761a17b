/*
 * The Kes request carries only its name; the reply is checked for the echoed name, a length of 4
 * or 5 bytes, and a status of '1' or an error code letter.
 */
namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    internal class SnapPacket_Kes : SnapPacket, ISnapPacket
    {
        public SnapPacket_Kes()
            : base("Kes")
        {
            AddStringToData(Name);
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
