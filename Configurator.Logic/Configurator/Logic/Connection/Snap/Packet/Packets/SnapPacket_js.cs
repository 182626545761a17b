/*
 * The js request is the name, the user number as two hex digits, the bytes from IUser.Serialize,
 * the PIN and a zero byte. Header size and CRC are derived from that total. The reply status is at
 * index 4.
 */
using System;
using Configurator.Logic.Device.Users;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    class SnapPacket_js : SnapPacket, ISnapPacket
    {
        private const int STATUS_INDEX = 4;

        public SnapPacket_js(Int16 userNumber, IUser userData, String pinCode)
            : base("js")
        {
            AddStringToData(Name);
            AddStringToData(userNumber.ToString("X2"));
            Data.AddRange(userData.Serialize());
            AddStringToData(pinCode);
            Data.Add(0x00);
            AddDefaultData();
        }

        public void Validate()
        {
            CheckPacketName();
            // Specific letters are checked first: '0' is a memory error reported as
            // NegativeResponse, 'a' is PinWrong, 'p' is WrongUserCode and 'f' is WrongFormat. Any
            // other value besides '1' then fails in CheckReturnOne.
            CheckReturnErrorCode();
            CheckReturnOne(STATUS_INDEX);
        }

        private void CheckReturnErrorCode()
        {
            if (Data[STATUS_INDEX] == 0X30)
                throw new SnapException(SnapException.ErrorStatus.NegativeResponse, Name, "0 - błąd pamięci");

            if (Data[STATUS_INDEX] == 0X61)
                throw new SnapException(SnapException.ErrorStatus.PinWrong, Name, "");

            if (Data[STATUS_INDEX] == 0X70)
                throw new SnapException(SnapException.ErrorStatus.WrongUserCode, Name, "");

            if (Data[STATUS_INDEX] == 0X66)
                throw new SnapException(SnapException.ErrorStatus.WrongFormat, Name, "");
        }
    }
}
