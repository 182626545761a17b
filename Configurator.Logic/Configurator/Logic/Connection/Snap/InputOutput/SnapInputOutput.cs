/*
 * Moves SNAP frames and XMODEM blocks over a SnapSerialPort. A send writes ISnapPacket.ToArray in
 * one call. A receive polls Read into a 4096-byte buffer until the length nibble in HDB1 says the
 * frame is complete. It then optionally checks the header and ACK, and reloads the same packet
 * object with the reply through CreateFromArray. Waiting ends on the packet's Cancel, on timeout,
 * or on a modem NO CARRIER text.
 */
using System;
using System.Linq;
using System.Threading;
using System.Text;
using Configurator.Logic.Common;
using Configurator.Logic.Connection.Snap.Packet;
using Configurator.Logic.Security;
using Resources;
using P = Configurator.Logic.Connection.Snap.Packet.SnapPacket;

namespace Configurator.Logic.Connection.Snap.InputOutput
{
    static class SnapInputOutput
    {
        internal static readonly int BASIC_ASCII_CHARS = 128;

        /// <summary>
        /// XMODEM-CRC polynomial, used with an initial value of 0.
        /// </summary>
        internal static readonly uint CRC16_POLY = 0x1021;

        /// <summary>
        /// Standard XMODEM control bytes; START ('C') is how a receiver asks for CRC mode.
        /// </summary>
        internal static readonly int CAN = 0x18;
        internal static readonly int SOH = 0x01;
        internal static readonly int STX = 0x02;
        internal static readonly int ACK = 0x06;
        internal static readonly int NAK = 0x15;
        internal static readonly int EOT = 0x04;
        internal static readonly int SUB = 0x1A;
        internal static readonly int START = 'C';
        internal static readonly int WRONG_FIRMWARE_VERSION = 0xFE;
        internal static readonly int XMODEM_BLOCK_SIZE = 128;

        internal static void SendPacket(ISnapPacket packet, SnapSerialPort serialPort)
        {
            try
            {
                var array = PrepareArrayToSend(packet);
                serialPort.Write(array);
            }
            catch (Exception err)
            {
                ActionOnUnknownError(err);
                throw;
            }
        }

        /// <summary>
        /// With NoExceptions set, any error from reading or checking is swallowed, so the caller
        /// must judge the packet's contents itself; otherwise the error is rethrown.
        /// </summary>
        internal static void ReceivePacket(ISnapPacket packet, SnapSerialPort serialPortAdapter)
        {
            try
            {
                GetReceivePacket(packet, serialPortAdapter);
            }
            catch (Exception err)
            {
                ActionOnUnknownError(err);
                if (packet.NoExceptions == false)
                    throw;
            };
        }

        private static void GetReceivePacket(ISnapPacket packet, SnapSerialPort serialPortAdapter)
        {
            var buffer = ReadPacket(serialPortAdapter, packet.Cancel);
            // ReadPacket returns null on cancel, so stop before the steps below index into the
            // buffer.
            if (packet.Cancel())
                return;

            if (packet.StrictResponseValidation)
                packet.CheckResponseHeader(buffer);
            // Skipped for packets that tolerate failure; otherwise the low two bits of HDB2 must
            // equal the ACK response code.
            if (packet.NoExceptions == false)
                CheckACK(buffer[P.HDB2_INDEX]);
            // Clears the request's header, data and CRC, so from here on the packet holds the
            // reply that Validate inspects.
            packet.CreateFromArray(buffer);
        }

