/*
 * The Kvd request is the bare name. The reply carries the name, a length byte at index 3 and that
 * many info bytes from index 4. Validate expects 4 plus the length, padded: a length of 20 gives
 * 24, padded to 32.
 */
using System;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    class SnapPacket_Kvd : SnapPacket, ISnapPacket
    {
        private const int DataLengthIndex = 3;
        public static readonly int InfoIndex = 4;

        public SnapPacket_Kvd()
            : base("Kvd")
        {
            AddStringToData(Name);
            AddDefaultData();
        }

        public void Validate()
        {
            CheckPacketName();
            CheckDataSize(new[] { 4 + GetDataSize() });
        }

        public int GetDataLength()
        {
            return Data[DataLengthIndex];
        }

        private byte GetDataSize()
        {
            if (Data.Count <= DataLengthIndex)
                return 0;
            return Data[DataLengthIndex];
        }
    }
}
