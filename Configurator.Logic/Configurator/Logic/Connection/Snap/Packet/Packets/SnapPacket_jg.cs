/*
 * The jg request has the jd layout: the name, the user number as two uppercase hex digits, the PIN
 * and a zero byte. The reply status is at index 4, and any returned data starts at DataIndex 5.
 */
using System;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    internal class SnapPacket_jg : SnapPacket, ISnapPacket
    {
        private const Int32 StatusIndex = 4;
        public static readonly Int32 DataIndex = 5;

        public SnapPacket_jg(Int16 userNumber, String pinCode)
            : base("jg")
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
            // Runs first so that 'a', 'u' and 'f' raise PinWrong, UserNotExists and WrongFormat;
            // only other values besides '1' reach CheckReturnOne's NegativeResponse.
            CheckReturnAUF();
            CheckReturnOne(StatusIndex);
        }

        private void CheckReturnAUF()
        {
            if (Data[StatusIndex] == 0x61)// a
                throw new SnapException(SnapException.ErrorStatus.PinWrong, Name, "błędny kod autoryzujący (a)");

            if (Data[StatusIndex] == 0x75)// u
                throw new SnapException(SnapException.ErrorStatus.UserNotExists, Name, "użykownik o podanym id nie istnieje (u)");

            if (Data[StatusIndex] == 0x66)
                throw new SnapException(SnapException.ErrorStatus.WrongFormat, Name, "błędny format komendy (f)");
        }
    }
}
