/*
 * The Kis request has the same shape as Kid and Kik: the name, the device number as two hex digits
 * from X2 formatting (10 becomes "0A"), and a zero byte. The reply is checked for the echoed name,
 * then for specific error letters at index 5, then for '1'.
 */
using System;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    class SnapPacket_Kis : SnapPacket, ISnapPacket
    {
        private const int ErrorIndex = 5;
        /// <summary>
        /// First reply byte after the status.
        /// </summary>
        public static readonly int InfoIndex = 6;

        public SnapPacket_Kis(Int32 deviceNumber)
            : base("Kis")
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
