using System;
using System.Text;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet S wait
    /// </summary>
    class SnapPacket_M : SnapPacket, ISnapPacket
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="timeout">Msec to wait = (Amount / x)</param>
        /// <param name="waitFor">The string to wait for</param>
        public SnapPacket_M(int timeout, string waitFor)
            : base("M")
        {
            this.AddStringToData(Name);                     // Name
            // The timeout is divided by ten and written as eight hex characters, for example 1000
            // becomes "00000064".
            this.AddStringToData((timeout / 10).ToString("X").PadLeft(8, '0'));
            this.AddStringToData(waitFor);
            this.AddDefaultData();
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckPacketName();

            this.CheckDataSize(3);
        }

        /// <summary>
        /// Amount of data returned in message
        /// </summary>
        /// <returns></returns>
        public byte GetAnswerLength()
        {
            // Two ASCII hex characters at indexes 1 and 2 give the length, for example "1F" is 31.
            return Byte.Parse(Encoding.ASCII.GetString(new byte[] { Data[1], Data[2] }), System.Globalization.NumberStyles.HexNumber);
        }
    }
}
