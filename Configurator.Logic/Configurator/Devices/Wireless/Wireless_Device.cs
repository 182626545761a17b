/*
 * WiLessData holds one 13-byte radio data record as three uint words and a status byte, and
 * exposes bit fields of those words as properties. The decrypted word holds a 16-bit counter in
 * bits 0-15, a 12-bit discrimination value in bits 16-27 and a 4-bit encryptedKeys value in bits
 * 28-31. The fixed word holds a 28-bit serial and 4-bit keys, and the status byte holds low
 * voltage in bit 0 and repeated transmission in bit 1. ToByteArray and FromByteArray handle the
 * words little-endian, then the status byte; the encrypted word is only carried through bytes, and
 * no property reads or sets it.
 */
namespace Configurator.Devices.Wireless
{
    using System;
    using System.Collections.Generic;
    using System.Security.Cryptography;

    public class WiLessData
    {
        private uint encryptedData;
        private uint decryptedData;
        private uint fixedData = 0;
        private byte statusData;

        public ushort counter
        {
            get
            {
                return (ushort)(decryptedData & 0xffff);
            }

            set
            {
                // Bits 0-15 are cleared before adding, so the new counter replaces the old one and
                // the upper fields survive: 0xABC01234 with counter 0x0005 becomes 0xABC00005.
                decryptedData &= 0xffff0000;
                decryptedData += value;
            }
        }

        public ushort discriminationValue
        {
            get
            {
                return (ushort)((decryptedData & 0xfff0000) >> 16);
            }

            set
            {
                // The value is cut to 12 bits before the shift, so 0x1234 stores 0x234 in bits
                // 16-27 and cannot spill into encryptedKeys.
                decryptedData &= 0xf000ffff;
                decryptedData += (uint)(value & 0xfff) << 16;
            }
        }

        public byte encryptedKeys
        {
            get
            {
                return (byte)((decryptedData & 0xf0000000) >> 28);
            }

            set
            {
                decryptedData &= 0x0fffffff;
                decryptedData += (uint)(value & 0xf) << 28;
            }
        }

        public uint serial
        {
            get
            {
                return fixedData & 0x0fffffff;
            }

            set
            {
                // Keeps keys in bits 28-31 and stores only the low 28 bits of the serial, so
                // 0x1ABCDEF0 stores 0xABCDEF0.
                fixedData &= 0xf0000000;
                fixedData += (value & 0x0fffffff);
            }
        }

        public byte keys
        {
            get
            {
                return (byte)((fixedData & 0xf0000000) >> 28);
            }

            set
            {
                fixedData &= 0x0fffffff;
                fixedData += (uint)(value & 0xf) << 28;
            }
        }

        public Boolean voltageLow
        {
            get
            {
                return (statusData & 1) == 1;
            }

            set
            {
                if (value == true)
                {
                    statusData |= 0x1;
                }
                else
                {
                    // 0xfe clears bit 0 only, leaving the repeated-transmission bit as it was.
                    statusData &= 0xfe;
                }
            }
        }

        public Boolean repeatedTransmission
        {
            get
            {
                return (statusData & 2) == 2;
            }

            set
            {
                if (value == true)
                {
                    statusData |= 0x2;
                }
                else
                {
                    statusData &= 0xfd;
                }
            }
        }

        /// <summary>
        /// Four bytes each for the encrypted, decrypted and fixed words, plus the status byte.
        /// </summary>
        private int packetLength = 13;

        public byte[] ToByteArray()
        {
            List<byte> packet = new List<byte>();
            for (int i = 0; i < 4; ++i)
            {
                packet.Add((byte)((encryptedData >> 8 * i) & 0xFF));
            }

            for (int i = 0; i < 4; ++i)
            {
                packet.Add((byte)((decryptedData >> 8 * i) & 0xFF));
            }

            for (int i = 0; i < 4; ++i)
            {
                packet.Add((byte)((fixedData >> 8 * i) & 0xFF));
            }

            packet.Add(statusData);

            return (packet.ToArray());
        }

        /// <summary>
        /// Throws WiLessException on any length but 13, before touching the fields. Shift counts
        /// past 24 act modulo 32, as in the serializer, so each word is read little-endian.
        /// </summary>
        public void FromByteArray(byte[] source)
        {
            if (source.Length != this.packetLength)
            {
                throw new WiLessException("Unsupported device data packet size: " + source.Length);
            }

            int I = 0;
            encryptedData = 0;
            decryptedData = 0;
            fixedData = 0;
            for (; I < 4; I++)
            {
                // The fields were cleared above, so the bytes replace any earlier value.
                encryptedData += ((uint)source[I]) << 8 * I;
            }

            for (; I < 8; I++)
            {
                decryptedData += ((uint)source[I]) << 8 * I;
            }

            for (; I < 12; I++)
            {
                fixedData += ((uint)source[I]) << 8 * I;
            }

            statusData = source[I];
        }
    }

    /// <summary>
    /// Thrown by both FromByteArray methods on a wrong packet length. With no access modifier, the
    /// class is internal to its assembly.
    /// </summary>
    class WiLessException : Exception
    {
        public WiLessException()
        {
        }
        public WiLessException(string str) : base(str)
        {
        }
    }
}
