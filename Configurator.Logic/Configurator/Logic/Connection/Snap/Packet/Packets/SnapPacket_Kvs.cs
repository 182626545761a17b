/*
 * The Kvs request is the bare name. The reply's third byte tells whether the device supports the
 * command: 'K','v','0' marks it unsupported and 'K','v','s' marks it supported. Only a supported
 * reply is checked like Kvd: length at index 3, data from index 4.
 */
using System;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    class SnapPacket_Kvs : SnapPacket, ISnapPacket
    {
        private const int DataLengthIndex = 3;
        public static readonly int InfoIndex = 4;
        private Boolean supportsWirelessOutputs;

        public SnapPacket_Kvs()
            : base("Kvs")
        {
            AddStringToData(Name);
            AddDefaultData();
        }

        /// <summary>
        /// Any other third byte leaves the flag as it was, initially false. The flag is set only
        /// here, so IsSupported and GetDataLength report false and 0 until Validate has run.
        /// </summary>
        private bool CheckSupported()
        {
            if ((Data[0] == 75) && (Data[1] == 118))
            {
                switch ((char)Data[2])
                {
                    case '0':
                        supportsWirelessOutputs = false;
                        break;

                    case 's':
                        supportsWirelessOutputs = true;
                        break;
                }
            }
            return supportsWirelessOutputs;
        }

        public bool IsSupported()
        {
            return supportsWirelessOutputs;
        }

        public void Validate()
        {
            if (CheckSupported())
            {
                CheckPacketName();
                CheckDataSize(new[] { 4 + GetDataSize() });
            }
        }

        public int GetDataLength()
        {
            if (!supportsWirelessOutputs)
                return 0;
            return Data[DataLengthIndex];
        }

        private byte GetDataSize()
        {
            if (!supportsWirelessOutputs || Data.Count <= DataLengthIndex)
                return 0;
            return Data[DataLengthIndex];
        }
    }
}
