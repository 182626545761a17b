/*
 * Builds a Kid request, or the same layout under another three-letter packetType: the name, the
 * device number as two uppercase hex digits, then a zero byte. Validate reads the status at index
 * 5 of the reply.
 */
using System;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    internal class SnapPacket_Kid : SnapPacket, ISnapPacket
    {
        private const int ErrorIndex = 5;
        public static readonly int InfoIndex = 6;

        public SnapPacket_Kid(Int32 deviceNumber, String packetType="Kid")
            : base(packetType)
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

        /// <summary>
        /// Runs before CheckReturnOne so that '0', 'u' and 'f' get their own error kinds instead of
        /// a plain NegativeResponse.
        /// </summary>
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
