/*
 * The jv request is the bare name. The reply has the name, a length byte at index 2 and that many
 * bytes from index 3. Validate expects 3 plus the length, padded: a length of 10 gives 13, padded
 * to 16.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonFunctions = Configurator.Logic.Common.Functions;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    class SnapPacket_jv : SnapPacket, ISnapPacket
    {
        private const int DataLengthIndex = 2;
        private const int DataIndex = 3;

        public SnapPacket_jv()
            : base("jv")
        {
            AddStringToData(Name);
            AddDefaultData();
        }

        public void Validate()
        {
            CheckPacketName();
            CheckDataSize(new int[] {3 + GetDataSize()});
        }

        public List<bool> GetUserData()
        {
            var output = new List<bool>();

            // Each payload byte is expanded by ByteToBoolList and appended in order; a reply
            // without a length byte gives an empty list.
            for (var i = DataIndex; i < DataIndex + GetDataSize(); i++)
                output.AddRange(CommonFunctions.ByteToBoolList(Data[i]));

            return output;
        }

        private byte GetDataSize()
        {
            if (Data.Count <= DataLengthIndex)
                return 0;
            return Data[DataLengthIndex];
        }
    }
}