        /// <summary>
        /// Sends one XMODEM block of count bytes from dta at offset, zero-filled up to the block
        /// size; a count above the block size makes Array.Copy throw.
        /// </summary>
        internal static void SendPacket(SnapSerialPort serialPort, byte[] dta, int offset, int count, int packet,
            bool XmodemNewVersion)
        {
            int blockSize = XmodemNewVersion ? 1024 : SnapInputOutput.XMODEM_BLOCK_SIZE;

            // Three header bytes, the payload and two CRC bytes: 133 bytes for 128-byte blocks,
            // 1029 for 1024-byte blocks.
            byte[] buffer = new byte[blockSize + 3 + 2];
            Array.Copy(dta, offset, buffer, 3, count);

            if (XmodemNewVersion)
            {
                buffer[0] = (byte)SnapInputOutput.STX;
            }
            else
            {
                buffer[0] = (byte)SnapInputOutput.SOH;
            }
            // Block number and its ones' complement, low byte only: packet 1 gives 0x01, 0xFE, and
            // packet 256 wraps to 0x00, 0xFF.
            buffer[1] = (byte)packet;
            buffer[2] = (byte)~packet;

            // The CRC covers only the padded payload and is stored high byte first at the end of
            // the frame.
            var crc = new Crc16(buffer, 3, blockSize, SnapInputOutput.CRC16_POLY, 0);
            buffer[buffer.Length - 1] = (byte)(crc.Value);
            buffer[buffer.Length - 2] = (byte)(crc.Value >> 8);

            serialPort.Write(buffer);
        }

        /// <summary>
        /// The timeout runs from the start of this call, not from the last byte received, so a slow
        /// but steady stream still times out.
        /// </summary>
        private static byte[] ReadPacket(SnapSerialPort serialPortAdapter, Func<bool> Cancel = null)
        {
            var startTime = GetTimeInTicks();
            var allPacket = false;
            var iNrOfReadBytes = 0;
            var readBuffer = new byte[4096];

            while (allPacket == false)
            {
                if (Cancel != null && Cancel())
                    return null;

                var buffer = serialPortAdapter.Read();
                CheckBuffer(serialPortAdapter, ref iNrOfReadBytes, readBuffer, ref allPacket, buffer);

                // Longer pause only while nothing at all has arrived.
                if (iNrOfReadBytes == 0)
                    Thread.Sleep(50);

                // Checked on every pass, so a modem hang-up ends the wait at once instead of
                // running into the timeout.
                CheckModemExtraOptions(serialPortAdapter, iNrOfReadBytes, readBuffer);
                CheckIfNotTooLongWait(startTime);
            }

            // Keeps every byte received, which can exceed the frame length if one chunk carried
            // more.
            Array.Resize(ref readBuffer, iNrOfReadBytes);
            WritePacketOnDebug("Recieved", readBuffer);
            return readBuffer;
        }

        private static void CheckBuffer(SnapSerialPort serialPortAdapter, ref int iNrOfReadBytes, byte[] readBuffer,
                                        ref bool bAllPacket, byte[] buffer, int bytesExpected = 0)
        {
            if (buffer != null && buffer.Length > 0)
            {
                ReadBuffer(serialPortAdapter, ref iNrOfReadBytes, readBuffer, ref bAllPacket, buffer, bytesExpected);
            }
            else
            {
                Thread.Sleep(5);
            }
        }

        private static void CheckModemExtraOptions(SnapSerialPort serialPortAdapter, int iNrOfReadBytes, byte[] readBuffer)
        {

            if (serialPortAdapter.IsModem == true)
            {
                // sprawdzenie dodatkowych słów zwróconych przez modem
                var idx = Functions.memstr(readBuffer, Encoding.ASCII.GetBytes("NO CARRIER"), iNrOfReadBytes);
                if (idx != -1 && idx < iNrOfReadBytes)
                    throw new SnapException(SnapException.ErrorStatus.NoneCarrier, "-", "NO CARRIER");
            }
        }

        private static void ReadBuffer(SnapSerialPort serialPortAdapter, ref int iNrOfReadBytes, byte[] readBuffer,
                                              ref bool bAllPacket, byte[] buffer, int bytesExpected = 0)
        {
            CopyBuffer(ref iNrOfReadBytes, readBuffer, buffer);
            bAllPacket = IfAllPacketWasReaded(readBuffer, iNrOfReadBytes, bytesExpected);
        }

