/*
 * The Kik request mirrors Kid: the name, the device number as two uppercase hex digits, and a zero
 * byte. The reply echoes name and digits, so its status is at index 5. '0', 'u' and 'f' raise
 * MemoryError, DeviceNotExists and WrongFormat before CheckReturnOne requires '1'.
 */
using System;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    internal class SnapPacket_Kik : SnapPacket, ISnapPacket
    {
        private const int ErrorIndex = 5;
        public static readonly int InfoIndex = 6;

        /// <summary>
        /// A number above 255 yields three or more hex digits and shifts the status past index 5.
        /// </summary>
        public SnapPacket_Kik(Int32 deviceNumber)
            : base("Kik")
        {
            AddStringToData(Name);
            AddStringToData(deviceNumber.ToString("X2"));
            Data.Add(0x00);
            AddDefaultData();
        }

        public void Validate()
        {
            CheckPacketName();
            CheckReturnErrorCode();
            CheckReturnOne(ErrorIndex);
        }

        private void CheckReturnErrorCode()
        {
            if (Data[ErrorIndex] == 0X30)
                throw new SnapException(SnapException.ErrorStatus.MemoryError, Name, "");

            if (Data[ErrorIndex] == 0X75)
                throw new SnapException(SnapException.ErrorStatus.DeviceNotExists, Name, "");

            if (Data[ErrorIndex] == 0X66)
                throw new SnapException(SnapException.ErrorStatus.WrongFormat, Name, "");
        }
    }
}
