/*
 * The jd request is the name, the user number as two hex digits, the PIN text and a zero byte. The
 * reply status sits at index 4, right after the name and the echoed digits.
 */
using System;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    class SnapPacket_jd : SnapPacket, ISnapPacket
    {
        private const int STATUS_INDEX = 4;

        public SnapPacket_jd(Int16 userNumber, String pinCode)
            : base("jd")
        {
            AddStringToData(Name);
            AddStringToData(userNumber.ToString("X2"));
            AddStringToData(pinCode);
            Data.Add(0x00);
            AddDefaultData();
        }

        public void Validate()
        {
            CheckPacketName();
            // Runs before CheckReturnOne, so 'a' means PinWrong here rather than
            // AuthorizationRequired.
            CheckReturnA();
            CheckReturnOne(STATUS_INDEX);
        }

        private void CheckReturnA()
        {
            if (Data[STATUS_INDEX] == 0x61)
                throw new SnapException(SnapException.ErrorStatus.PinWrong, Name, "");
        }
    }
}