        /// <summary>
        /// Appends the chunk after the bytes already held in the fixed 4096-byte buffer and
        /// advances the count.
        /// </summary>
        private static void CopyBuffer(ref int iNrOfReadBytes, byte[] readBuffer, byte[] buffer)
        {
            int idx = iNrOfReadBytes;
            int loop = 0;

            while (idx < (iNrOfReadBytes + buffer.Length))
            {
                readBuffer[idx] = buffer[loop];
                idx++;
                loop++;
            }
            iNrOfReadBytes += buffer.Length;
        }

        /// <summary>
        /// Needs more than 3 bytes so that HDB1 is present, and is done once the size encoded there
        /// is reached. The else binds to the inner if, so bytesExpected is consulted only while the
        /// header still asks for more bytes.
        /// </summary>
        private static bool IfAllPacketWasReaded(byte[] readBuffer, int readedBytesSize, int bytesExpected)
        {
            if (readedBytesSize > P.DAB1_INDEX)
                if (GetPacketSize(readBuffer[P.HDB1_INDEX]) <= readedBytesSize)
                    return true;

                else
                    if (bytesExpected > 0)
                        if (readedBytesSize > bytesExpected)
                            return true;

            return false;
        }

        /// <summary>
        /// The low nibble of HDB1 indexes SizeTable, plus 6 for header and CRC: nibble 9 gives 16 +
        /// 6 = 22 bytes. Nibble 15 is rejected.
        /// </summary>
        private static int GetPacketSize(int HDB1)
        {
            var len = HDB1 & P.LEN_MASK;

            if (len == 15)
                throw new SnapException(SnapException.ErrorStatus.Unknown, "-", Resource.UnknownError);

            return P.SizeTable[len] + P.MIN_PACKET_SIZE;
        }

        private static void CheckACK(byte responseACK)
        {
            if ((responseACK & P.REQUEST_MASK) != P.ACK_RESPONSE)
                throw new SnapException(SnapException.ErrorStatus.NoneACK, "-", Resource.AnswerNotACK);
        }

        /// <summary>
        /// Both sides are in milliseconds, so the default Timeout of 5000 allows five seconds.
        /// </summary>
        private static void CheckIfNotTooLongWait(long startTime)
        {
            if (GetTimeInTicks() - startTime > SnapSerialPort.Timeout)
                throw new TimeoutException("Timeout");
        }

        private static void ActionOnUnknownError(Exception exception)
        {
           
        }

        private static byte[] PrepareArrayToSend(ISnapPacket packet)
        {
            var buffer = packet.ToArray();
            WritePacketOnDebug("Send", buffer);
            return buffer;
        }

        private static void WritePacketOnDebug(string command, byte[] buffer)
        {
            if (buffer == null)
                return;

            var toWrite = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "[SNAP] " + command;

            if (buffer.Length == 0)
            {
                toWrite += ":LENGTH 0";
                return;
            };

            {
                var protocolName = GetSnapName(buffer);
                toWrite += " " + protocolName + ": " + BitConverter.ToString(buffer).Replace("-", " ");
            };
        }

        /// <summary>
        /// Collects the run of ASCII letters right after the 5-byte header, stopping at a
        /// non-letter or before the final CRC byte. A Kid request for device 10 ("0A") therefore
        /// yields "Kid".
        /// </summary>
        private static string GetSnapName(byte[] buffer)
        {
            StringBuilder s = new StringBuilder();
            int i = P.HEADER_SIZE;

            while (i < buffer.Length - 1)
                if (buffer[i] < BASIC_ASCII_CHARS && Char.IsLetter((char)buffer[i]))
                    s.Append((char)buffer[i++]);
                else
                    break;

            return s.ToString();
        }

        private static long GetTimeInTicks()
        {
            return DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
        }
    }
}
