/*
 * Talks to a device over a SNAPInputOutputAdapter using SNAP frames, plus an XMODEM-style block
 * upload for firmware. The GetPacket_* helpers build a command payload in a SnapPacket64.
 * Send_Packet frames that payload with a header and a CRC-8 byte. Received_Packet assembles one
 * reply frame and copies its payload back into the same packet object. The SnapCommand_* methods
 * chain these steps: many resend on TIMEOUT, then check reply bytes and report a ReceivedError,
 * with message text passed back through ref strings. The reply timeouts are static fields shared
 * by all calls, and a caller-owned bTerminate flag passed by ref lets most loops stop early with
 * TERMINATE.
 */
using EFLASH = Configurator.Logic.Device.Memory.EFLASH;
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Devices.Wireless;
using IWiLessDeviceInfo = Configurator.Devices.Wireless.IWirelessDeviceInfo;
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Memory;
using ProgramatorLX.Devices.Wireless;
using ProgramatorLX.Devices.Wireless.WirelessDeviceInfoDetails;

namespace ProgramatorLX
{
    /// <summary>
    /// Holds no instance state; its static timeout fields are shared, so setRS232Timeout and
    /// setModemTimeout change the waits of every later exchange that reads them.
    /// </summary>
    public class RSSnap
    {
        /// <summary>
        /// Progress callback that the upload and read methods run through Form.Invoke. It receives
        /// values between the caller's progressStart and progressEnd, or 0 to 100 in the 'b'
        /// firmware upload.
        /// </summary>
        public delegate void RSSnap_DelegateSetProgress(int iValue);

        /// <summary>
        /// Request bits of HDB2: W asks the device to answer (acknowledge) the packet.
        /// </summary>
        private enum RequestType
        {
            /// <summary>
            /// OR-ed into HDB2 by Send_Packet, so every frame built there carries 0x50 | 0x01 =
            /// 0x51. Received_Packet expects the value 2 in the same two low bits of a reply.
            /// </summary>
            W = 0x01
        };

        /// <summary>
        /// Size codes of HDB1 (index into SNAP_SIZE_TBL): 0 to 8 data bytes, then 16 to 512.
        /// </summary>
        private enum NrOfDataBytes
        {
            /// <summary>
            /// The ordinal of each name is the HDB1 size code: B8 is 8 and B16 is 9. Casting the
            /// result of snap_size_to_data_bytes to this enum and back therefore gives the index
            /// into SNAP_SIZE_TBL.
            /// </summary>
            B0, B1, B2, B3, B4, B5, B6, B7, B8, B16, B32, B64, B128, B256, B512
        };

        /// <summary>
        /// Result of an exchange. Negative values are failures: NAK means the reply bits were
        /// wrong, PIN_WRONG a rejected PIN, TIMEOUT no complete frame in time, and UNKNOWN any
        /// other failure or exception. OK is success, TERMINATE means bTerminate stopped the work,
        /// and NONE is a valid negative answer such as an empty list or a '0' verdict.
        /// </summary>
        public enum ReceivedError
        {
            NAK = -4,
            PIN_WRONG = -3,
            TIMEOUT = -2,
            UNKNOWN = -1,
            OK = 0,
            TERMINATE = 1,
            NONE = 2
        };

        
        // nadajnik odbiornik SNAP
        public const byte SNAP_DESTINATION_ADDRESS = 0x03;
        /// <summary>
        /// Written to byte 4 of every frame, after the destination in byte 3. The two mode-request
        /// frames use 0x04 as their destination instead of SNAP_DESTINATION_ADDRESS.
        /// </summary>
        public const byte SNAP_SOURCE_ADDRESS = 0x01;
        /// <summary>
        /// First byte of each outgoing frame. Received_Packet treats whatever byte arrives first as
        /// this position and reads HDB2 and HDB1 at buffer indices 1 and 2.
        /// </summary>
        public const byte SNAP_SYNC = 0x54;
        /// <summary>
        /// Upper six bits of HDB2; the request bits from RequestType are OR-ed into the low two.
        /// </summary>
        public const byte SNAP_HDB2 = 0x50;
        /// <summary>
        /// SNAP_REQUEST_MASK selects the two request bits of HDB2, the same 0x03 that
        /// Received_Packet tests. SNAP_HDB2_MASK below selects the remaining six bits.
        /// </summary>
        public const byte SNAP_REQUEST_MASK = 0x03;
        public const byte SNAP_HDB2_MASK = 0xFC;
        /// <summary>
        /// High nibble of HDB1; the low nibble is the size code. Example: code 13 gives HDB1 0x3D.
        /// </summary>
        public const byte SNAP_HDB1 = 0x30;
        public const byte SNAP_HDB1_MASK = 0xF0;
        /// <summary>
        /// Low nibble of HDB1 holding the size code; Received_Packet applies the same 0x0F as a
        /// literal.
        /// </summary>
        public const byte SNAP_LEN_MASK = 0x0F;
        /// <summary>
        /// Polynomial handed to Crc8 in Send_Packet, with an initial value of 0.
        /// </summary>
        public const byte SNAP_CRC8_POLY = 0x18;
        /// <summary>
        /// Largest payload a frame built here carries (size code 13). The chunk sizes used below
        /// fill it exactly: 253 data bytes plus the 3-byte 'B' header, 249 plus the 7-byte 'b'
        /// header, and 250 plus the six leading bytes of a 'G' reply.
        /// </summary>
        public const int SNAP_MAX_DTA_SIZE = 256;
        public const byte SNAP_LAST_LINEAR = 0x08; // jak HDB1 <= SNAP_LAST_LINEAR to limit pakietu wynika z (1 << HDB1), na wyższych bitach jest w takim przypadku 0 dla poprawnego pakietu

        // większe pakiety są obsługiwane tylko przy SNAP_HDB1 większym od SNAP_LAST_LINEAR
        private enum STATE
        {
            /// <summary>
            /// Receive-side states listed in frame order: sync, HDB2, HDB1, destination, source,
            /// data, CRC.
            /// </summary>
            SNAP_SYNC_STATE = 0x00,
            SNAP_HDB2_STATE = 0x01,
            SNAP_HDB1_STATE = 0x02,
            SNAP_DA_STATE = 0x03,
            SNAP_SA_STATE = 0x04,
            SNAP_DTA_STATE = 0x05,
            SNAP_CRC_STATE = 0x06
        }
        /// <summary>
        /// Sync, HDB2, HDB1, destination and source. Payload data starts at index 5 in both sent
        /// and received frames.
        /// </summary>
        public static byte SNAP_HEADER_SIZE = 5;
        /// <summary>
        /// Header plus the single CRC byte. A whole frame is this plus the table entry for its size
        /// code; code 9 gives 16 + 6 = 22 bytes.
        /// </summary>
        public static byte SNAP_MIN_PACKET_SIZE = 6;
        /// <summary>
        /// Indexed by the HDB1 low nibble: entries 0–8 are linear, and entries 9–14 double from 16
        /// to 512. Sending reaches only indices 0–13 through snap_size_to_data_bytes.
        /// Received_Packet indexes the table directly with whatever nibble arrives, so index 15
        /// matters only on receive.
        /// </summary>
        public static int[] SNAP_SIZE_TBL = new int[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x10, 0x20, 0x40, 0x80, 0x100, 0x200, 0x40 }; // size determined by HDB1

        
        /// <summary>
        /// Payload holder shared by the builders and the transport. Builders write the command byte
        /// at dta[0], then arguments, and set dta_len. Send_Packet frames dta_len rounded up to a
        /// size code. Received_Packet overwrites dta and dta_len with the reply, so a packet passed
        /// by ref ends up holding the answer.
        /// </summary>
        public class SnapPacket64
        {
            public byte request_type;
            /// <summary>
            /// Number of payload bytes. After a receive it is the total bytes read minus the 5-byte
            /// header, so it includes the trailing CRC byte. Example: a reply with size code 3
            /// arrives as 9 bytes and gives dta_len 4.
            /// </summary>
            public int dta_len;

            public byte[] dta;

            public SnapPacket64()
            {
                // 257 bytes, one more than the largest frame payload; Received_Packet caps dta_len
                // at this length.
                dta = new byte[SNAP_MAX_DTA_SIZE + 1];
                for (int i = 0; i < SNAP_MAX_DTA_SIZE; i++)
                    dta[i] = 0;
            }
        }
        /// <summary>
        /// Rounds a payload length up to the smallest size code whose table entry holds it. 0–8 map
        /// to themselves, 9–16 to code 9 (16 bytes), 17–32 to 10, and so on up to 128 for code 12.
        /// Anything larger maps to 13 (256 bytes), and negative lengths count as 0. Example: 146
        /// gives code 13, so Send_Packet emits 256 data bytes, the last 110 taken from dta beyond
        /// dta_len.
        /// </summary>
        public static int snap_size_to_data_bytes(int size)
        {
            if (size < 0)
                size = 0;
            if (size <= 8)
                return size;
            if (size <= 16)
                return 9;
            if (size <= 32)
                return 10;
            if (size <= 64)
                return 11;
            if (size <= 128)
                return 12;
            return 13;
        }
        /// <summary>
        /// Builds and writes one frame: 5 header bytes, the rounded data area and one CRC byte.
        /// Example: dta_len 4 gives code 4 and HDB1 0x34, a 10-byte frame with dta[0..3] at indices
        /// 5..8 and the CRC at 9. Any exception, including one from the adapter's Write, becomes
        /// UNKNOWN with its message in strErrorMessage.
        /// </summary>
        public static ReceivedError Send_Packet(ref SnapPacket64 p, ref SNAPInputOutputAdapter serialPort, ref string strErrorMessage)
        {
            try
            {
                NrOfDataBytes nrOfDataBytes = (NrOfDataBytes)snap_size_to_data_bytes(p.dta_len);
                // Rounded size actually framed; dta_len 250 gives code 13 and 256 bytes.
                int iNrOfDataBytesSize = SNAP_SIZE_TBL[(int)nrOfDataBytes];
                int size = SNAP_MIN_PACKET_SIZE + SNAP_SIZE_TBL[(int)nrOfDataBytes];
                byte[] toSent = new byte[size];
                toSent[0] = SNAP_SYNC;
                toSent[1] = (byte)(SNAP_HDB2 | (int)RequestType.W);
                // High nibble 0x3 from SNAP_HDB1, low nibble the size code. The 0x0f mask keeps
                // the code inside the low nibble, and snap_size_to_data_bytes yields at most 13
                // anyway.
                toSent[2] = (byte)(SNAP_HDB1 | ((int)nrOfDataBytes & 0x0f));
                toSent[3] = SNAP_DESTINATION_ADDRESS;
                toSent[4] = SNAP_SOURCE_ADDRESS;

                // Places the rounded number of data bytes from dta right after the 5-byte header.
                Memory.Common.Copy(p.dta, toSent, SNAP_HEADER_SIZE, iNrOfDataBytesSize);
                // Crc8 is given the frame from index 1 with count Length − 2: HDB2 through the
                // last data byte. This leaves out the sync byte and the CRC slot itself, and only
                // the low byte of Value is stored.
                toSent[toSent.Length - 1] = (byte)new Configurator.Logic.Security.Crc8(toSent, 1, toSent.Length - 2, SNAP_CRC8_POLY, ((int)0)).Value;
                serialPort.Write(toSent);
            }
            catch (System.Exception e)
            {
                strErrorMessage = e.Message;
                return ReceivedError.UNKNOWN;
            }
            return ReceivedError.OK;
        }
        /// <summary>
        /// Reply waits in milliseconds for serial links; CONST_TIMEOUT_PIN is used only by the PIN
        /// check. Modem links divide CONST_TIMEOUT_MODEM by 5 (5000 ms by default) in exchanges
        /// retried on TIMEOUT. SnapCommand_G_READMEM, the final 'W' of SnapCommand_SendMap and the
        /// swap commands use it undivided.
        /// </summary>
        static int CONST_TIMEOUT = 5000;
        static int CONST_TIMEOUT_PIN = 5000;
        public static int CONST_TIMEOUT_MODEM = 25000;
        /// <summary>
        /// Sets the serial reply timeout and makes the PIN timeout twice as long. Example: 3000
        /// gives 3000 ms for ordinary replies and 6000 ms for the PIN check.
        /// </summary>
        public static void setRS232Timeout(int tm)
        {
            CONST_TIMEOUT = tm;
            CONST_TIMEOUT_PIN = 2 * tm;
        }
        /// <summary>
        /// Sets the modem base timeout. Retried exchanges wait a fifth of it per attempt, so 30000
        /// gives 6000 ms per try.
        /// </summary>
        public static void setModemTimeout(int tm)
        {
            CONST_TIMEOUT_MODEM = tm;
        }
        /// <summary>
        /// Polls the adapter until one whole frame has arrived, then copies its payload into p.
        /// Completion is judged only from HDB1 at buffer index 2: once more than 3 bytes are in,
        /// the expected length is SNAP_SIZE_TBL[low nibble] + 6. Bytes from several reads are
        /// appended in arrival order. Results: TERMINATE whenever bTerminate is seen set, TIMEOUT
        /// after iTimeout ms, NAK on wrong reply bits, UNKNOWN on a modem "NO CARRIER" or any
        /// exception.
        /// </summary>
        public static ReceivedError Received_Packet(ref SnapPacket64 p, ref SNAPInputOutputAdapter serialPort, long iTimeout, ref string strErrorMessage, bool bIsReset, ref bool bTerminate)
        {
            try
            {
                // DateTime ticks are 100 ns units, so dividing by 10000 gives milliseconds, the
                // unit of iTimeout.
                long startTicks = System.DateTime.UtcNow.Ticks / 10000;
                int iNrOfCharsFromDevice = 0;
                bool bIsSNAP_passed = false;

                byte[] tmpPortBuffer = null;
                int total = 0;
                int frameSize = 0;
                // Fixed 4096-byte assembly buffer. If more bytes arrive before the frame is
                // complete, the copy throws IndexOutOfRangeException, which the catch returns as
                // UNKNOWN.
                byte[] buffer = new byte[4096];
                while (!bIsSNAP_passed)
                {
                    if (bTerminate)
                        return ReceivedError.TERMINATE;
                    // Pumps pending Windows Forms messages between reads; bTerminate is checked
                    // again after the pump and after each read.
                    System.Windows.Forms.Application.DoEvents();

                    tmpPortBuffer = serialPort.Read();

                    int iLen = tmpPortBuffer != null ? tmpPortBuffer.Length : 0;
                    if (tmpPortBuffer != null && tmpPortBuffer.Length > 0)
                    {
                        if (bTerminate)
                            return ReceivedError.TERMINATE;
                        iNrOfCharsFromDevice = tmpPortBuffer.Length;
                        total += iNrOfCharsFromDevice;
                        // Appends the new bytes at frameSize. frameSize and total are increased by
                        // the same amount each time, so both equal the number of bytes collected.
                        int i = frameSize, j = 0;
                        while (i < frameSize + iNrOfCharsFromDevice)
                        {
                            buffer[i] = tmpPortBuffer[j];
                            i++;
                            j++;
                        }
                        frameSize += iNrOfCharsFromDevice;
                        if (bTerminate)
                            return ReceivedError.TERMINATE;
                        if (total > 3)
                        {
                            // Example: HDB1 0x3D has size code 13, so 256 + 6 = 262 bytes are
                            // needed; a 200-byte partial read keeps the loop going.
                            int iSize = SNAP_SIZE_TBL[buffer[2] & 0x0F] + SNAP_MIN_PACKET_SIZE;
                            if (iSize <= total)
                                bIsSNAP_passed = true;
                        }
                        if (!bIsSNAP_passed)
                            serialPort.NotAllBytesRead();            // ustawiamy w FTDI bajty do skanowania na 1
                        if (bTerminate)
                            return ReceivedError.TERMINATE;

                        iNrOfCharsFromDevice = 0;     // jak cos przyszło to nie możemy kończyć protokołu - jeszcze chwilę poczekamy
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(5);           // Odczekajmy dla być może przyszłego pakietu
                    }
                    if (bTerminate)
                        return ReceivedError.TERMINATE;
                    if (serialPort.isModem())
                    {
                        // Modem links only: the first total bytes collected so far are searched
                        // for the ASCII text NO CARRIER. A match, meaning memstr returns an index
                        // other than -1 and below total, ends the exchange as UNKNOWN with that
                        // text as the message, even while a frame is half assembled.
                        int message = Functions.memstr(buffer, System.Text.Encoding.ASCII.GetBytes("NO CARRIER"), total);
                        if (message != -1 && message < total)
                        {
                            strErrorMessage = "NO CARRIER";
                            return ReceivedError.UNKNOWN;
                        }
                    }

                    // The deadline counts from the start of the call, not from the last byte
                    // received. A reply spread over many reads still gets only iTimeout
                    // milliseconds in total.
                    long ticks = System.DateTime.UtcNow.Ticks / 10000;
                    if (ticks - startTicks > iTimeout)
                    {
                        strErrorMessage = "Timeout";
                        return ReceivedError.TIMEOUT;
                    }

                }
                // This check runs only after the whole frame has been read, so a wrong-direction
                // frame still consumes the full expected length first.
                if ((buffer[1] & 0x03) != 0x02)          //  '2' - Odpowiedź wysyłana przez urządzenie  '1' - Żądanie wysyłane przez panel
                {
                    if (bTerminate)
                        return ReceivedError.TERMINATE;
                    strErrorMessage = frmProgLX.ResourceConstans.RS_ANSWER_NOT_ACK;
                    return ReceivedError.NAK;
                }
                if (bTerminate)
                    return ReceivedError.TERMINATE;

                // Copies everything after the 5-byte header, capped at the 257-byte dta. That
                // includes the CRC byte and any bytes read past the frame end. Example: a 262-byte
                // frame gives dta_len 257, and a 9-byte frame gives 4.
                p.dta_len = System.Math.Min(total - SNAP_HEADER_SIZE, p.dta.Length);
                for (int i = 0; i < p.dta_len; i++)
                {
                    p.dta[i] = buffer[i + SNAP_HEADER_SIZE];
                }


            }
            catch (System.Exception e)
            {
                strErrorMessage = e.Message;
                return ReceivedError.UNKNOWN;
            }
            return ReceivedError.OK;
        }

        /// <summary>
        /// Index of the PIN verdict in the reply payload, right after the echoed command byte.
        /// </summary>
        static int CMD_PIN = 1;
        /// <summary>
        /// Payload is 'P', the PIN characters each cast to a byte, then a zero terminator. Example:
        /// "1234" fills dta[0..5] and gives dta_len 6, which frames as size code 6.
        /// </summary>
        internal static SnapPacket64 GetPacket_PIN(string strPIN)
        {
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'P';
            int i = 0;
            for (; i < strPIN.Length; i++)
                p.dta[i + 1] = (byte)strPIN[i];
            p.dta[i++ + 1] = (byte)'\0';
            p.dta_len = i + 1;
            return p;
        }
        /// <summary>
        /// Sends the PIN and reads the verdict, building and resending a new packet only after a
        /// TIMEOUT. The do-while with repeat = 3 allows four attempts: repeat tests 3, 2, 1, then 0
        /// stops. Each attempt waits CONST_TIMEOUT_PIN on serial links or a fifth of the modem
        /// timeout. Reply byte 1 of '1' means accepted, '2' accepted with isInstallerCode set, and
        /// anything else gives PIN_WRONG.
        /// </summary>
        internal static ReceivedError SnapCommand_CheckPIN(ref SNAPInputOutputAdapter serialPort, string strPIN, ref string strError, ref bool bTerminate, out bool isInstallerCode)
        {
            isInstallerCode = false;
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_PIN(strPIN);
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;

                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT_PIN, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;

            if (p.dta[CMD_PIN] != '1' && p.dta[CMD_PIN] != '2')
            {
                strError = frmProgLX.ResourceConstans.RS_WRONG_PIN_CODE;
                return ReceivedError.PIN_WRONG;
            }
            isInstallerCode = p.dta[CMD_PIN] == '1' ? false : true;
            return ReceivedError.OK;
        }

        /// <summary>
        /// Wyślij Info o panelu
        /// </summary>
        internal static ReceivedError SnapCommand_DeviceInfo(DeviceInfo deviceInfo, ref SNAPInputOutputAdapter serialPort, ref string strRetInfo, ref string strError, ref bool bTerminate)
        {
            // Asks for one item with a 'C' packet, retried on TIMEOUT with four attempts at most.
            // The reply is decoded as eight hex characters at payload offset 4. The firmware item
            // becomes a dotted version through GetFirmware, and the serial item goes through
            // GPRSXMLCmd.ConvertHexToUInt. Other items return the eight characters as read. Short
            // replies and non-hex text give UNKNOWN with the no-firmware-information message.
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_C(deviceInfo);
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;

            if (p.dta_len > 3)
            {
                // Payload bytes 0–3 are skipped and bytes 4..11 are taken as text. Example:
                // "00010203" parses to 0x10203, which GetFirmware turns into 1.2.3.
                string strVersion = System.Text.Encoding.UTF8.GetString(p.dta, 4, 8);
                try
                {
                    // The hex parse runs for every item, so even items returned as raw text end in
                    // the catch when the reply is not hex.
                    uint uInfo = uint.Parse(strVersion, System.Globalization.NumberStyles.HexNumber);
                    switch (deviceInfo)
                    {
                        case DeviceInfo.SCMD_ID_FVERSION: strRetInfo = GetFirmware(uInfo); break;
                        case DeviceInfo.SCMD_ID_SERIAL: strRetInfo = GPRSXMLCmd.ConvertHexToUInt(strVersion).ToString(); break;
                        case DeviceInfo.SCMD_ID_SERIALH: strRetInfo = strVersion; break;
                        default: strRetInfo = strVersion; break;
                    }
                }
                catch (Exception)
                {
                    strError = frmProgLX.ResourceConstans.RS_NO_INFORMATION_ABOUT_FIRMWARE;
                    return ReceivedError.UNKNOWN;
                }
            }
            else
            {
                strError = frmProgLX.ResourceConstans.RS_NO_INFORMATION_ABOUT_FIRMWARE;
                return ReceivedError.UNKNOWN;
            }
            return ReceivedError.OK;
        }

        /// <summary>
        /// Pobranie informacji tekstowej z bufora odbiornika
        /// </summary>
        internal static ReceivedError SnapCommand_DeviceInfoFromBuffer(DeviceInfo deviceInfo, ref SNAPInputOutputAdapter serialPort, ref string strRetInfo, ref string strError, int waitForAnswerMS, ref bool bTerminate)
        {
            // Two-step read of a text item. The 'C' exchange (retried on TIMEOUT) returns eight
            // hex characters at offset 4; they are parsed as a number and sent back as the length
            // byte of an 'E' packet. The 'E' reply carries 'E', one byte, the text length at index
            // 2 and the text from index 3. The 'E' exchange is tried once and waits
            // waitForAnswerMS + 150 ms.
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_C(deviceInfo);
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;

            if (p.dta_len > 3)
            {
                string strVersion = System.Text.Encoding.UTF8.GetString(p.dta, 4, 8);
                try
                {
                    int indexOfItem = int.Parse(strVersion, System.Globalization.NumberStyles.HexNumber);
                    // GetPacket_E keeps only the low byte, so a parsed value above 255 wraps:
                    // 0x104 asks for 4.
                    p = GetPacket_E(indexOfItem);
                    ReceivedError res;
                    res = Send_Packet(ref p, ref serialPort, ref strError);
                    if (res != ReceivedError.OK)
                        return res;
                    res = Received_Packet(ref p, ref serialPort, waitForAnswerMS + 150, ref strError, false, ref bTerminate);
                    if (res != ReceivedError.OK)
                        return res;

                    // Rejects a reply that is too short, is not an 'E' answer, reports length 0,
                    // or claims more text than arrived; a length of 10 needs dta_len of at least
                    // 13. These early returns leave strError unchanged.
                    if (p.dta_len < 3 || p.dta[0] != 'E')
                        return ReceivedError.UNKNOWN;
                    int answerLength = (int)p.dta[2];
                    if (answerLength == 0)
                        return ReceivedError.UNKNOWN;
                    if ((answerLength + 3) > p.dta_len)
                        return ReceivedError.UNKNOWN;
                    byte[] description = new byte[answerLength];
                    Array.Copy(p.dta, 3, description, 0, answerLength);
                    // Product, board and reference items are decoded from the 'E' text as ASCII;
                    // any other item returns the hex text from the first step instead.
                    switch (deviceInfo)
                    {
                        case DeviceInfo.SCMD_ID_PROD_DESC: strRetInfo = System.Text.Encoding.ASCII.GetString(description); break;
                        case DeviceInfo.SCMD_ID_BOARD_DESC: strRetInfo = System.Text.Encoding.ASCII.GetString(description); break;
                        case DeviceInfo.SCMD_ID_REF_STRING: strRetInfo = System.Text.Encoding.ASCII.GetString(description); break;
                        default: strRetInfo = strVersion; break;
                    }
                }
                catch (Exception)
                {
                    strError = frmProgLX.ResourceConstans.RS_NO_INFORMATION_ABOUT_FIRMWARE;
                    return ReceivedError.UNKNOWN;
                }
            }
            else
            {
                strError = frmProgLX.ResourceConstans.RS_NO_INFORMATION_ABOUT_FIRMWARE;
                return ReceivedError.UNKNOWN;
            }
            return ReceivedError.OK;
        }
        /// <summary>
        /// Size of the device's receive buffer for 'B' data as tracked by SnapCommand_SendMap. Once
        /// the buffered count plus the next chunk would reach it, the buffer is committed with 'W'
        /// first.
        /// </summary>
        static int CONST_DEVICE_BUFFER_SIZE = 256;

        // pakiet C, odpowiedź tekstowa
        private static SnapPacket64 GetPacket_C(DeviceInfo deviceInfoIndex)
        {
            // Payload is 'C', the item number as at least two uppercase hex digits, and a zero
            // byte. Example: item 10 becomes 'C','0','A',0 with dta_len 4.
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'C';
            int i = 0;
            string s = ((int)deviceInfoIndex).ToString("X2");
            for (; i < s.Length; i++)
                p.dta[i + 1] = (byte)s[i];
            p.dta[i++ + 1] = (byte)'\0';
            p.dta_len = i + 1;
            return p;
        }
        /// <summary>
        /// Formats bits 16–23, 8–15 and 0–7 as three decimal numbers joined by dots and ignores the
        /// top byte; 0x0A010203 gives 1.2.3.
        /// </summary>
        public static string GetFirmware(uint iFirmware)
        {
            return (((iFirmware & 0xFF0000) >> 16) + "." + ((iFirmware & 0xFF00) >> 8) + "." + (iFirmware & 0xFF));
        }

        /// <summary>
        /// Pobierz bajty z konfiguracji
        /// </summary>
        internal static ReceivedError SnapCommand_G(ref SNAPInputOutputAdapter serialPort, ref string strError, string strPIN, ref Device device, ref bool bTerminate, System.Windows.Forms.Form frm, RSSnap_DelegateSetProgress delegat_setProgress, int progressStart, int progressEnd)
        {
            // Reads the configuration in two phases. First, a 16-byte 'G' read at address 0 goes
            // to device.ReplaceMap with offset argument 0. Then the block from
            // GetPrimaryConfigHeaderAddress() to that address + blockSize is read in chunks of up
            // to 250 bytes. Each 'G' exchange is retried on TIMEOUT with four attempts at most,
            // and a NAK is reported with the wrong-response message.
            try
            {
                int iAddress = 0;
                int iLen = 16;  // pierwsze pobranie tylko 17 bajtow

                ReceivedError iError;
                RSSnap.SnapPacket64 p;
                int repeat = 3;
                do
                {
                    p = GetPacket_G(iAddress, (byte)iLen, strPIN);
                    iError = Send_Packet(ref p, ref serialPort, ref strError);
                    if (bTerminate)
                        return ReceivedError.TERMINATE;
                    if (iError != ReceivedError.OK)
                    {
                        if (iError == ReceivedError.NAK)
                        {
                            strError = frmProgLX.ResourceConstans.RS_WRONG_RESPONSE;
                        }
                        return iError;
                    }

                    iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                    if (iError != ReceivedError.TIMEOUT)
                        break;
                } while (repeat-- > 0);
                if (iError != ReceivedError.OK)
                {
                    if (iError == ReceivedError.NAK)
                    {
                        strError = frmProgLX.ResourceConstans.RS_WRONG_RESPONSE;
                    }
                    return iError;
                }
                // Reply data is taken from payload offset 6. That matches the six bytes opening a
                // 'G' request — command, four address bytes, length — when the address takes four
                // bytes.
                device.ReplaceMap(p.dta, 6, iLen, 0, false);
                if (bTerminate)
                    return ReceivedError.TERMINATE;

                // 250 data bytes per read; with the six leading reply bytes that makes 256, the
                // largest frame payload.
                int iGMAX = 250;
                iLen = iGMAX;
                iAddress = device.GetPrimaryConfigHeaderAddress();

                int iHeaderStart, iBlockEnd;


                int startReadAddress;

                // Map offsets are taken relative to iHeaderStart, so the first chunk lands at map
                // offset FIRST_BLOCK_ADDR and each later chunk follows at its distance from the
                // header address.
                iHeaderStart = iAddress - (int)EFLASH.FIRST_BLOCK_ADDR;
                iBlockEnd = iAddress + (int)device.blockSize;
                startReadAddress = 0;
                // Control.Invoke runs the progress delegate on the form's thread and waits for it
                // before the transfer continues.
                frm.Invoke(delegat_setProgress, progressStart);
                int iHowManyGetPacket = (int)device.blockSize / iGMAX;
                if (iHowManyGetPacket <= 0)
                    iHowManyGetPacket = 1;

                int iGettedBlocks = 0;
                while ((iAddress < iBlockEnd) && (!bTerminate))
                {
                    startReadAddress = iAddress + iGMAX;
                    // The last chunk is shortened to end exactly at iBlockEnd. Example: blockSize
                    // 600 gives reads of 250, 250 and 100 bytes.
                    iLen = startReadAddress > iBlockEnd ? iGMAX - (startReadAddress - iBlockEnd) : iGMAX;
                    if (bTerminate)
                        return ReceivedError.TERMINATE;

                    // The retry budget is reset per chunk, so each chunk gets its own four
                    // attempts.
                    repeat = 3;
                    do
                    {
                        p = GetPacket_G(iAddress, (byte)iLen, strPIN);
                        iError = Send_Packet(ref p, ref serialPort, ref strError);
                        if (bTerminate)
                            return ReceivedError.TERMINATE;
                        if (iError != ReceivedError.OK)
                        {
                            if (iError == ReceivedError.NAK)
                            {
                                strError = frmProgLX.ResourceConstans.RS_WRONG_RESPONSE;
                            }
                            return iError;
                        }
                        iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                        if (iError != ReceivedError.TIMEOUT)
                            break;
                    } while (repeat-- > 0);
                    if (iError != ReceivedError.OK)
                    {
                        if (iError == ReceivedError.NAK)
                        {
                            strError = frmProgLX.ResourceConstans.RS_WRONG_RESPONSE;
                        }
                        return iError;
                    }
                    device.ReplaceMap(p.dta, 6, iLen, iAddress - iHeaderStart, true);
                    if (bTerminate)
                        return ReceivedError.TERMINATE;


                    if (iAddress == device.GetPrimaryConfigHeaderAddress())
                    {
                        // After the first chunk the progress divisor becomes iBlockEnd / 250,
                        // computed from the end address, with a floor of 1. Before that it was
                        // blockSize / 250.
                        iHowManyGetPacket = iBlockEnd / iGMAX;
                        if (iHowManyGetPacket <= 0)
                            iHowManyGetPacket = 1;
                    }
                    iAddress = iAddress + iLen;
                    // Chunk n reports progressStart + n·(progressEnd − progressStart)/count, using
                    // n before the increment. The first chunk therefore reports progressStart, and
                    // progressEnd is set once after the loop.
                    frm.Invoke(delegat_setProgress, progressStart + (iGettedBlocks++ * (progressEnd - progressStart) / iHowManyGetPacket));
                }
                frm.Invoke(delegat_setProgress, progressEnd);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return ReceivedError.UNKNOWN;
            }
            return ReceivedError.OK;
        }

        /// <summary>
        /// Decides whether the rest of a FIFO page can be skipped after a chunk has been copied
        /// into map. It acts only when the chunk starts on a page boundary or crosses into the next
        /// page. It then looks at the first byte of the page holding offset + count and returns
        /// true if that byte lies beyond map or is not 0xAA. Example, page size 4096: offset 0 with
        /// count 250 checks map[0], offset 4000 checks map[4096], and offset 250 returns false at
        /// once.
        /// </summary>
        private static bool isSyslogPageNewAndEmpty(byte[] map, int offset, int count, int fifoVersion)
        {
            int pageSize = Configurator.Logic.Device.Memory.MemoryMap.getFifoPageSize(fifoVersion);
            if (offset % pageSize == 0 || offset / pageSize != (offset + count) / pageSize)
            {
                int lastPageOffset = ((offset + count) / pageSize) * pageSize;
                if (lastPageOffset >= map.Length || map[lastPageOffset] != 0xAA)
                    return true;
                return false;
            }
            return false;
        }


        internal static ReceivedError SnapCommand_G_READMEM(ref SNAPInputOutputAdapter serialPort, ref string strError, string strPIN, ref byte[] map, int startAddress, bool readSyslogOptimalization, int fifoVersion, ref bool bTerminate,
            System.Windows.Forms.Form frm, RSSnap_DelegateSetProgress delegat_setProgress, int progressStart, int progressEnd)
        {

            // Reads map.Length bytes, starting at device address startAddress, into map in chunks
            // of up to 250 bytes. Each 'G' exchange is tried once, with the full modem timeout or
            // CONST_TIMEOUT. With readSyslogOptimalization, any chunk that isSyslogPageNewAndEmpty
            // flags makes the read jump to the next FIFO page boundary, leaving the skipped map
            // bytes as they were.
            try
            {
                int iGMAX = 250;
                int iLen = 0;

                int iAddress = startAddress;
                int iBlockEnd = iAddress + map.Length;

                int startReadAddress;

                startReadAddress = 0;
                frm.Invoke(delegat_setProgress, progressStart);
                // Progress divisor: one step per 250-byte chunk of map, at least 1.
                int iHowManyGetPacket = map.Length / iGMAX;
                if (iHowManyGetPacket <= 0)
                    iHowManyGetPacket = 1;

                int iGettedBlocks = 0;
                while ((iAddress < iBlockEnd) && (!bTerminate))
                {
                    startReadAddress = iAddress + iGMAX;
                    iLen = startReadAddress > iBlockEnd ? iGMAX - (startReadAddress - iBlockEnd) : iGMAX;
                    if (bTerminate)
                        return ReceivedError.TERMINATE;

                    RSSnap.SnapPacket64 p = GetPacket_G(iAddress, (byte)iLen, strPIN);
                    ReceivedError iError = Send_Packet(ref p, ref serialPort, ref strError);
                    if (iError != ReceivedError.OK)
                        return iError;

                    if (bTerminate)
                        return ReceivedError.TERMINATE;
                    iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                    if (iError != ReceivedError.OK)
                        return iError;
                    
                    if (bTerminate)
                        return ReceivedError.TERMINATE;

                    // Chunk data follows the six leading reply bytes and is written at the chunk's
                    // distance from startAddress.
                    Array.Copy(p.dta, 6, map, iAddress - startAddress, iLen);

                    if (bTerminate)
                        return ReceivedError.TERMINATE;

                    if (readSyslogOptimalization && isSyslogPageNewAndEmpty(map, iAddress - startAddress, iLen, fifoVersion))
                    {
                        int fifoPageSize = Configurator.Logic.Device.Memory.MemoryMap.getFifoPageSize(fifoVersion);
                        // Next page boundary in device-address terms. Example, page size 4096 and
                        // iAddress 0: pageAddress is 4096, progress advances by 4096/250 − 1 = 15
                        // chunk counts, and reading resumes at 4096.
                        int pageAddress = ((iAddress / fifoPageSize) + 1) * fifoPageSize; // UWAGA: zakładamy, że iAddress jest < NonVol.SyslogFifoPages
                        iGettedBlocks += (pageAddress - iAddress) / iGMAX - 1; // 1 blok GET dosytajemy na końcu pętli
                        iAddress = pageAddress;
                    }
                    else
                    {
                        iAddress = iAddress + iLen;
                    }
                    frm.Invoke(delegat_setProgress, progressStart + (iGettedBlocks++ * (progressEnd - progressStart) / iHowManyGetPacket));
                }
                frm.Invoke(delegat_setProgress, progressEnd);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return ReceivedError.UNKNOWN;
            }
            return ReceivedError.OK;
        }

        // Pobranie bajtów map pamięci (CommandG) 
        private static SnapPacket64 GetPacket_G(int iAddress, byte byteLength, string strPIN)
        {
            // Payload: 'G', the address bytes from ReverseBytes then ObjToBytes, one length byte,
            // the PIN characters and a zero byte; dta_len counts them all. Example with a
            // four-byte address and PIN "1234": 1 + 4 + 1 + 4 + 1 = 11.
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'G';

            byte[] arrayAddress = Memory.Common.ObjToBytes(Memory.Common.ReverseBytes(iAddress));
            int index = 1;
            int i = 0;
            for (; i < arrayAddress.Length; i++)
                p.dta[i + index] = arrayAddress[i];
            index = index + i;

            p.dta[index++] = byteLength;                // ile pobieramy. MAX = 250

            i = 0;
            for (; i < strPIN.Length; i++)
                p.dta[i + index] = (byte)strPIN[i];
            index = index + i;
            p.dta[index++] = (byte)'\0';
            p.dta_len = index;

            return p;
        }

        /// <summary>
        /// Wysyłanie mapy pamięci na urządzenia
        /// </summary>
        internal static ReceivedError SnapCommand_SendMap(ref SNAPInputOutputAdapter serialPort, ref string strError, byte[] byteToSend, int iDeviceAddressOffset, ref bool bTerminate,
            System.Windows.Forms.Form frm, RSSnap_DelegateSetProgress delegat_setProgress, int progressStart, int progressEnd, bool isFirmware)
        {
            // Writes byteToSend in 253-byte 'B' packets that fill the device buffer. A 'W' packet
            // then commits the buffered bytes to iDeviceAddressOffset plus the offset of the first
            // buffered byte. A 'W' is sent whenever the next chunk would bring the buffer to 256
            // or more, and once more after the loop. For firmware, the 'b' upload runs first and
            // its result is returned unless it is NAK; then this 'B'/'W' path runs.
            try
            {
                ReceivedError iError = ReceivedError.OK;
                int iDeviceBufferSize = CONST_DEVICE_BUFFER_SIZE; ;
                if (isFirmware)
                {
                    iError = SnapCommand_SendFirmwareCommand_b(ref serialPort, ref strError, byteToSend, ref bTerminate, frm, delegat_setProgress);
                    if (iError != ReceivedError.NAK)
                    {
                        return iError;
                    }
                }
                int iBufferLen = 0;

                int iTransferedLen = 0;
                int firstTransferedBlock = iTransferedLen;
                // 253 data bytes plus the three 'B' header bytes give 256, the largest frame
                // payload.
                int fastPacket = 253;
                int packetSend = fastPacket;

                // Ustalamy całkowitą wielkość bloku, który zapisujemy
                int iLen = byteToSend.Length;

                // trzeba obliczyć, wcześniej niż przy pulpicie ze względu na SNAP-a ACK
                int iHowManyTransfered = iLen / fastPacket;
                if (iHowManyTransfered <= 0)
                    iHowManyTransfered = 1;
                int iTransfered = 0;
                frm.Invoke(delegat_setProgress, progressStart);
                RSSnap.SnapPacket64 p = null;
                while ((iTransferedLen < iLen) && (!bTerminate))
                {
                    int endTransferedLen = iTransferedLen + fastPacket;
                    packetSend = endTransferedLen > iLen ? fastPacket - (endTransferedLen - iLen) : fastPacket;

                    if (packetSend > 0)
                    {
                        // Transfer paczki czasowo przechowywanej w buforze komputera
                        if ((iBufferLen + packetSend) >= iDeviceBufferSize)
                        {
                            // Example with 600 bytes: chunk 1 goes to buffer offset 0 without a
                            // flush (253 < 256). Before chunk 2, 253 + 253 ≥ 256, so a 'W' commits
                            // bytes 0–252. Before chunk 3 (94 bytes), bytes 253–505 are committed.
                            // The final 'W' after the loop commits bytes 506–599. With 253-byte
                            // chunks, each 'W' covers exactly one 'B'.
                            int repeat = 3;
                            do
                            {
                                p = GetPacket_W(serialPort, (iDeviceAddressOffset + firstTransferedBlock), 0, (iTransferedLen - firstTransferedBlock), isFirmware);
                                iError = Send_Packet(ref p, ref serialPort, ref strError);
                                if (bTerminate)
                                    return ReceivedError.TERMINATE;
                                if (iError != ReceivedError.OK)
                                    return iError;
                                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                                if (iError != ReceivedError.TIMEOUT)
                                    break;
                            } while (repeat-- > 0);
                            if (iError != ReceivedError.OK)
                                return iError;

                            // A reply whose byte 1 is the character '0' is a refusal and ends the
                            // transfer as UNKNOWN with the wrong-response message.
                            if (p.dta[1] == '0')
                            {
                                strError = frmProgLX.ResourceConstans.RS_WRONG_RESPONSE;
                                return ReceivedError.UNKNOWN;
                            }

                            iBufferLen = 0;
                            // Starts a new buffer window, so the next 'B' goes to buffer offset 0
                            // and the next 'W' starts at the current position.
                            firstTransferedBlock = iTransferedLen;
                        }
                        if (bTerminate)
                            return ReceivedError.TERMINATE;

                        // Walidacja: LEN
                        // Wysyłamy pakiety B, które zawierają kolejną część bloku.

                        int repeatB = 3;
                        do
                        {
                            // The packet is rebuilt for each attempt from iBufferLen and
                            // iTransferedLen, which only advance after an OK reply, so a resend
                            // carries the same bytes.
                            p = GetPacket_B(iBufferLen, packetSend, byteToSend, iTransferedLen);
                            iError = Send_Packet(ref p, ref serialPort, ref strError);
                            if (bTerminate)
                                return ReceivedError.TERMINATE;
                            if (iError != ReceivedError.OK)
                                return iError;
                            iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                            if (iError != ReceivedError.TIMEOUT)
                                break;
                        } while (repeatB-- > 0);
                        if (iError != ReceivedError.OK)
                            return iError;

                        // Podbicie zliczania wełasnie wysłanych bajtów
                        iBufferLen = iBufferLen + packetSend;
                        iTransferedLen = iTransferedLen + packetSend;
                    }
                    // Progress uses the count before the increment, so the first chunk reports
                    // progressStart.
                    frm.Invoke(delegat_setProgress, progressStart + (iTransfered++ * (progressEnd - progressStart) / iHowManyTransfered));
                }
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                frm.Invoke(delegat_setProgress, progressEnd);
                // Commit of the last buffered bytes, tried once with the undivided modem timeout.
                // With an empty byteToSend the loop never runs and packetSend keeps its initial
                // 253. A 'W' of length 0 at iDeviceAddressOffset is therefore still sent.
                if ((packetSend > 0) && (!bTerminate))
                {
                    // W tym miejscu zapisujemy na FLEH
                    p = GetPacket_W(serialPort, (iDeviceAddressOffset + firstTransferedBlock), 0, (iTransferedLen - firstTransferedBlock), isFirmware);
                    iError = Send_Packet(ref p, ref serialPort, ref strError);
                    if (iError != ReceivedError.OK)
                        return iError;
                    if (bTerminate)
                        return ReceivedError.TERMINATE;

                    iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                    if (iError != ReceivedError.OK)
                        return iError;
                    if (p.dta[1] == '0')
                    {
                        strError = frmProgLX.ResourceConstans.RS_WRONG_RESPONSE;
                        return ReceivedError.UNKNOWN;
                    }
                }
            }
            catch (Exception e)
            {
                strError = e.Message;
                return ReceivedError.UNKNOWN;
            }
            return ReceivedError.OK;
        }


        /// <summary>
        /// Wyślij komendę do modemu
        /// </summary>
        internal static ReceivedError SnapCommand_SendModemCommand(ref SNAPInputOutputAdapter serialPort, string command, int waitForAnswerMS, string expected, out string response, ref string strError, ref bool bTerminate)
        {
            // Three exchanges, each tried once and waiting waitForAnswerMS + 150 ms. A 'B' packet
            // puts the zero-terminated command into the device buffer at offset 0. An 'M' packet
            // asks for the answer, passing the timeout and the zero-terminated expected text. An
            // 'E' packet fetches the answer, whose length the 'M' reply gave. Malformed or empty
            // replies return UNKNOWN without setting strError.
            response = "";
            command += '\0';
            expected += '\0';
            // Send command to Device

            byte[] comm = System.Text.Encoding.ASCII.GetBytes(command);
            var p = GetPacket_B(0, comm.Length, comm, 0);
            var iError = Send_Packet(ref p, ref serialPort, ref strError);
            if (iError != ReceivedError.OK)
                return iError;
            if (bTerminate)
                return ReceivedError.TERMINATE;
            iError = Received_Packet(ref p, ref serialPort, waitForAnswerMS + 150, ref strError, false, ref bTerminate);
            if (iError != ReceivedError.OK)
                return iError;

            // Ask for answer

            p = GetPacket_M(expected, waitForAnswerMS);
            iError = Send_Packet(ref p, ref serialPort, ref strError);
            if (iError != ReceivedError.OK)
                return iError;
            if (bTerminate)
                return ReceivedError.TERMINATE;
            iError = Received_Packet(ref p, ref serialPort, waitForAnswerMS + 150, ref strError, false, ref bTerminate);
            if (iError != ReceivedError.OK)
                return iError;

            if (p.dta_len < 3 || p.dta[0] != 'M')
                return ReceivedError.UNKNOWN;
            string answerLengthStr = System.Text.Encoding.ASCII.GetString(new byte[] { p.dta[1], p.dta[2] });
            // The length is two ASCII hex characters at 'M' payload bytes 1–2; "1A" gives 26.
            // Int32.Parse is outside any try here, so non-hex characters throw FormatException to
            // the caller.
            int answerLength = Int32.Parse(answerLengthStr, System.Globalization.NumberStyles.HexNumber);

            if (answerLength == 0)
                return ReceivedError.UNKNOWN;

            p = GetPacket_E(answerLength);
            iError = Send_Packet(ref p, ref serialPort, ref strError);
            if (iError != ReceivedError.OK)
                return iError;
            iError = Received_Packet(ref p, ref serialPort, waitForAnswerMS + 150, ref strError, false, ref bTerminate);
            if (iError != ReceivedError.OK)
                return iError;

            if (p.dta_len < 3 || p.dta[0] != 'E')
                return ReceivedError.UNKNOWN;
            // The length is read again from the 'E' reply as a raw byte, and the text must fit: 26
            // needs dta_len of at least 29.
            answerLength = (int)p.dta[2];
            if (answerLength == 0)
                return ReceivedError.UNKNOWN;
            if ((answerLength + 3) > p.dta_len)
                return ReceivedError.UNKNOWN;
            byte[] responseInBytes = new byte[answerLength];
            Array.Copy(p.dta, 3, responseInBytes, 0, answerLength);
            response = System.Text.Encoding.ASCII.GetString(responseInBytes);

            return ReceivedError.OK;
        }

        /// <summary>
        /// Send the flags (set outputs) to the device (2 hex)
        /// </summary>
        internal static ReceivedError SnapCommand_SetOutput(ref SNAPInputOutputAdapter serialPort, ref bool bTerminate, ref string strError, int outputs, int timeout)
        {
            // Only the low 8 bits are sent, as two uppercase hex characters after 'O': outputs
            // 0x1A5 becomes "A5" with dta_len 3. One attempt with the caller's timeout; any
            // receive failure is reported as UNKNOWN, and success needs the reply to start with
            // 'O'.
            byte[] hex = System.Text.Encoding.ASCII.GetBytes((0xff & outputs).ToString("X2"));

            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'O';
            p.dta[1] = hex[0];
            p.dta[2] = hex[1];
            p.dta_len = 3;
            ReceivedError iError = Send_Packet(ref p, ref serialPort, ref strError);
            if (iError != ReceivedError.OK)
                return iError;

            if (Received_Packet(ref p, ref serialPort, timeout, ref strError, false, ref bTerminate) != ReceivedError.OK)
                return ReceivedError.UNKNOWN;

            if (p.dta[0] == 'O')
                return ReceivedError.OK;
            else
            {
                strError = "Wystąpił problem komunikacji z urządzeniem";
                return ReceivedError.UNKNOWN;
            }
        }

        internal static ReceivedError SnapCommand_SetTime(ref SNAPInputOutputAdapter serialPort, DateTime dt, ref bool bTerminate, ref string strError)
        {
            // Date and time as the 17 characters "yy-MM-dd,HH:mm:ss" after 'd', so dta_len is 18.
            // In .NET custom formats ':' is the culture's time separator, so that character
            // follows the current culture.
            byte[] b = System.Text.Encoding.ASCII.GetBytes(dt.ToString("yy-MM-dd,HH:mm:ss"));

            // Replies go into r, not p. p is built once before the retry loop and resent
            // unchanged, so it must not be overwritten by an answer.
            SnapPacket64 r = new SnapPacket64();

            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'d';
            int i;
            for (i = 0; i < b.Length; i++)
            {
                p.dta[i + 1] = b[i];
            }
            p.dta_len = b.Length + 1;

            int repeat = 3;
            ReceivedError iError;
            do
            {
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)         return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;

                iError = Received_Packet(ref r, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            // Any non-OK result, including TIMEOUT after four attempts, is reported as UNKNOWN.
            if (iError != ReceivedError.OK)
                return ReceivedError.UNKNOWN;
            if (r.dta[0] == 'd')
                return ReceivedError.OK;
            else
            {
                strError = "Wystąpił problem komunikacji z urządzeniem";
                return ReceivedError.UNKNOWN;
            }
        }

        /// <summary>
        /// Ask for response with timeout
        /// </summary>
        private static SnapPacket64 GetPacket_M(string commandAnswer, int timeoutMilliseconds)
        {
            // Payload: 'M', then timeoutMilliseconds / 10 as eight hex digits padded with '0',
            // then the answer text bytes. No terminator is added here;
            // SnapCommand_SendModemCommand appends one to expected. Example: 2000 ms gives 200 =
            // "000000C8", and with expected "OK\0" dta_len is 1 + 8 + 3 = 12.
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'M';
            string timeoutHex = (timeoutMilliseconds / 10).ToString("X").PadLeft(8, '0');
            byte[] commandAndLengthInBytes = System.Text.Encoding.ASCII.GetBytes(timeoutHex);
            int i = 1;
            int start;
            for (start = i; (i - start) < commandAndLengthInBytes.Length; i++)
                p.dta[i] = commandAndLengthInBytes[i - start];
            commandAndLengthInBytes = System.Text.Encoding.ASCII.GetBytes(commandAnswer);
            for (start = i; (i - start) < commandAndLengthInBytes.Length; i++)
                p.dta[i] = commandAndLengthInBytes[i - start];
            p.dta_len = i;

            return p;
        }

        /// <summary>
        /// Ask for response (from ExBffr_?? - see 'M' command)
        /// </summary>
        public static SnapPacket64 GetPacket_E(int answerLen)
        {
            // Payload: 'E', a zero byte and the requested length as one byte, so values above 255
            // wrap. The reply uses the same layout, with the text from index 3.
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'E';
            p.dta[1] = (byte)'\x00';
            p.dta[2] = (byte)answerLen;
            p.dta_len = 3;

            return p;
        }

        /// <summary>
        /// Wyślij firmware do urządzenia z wykorzystaniem komendy 'b'
        /// </summary>
        internal static ReceivedError SnapCommand_SendFirmwareCommand_b(ref SNAPInputOutputAdapter serialPort, ref string strError, byte[] byteToSend, ref bool bTerminate, System.Windows.Forms.Form frm, RSSnap_DelegateSetProgress delegat_setProgress)
        {
            try
            {
                // Sends the whole image in 249-byte 'b' packets, each carrying its own image
                // offset, so no device-side buffer window is tracked. Each packet is retried on
                // TIMEOUT with four attempts at most, and bTerminate is also checked right after
                // each reply. Progress goes from 0 to 100 regardless of any caller range. A NAK
                // result makes SnapCommand_SendMap fall back to 'B'/'W'.
                ReceivedError iError = ReceivedError.OK;

                int iTransferedLen = 0;
                // 249 data bytes plus the seven 'b' header bytes give 256.
                int fastPacket = 249;
                int packetSend = fastPacket;

                // Ustalamy całkowitą wielkość bloku, który zapisujemy
                int iLen = byteToSend.Length;

                // trzeba obliczyć, wcześniej niż przy pulpicie ze względu na SNAP-a ACK
                int iHowManyTransfered = iLen / fastPacket;
                if (iHowManyTransfered <= 0)
                    iHowManyTransfered = 1;
                int iTransfered = 0;
                frm.Invoke(delegat_setProgress, 0);
                RSSnap.SnapPacket64 p = null;
                while ((iTransferedLen < iLen) && (!bTerminate))
                {
                    int endTransferedLen = iTransferedLen + fastPacket;
                    packetSend = endTransferedLen > iLen ? fastPacket - (endTransferedLen - iLen) : fastPacket;

                    if (packetSend > 0)
                    {
                        // Wysyłamy pakiety b, które zawierają kolejną część bloku.
                        int repeat = 3;
                        do
                        {
                            p = GetPacket_b(byteToSend, iTransferedLen, packetSend);
                            iError = Send_Packet(ref p, ref serialPort, ref strError);
                            if (bTerminate)
                                return ReceivedError.TERMINATE;
                            if (iError != ReceivedError.OK)
                                return iError;

                            iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                            if (bTerminate)
                                return ReceivedError.TERMINATE;
                            if (iError != ReceivedError.TIMEOUT)
                                break;
                        } while (repeat-- > 0);
                        if (iError != ReceivedError.OK)
                            return iError;

                        // Podbicie zliczania wełasnie wysłanych bajtów
                        iTransferedLen = iTransferedLen + packetSend;
                        // Uses the count before the increment. Example: 1000 bytes gives divisor 4
                        // and chunks of 249, 249, 249, 249 and 4, reporting 0, 25, 50, 75 and 100.
                        frm.Invoke(delegat_setProgress, (iTransfered++ * 100 / iHowManyTransfered));
                    }
                }
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                frm.Invoke(delegat_setProgress, 100);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return ReceivedError.UNKNOWN;
            }
            return ReceivedError.OK;
        }


        /// <summary>
        /// Wysłanie komendy zamiany w urządzeniu miejscami ConfigActive ConfigBu
        /// </summary>
        internal static ReceivedError SnapCommand_SwapConfig(ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {
            // Single attempt: 's' with no arguments, and success requires the reply to start with
            // 's' followed by '1'. Any receive failure, including a timeout, is returned as
            // UNKNOWN.
            RSSnap.SnapPacket64 p = new RSSnap.SnapPacket64();
            p.dta[0] = (byte)'s';
            p.dta_len = 1;

            ReceivedError iError = Send_Packet(ref p, ref serialPort, ref strError);
            if (iError != ReceivedError.OK)
                return iError;

            if (Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM : CONST_TIMEOUT, ref strError, false, ref bTerminate) != ReceivedError.OK)
                return ReceivedError.UNKNOWN;

            if (p.dta[0] == 's' && p.dta[1] == '1')
                return ReceivedError.OK;
            else
            {
                strError = "Wystąpił problem komunikacji z urządzeniem";
                return ReceivedError.UNKNOWN;
            }
        }

        /// <summary>
        /// Wysłanie komendy zamiany w urządzeniu miejscami FirmwareActive FirmwareUpdate
        /// </summary>
        internal static ReceivedError SnapCommand_SwapFirmware(ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {
            // Same single-attempt pattern as SnapCommand_SwapConfig, with 'u' sent and 'u','1'
            // expected back.
            RSSnap.SnapPacket64 p = new RSSnap.SnapPacket64();
            p.dta[0] = (byte)'u';
            p.dta_len = 1;

            ReceivedError iError = Send_Packet(ref p, ref serialPort, ref strError);
            if (iError != ReceivedError.OK)
                return iError;

            if (Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM : CONST_TIMEOUT, ref strError, false, ref bTerminate) != ReceivedError.OK)
                return ReceivedError.UNKNOWN;

            if (p.dta[0] == 'u' && p.dta[1] == '1')
                return ReceivedError.OK;
            else
            {
                strError = "Wystąpił problem komunikacji z urządzeniem";
                return ReceivedError.UNKNOWN;
            }
        }
        /// <summary>
        /// Wysłanie komendy zatwierdzenia firmware w urządzeniu
        /// </summary>
        internal static ReceivedError SnapCommand_AcceptFirmware(ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {

            // Only the 'y' packet is written and no reply is read, so OK means only that the write
            // did not throw.
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'y';              // Argument
            p.dta_len = 1;

            ReceivedError iError = Send_Packet(ref p, ref serialPort, ref strError);
            if (iError != ReceivedError.OK)
                return iError;

            return ReceivedError.OK;
        }



        /// <summary>
        /// Wysłanie pakietu zatwierdzającego odbiór firmware po restarcie modułu
        /// </summary>
        internal static ReceivedError SnapCommand_RespondAfterRestart(ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {
            // Sends 'y' and waits up to 1000 ms, ignoring Received_Packet's result. The verdict
            // comes from payload byte 1 of p: '1' gives OK, '0' TERMINATE, anything else NONE. If
            // no reply arrived, p still holds the request, whose byte 1 is 0, so the result is
            // NONE.
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'y';              // Argument
            p.dta_len = 1;

            ReceivedError iError = Send_Packet(ref p, ref serialPort, ref strError);
            if (iError != ReceivedError.OK)
                return iError;

            Received_Packet(ref p, ref serialPort, 1000, ref strError, true, ref bTerminate);

            if (p.dta[1] == '1')
            {
                return ReceivedError.OK;
            }
            if (p.dta[1] == '0')
            {
                return ReceivedError.TERMINATE;
            }
            return ReceivedError.NONE;
        }

        /// <summary>
        /// Wysyłanie danych do urządzenia z wykorzystaniem SnapW
        /// </summary>
        private static SnapPacket64 GetPacket_W(SNAPInputOutputAdapter serialPort, int iAddress, int iOffset, int iLen, bool isFirmware)
        {
            // Command byte: 'W' on serial links; on modem links, 'f' for firmware and 'c'
            // otherwise. It is followed by the address bytes, one offset byte, and the length as
            // an unsigned 16-bit value through ReverseBytes and ObjToBytes. SnapCommand_SendMap
            // passes offset 0.
            SnapPacket64 p = new SnapPacket64();
            if (!serialPort.isModem())
                p.dta[0] = (byte)'W';
            else
                if (isFirmware)
                p.dta[0] = (byte)'f';
            else
                p.dta[0] = (byte)'c';

            byte[] arrayAddress = Memory.Common.ObjToBytes(Memory.Common.ReverseBytes(iAddress));
            int index = 1;
            int i = 0;
            for (; i < arrayAddress.Length; i++)
                p.dta[i + index] = arrayAddress[i];
            index = index + i;

            // The offset is cast to a single byte, so values above 255 wrap.
            p.dta[index++] = (byte)iOffset;

            arrayAddress = Memory.Common.ObjToBytes(Memory.Common.ReverseBytes((ushort)iLen));
            i = 0;
            for (; i < arrayAddress.Length; i++)
                p.dta[i + index] = arrayAddress[i];
            // dta_len is the index after the address and offset plus the bytes of the length
            // field; with four address bytes and two length bytes that is 8.
            p.dta_len = i + index;

            return p;
        }


        /// <summary>
        /// Wysyłanie danych do urządzenia z wykorzystaniem SnapB
        /// </summary>
        private static SnapPacket64 GetPacket_B(int iFirstFreeBufAddress, int iLen, byte[] byteToSend, int iMapAddress)
        {
            // Payload: 'B', the buffer offset and count as single bytes (both wrap above 255),
            // then iLen bytes of byteToSend starting at iMapAddress; dta_len is iLen + 3. Example:
            // offset 0 with 253 bytes gives dta_len 256.
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'B';                           // Command

            // dodajemy ZAWSZE od nowa - bo elementy w DataBufor są zerowane jak wyślemy drugą pakietą do transferu mapy do EEPROM-u!!!
            p.dta[1] = (byte)iFirstFreeBufAddress;    // adress od którego zaczynamy dopisywać bajty - start buffora
            p.dta[2] = (byte)iLen;                          // ile bajtów dopisujemy
            int i, j;
            for (i = 0, j = iMapAddress; i < iLen; i++, j++)
                p.dta[3 + i] = byteToSend[j];                 // 3 - [0]=command [1]=data_start_offset [2]=data_num
            p.dta_len = iLen + 3;
            return p;
        }



        /// <summary>
        /// Wysyłanie firmware do urządzenia z wykorzystaniem Snapb
        /// </summary>
        private static SnapPacket64 GetPacket_b(byte[] byteToSend, int iMapAddress, int iLen)
        {
            // Payload: 'b', the image offset bytes, the length as an unsigned 16-bit value, then
            // the data. dta_len is fixed at iLen + 7, which matches a four-byte offset and a
            // two-byte length; 249 bytes gives 256.
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'b';

            byte[] arrayAddress = Memory.Common.ObjToBytes(Memory.Common.ReverseBytes(iMapAddress));
            int index = 1;
            int i = 0;
            for (; i < arrayAddress.Length; i++)
                p.dta[index++] = arrayAddress[i];

            arrayAddress = Memory.Common.ObjToBytes(Memory.Common.ReverseBytes((ushort)iLen));
            for (i = 0; i < arrayAddress.Length; i++)
                p.dta[index++] = arrayAddress[i];

            for (i = 0; i < iLen; i++, index++)
                p.dta[index] = byteToSend[i + iMapAddress];

            p.dta_len = iLen + 7;
            return p;
        }



        /// <summary>
        /// Restart panelu
        /// </summary>
        internal static ReceivedError SnapCommand_ResetDevice(ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {
            // Only the 'Z' packet is written; no answer is awaited.
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'Z';              // Argument
            p.dta_len = 1;

            ReceivedError iError = Send_Packet(ref p, ref serialPort, ref strError);
            if (iError != ReceivedError.OK)
                return iError;

            return ReceivedError.OK;

        }

        /// <summary>
        /// Wysyłanie firmware do modułu komunikacyjnego
        /// </summary>
        internal static ReceivedError SnapCommand_SendFirmware(frmProgLX frm, ref SNAPInputOutputAdapter serialPort, ref string strError, byte[] dta, ref bool bTerminate, bool XmodemNewVersion)
        {
            // Uploads an image with XMODEM-CRC framing: 128-byte blocks with SOH, or 1024-byte
            // blocks with STX when XmodemNewVersion is set. It first waits up to 5 s for the
            // device's 0x43 start byte. Each block is then sent up to 10 times, waiting 5 s for an
            // ACK each time, with block numbers starting at 1. After the data an EOT is sent and a
            // final ACK is required. Progress goes to frm.DelegatSetFirmwareProgress, held at 99
            // or below until the end.
            const int XMODEM_BLOCK_SIZE = 128;
            int ret;
            int src = 0;
            int packet = 1;
            int ComputePerFile = 0;
            int block_size;
            if (XmodemNewVersion)
            {
                block_size = 1024;
            }
            else
            {
                block_size = XMODEM_BLOCK_SIZE;
            }

            ret = getResponseWOFlush(ref serialPort, 5000);                 // remove garbage, wait for 'C' byte
            if (ret != CONST_DEVICE_WAITINGFORDOWNLOADFIRMWARE)                 // start
            {
                strError = getMessageError(ret);
                return ReceivedError.UNKNOWN;
            }
            if (bTerminate)
                return ReceivedError.TERMINATE;

            while (src < dta.Length)
            {
                int i;
                for (i = 0; i < 10; i++)
                {
                    if (bTerminate)
                        return ReceivedError.TERMINATE;
                    // The last block passes only the remaining bytes; SendPacket zero-fills the
                    // rest and still sends a full block.
                    SendPacket(ref serialPort, dta, src, Math.Min(block_size, dta.Length - src), packet, XmodemNewVersion);
                    if (bTerminate)
                        return ReceivedError.TERMINATE;
                    ret = getResponseWOFlush(ref serialPort, 5000);
                    if (ret == CONST_DEVICE_ACK)
                    {
                        if (bTerminate)
                            return ReceivedError.TERMINATE;
                        // SendPacket casts the number to a byte, so block numbers wrap from 255 to
                        // 0.
                        packet++;
                        // Progress is the start offset of the block just acknowledged: 50 after
                        // the block that begins halfway through the image.
                        ComputePerFile = src * 100 / dta.Length;
                        frm.DelegatSetFirmwareProgress(ComputePerFile > 99 ? 99 : ComputePerFile);
                        break;
                    }
                    else
                    {
                        // The text for the latest non-ACK response is kept, but after 10 failures
                        // it is replaced by the timeout message.
                        strError = getMessageError(ret);
                    }
                }
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (i == 10)
                {
                    strError = frmProgLX.ResourceConstans.ERR_TIMEOUT;
                    return ReceivedError.UNKNOWN;
                }
                src += block_size;
            }

            byte[] toSend = new byte[1];
            toSend[0] = CONST_DEVICE_EOT;

            // In 1K mode the EOT byte is sent as the data of a full STX block; in 128-byte mode it
            // goes out as a single raw byte.
            if (XmodemNewVersion)
            {
                SendPacket(ref serialPort, toSend, 0, Math.Min(block_size, toSend.Length), packet, XmodemNewVersion);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
            }
            else
            {
                serialPort.Write(toSend);
            }


            ret = getResponseWOFlush(ref serialPort, 5000);
            if (ret != CONST_DEVICE_ACK)
            {
                strError = frmProgLX.ResourceConstans.ANSWER_NAK;
                return ReceivedError.UNKNOWN;
            }

            frm.DelegatSetFirmwareProgress(100);
            return ReceivedError.OK;
        }


        /// <summary>
        /// Only 0xFE has a dedicated text. Any other value, including the 0x15 that
        /// getResponseWOFlush returns when time runs out, becomes text like "Bad Response {21}"
        /// with the decimal value.
        /// </summary>
        private static string getMessageError(int response)
        {
            switch (response)
            {
                case CONST_DEVICE_WRONG_FIRMWARE_VERSION: return frmProgLX.ResourceConstans.WRONG_FIRMWARE_VERSION;
            }
            return "Bad Response {" + response + "}";
        }

        /// <summary>
        /// Control bytes and device responses that getResponseWOFlush accepts;
        /// SnapCommand_SendFirmware compares against the start, ACK and wrong-version values.
        /// </summary>
        private const int CONST_DEVICE_CAN = 0x18;
        private const int CONST_DEVICE_SOH = 0x01;
        private const int CONST_DEVICE_STX = 0x02;
        private const int CONST_DEVICE_ACK = 0x06;
        private const int CONST_DEVICE_NAK = 0x15;
        private const int CONST_DEVICE_EOT = 0x04;
        private const int CONST_DEVICE_SUB = 0x1a;
        private const int CONST_DEVICE_WAITINGFORDOWNLOADFIRMWARE = 0x43;
        private const int CONST_DEVICE_WRONG_FIRMWARE_VERSION = 0xFE;

        private const int XMODEM_BLOCK_SIZE = 128;
        /// <summary>
        /// Polynomial for the XMODEM block CRC in SendPacket, used with an initial value of 0.
        /// </summary>
        public const uint CRC16_POLY = 0x1021;


        /// <summary>
        /// wrysanie pakietu do urzadzenia
        /// </summary>
        public static void SendPacket(ref SNAPInputOutputAdapter serialPort, byte[] dta, int offset, int count, int packet, bool XmodemNewVersion)
        {
            // Builds one block: a header byte (STX for 1024, SOH for 128), the block number, its
            // ones' complement, block_size data bytes, then the 16-bit CRC high byte first.
            // Example: 128-byte mode sends 133 bytes with the CRC in bytes 131–132. count bytes
            // are copied from dta at offset, and the rest of the data area stays zero.
            int block_size;
            int pos;

            if (XmodemNewVersion)
            {
                block_size = 1024;
            }
            else
            {
                block_size = XMODEM_BLOCK_SIZE;
            }
            byte[] packetbuffer = new byte[block_size + 3 + 2];

            Array.Copy(dta, offset, packetbuffer, 3, count);
            pos = 0;
            if (XmodemNewVersion)
            {
                packetbuffer[pos++] = CONST_DEVICE_STX;
            }
            else
            {
                packetbuffer[pos++] = CONST_DEVICE_SOH;
            }
            packetbuffer[pos++] = (byte)packet;
            packetbuffer[pos++] = (byte)~packet;
            // Crc16 is given the data area from index 3 with count block_size, padding included.
            uint crc = new Configurator.Logic.Security.Crc16(packetbuffer, 3, block_size, CRC16_POLY, 0).Value;
            packetbuffer[packetbuffer.Length - 1] = (byte)crc;
            packetbuffer[packetbuffer.Length - 2] = (byte)(crc >> 8);
            serialPort.Write(packetbuffer);
        }

        /// <summary>
        /// Wyczyszczenie urzadzeenia z wszystkiego oprócz bajtów potrzebnych do startu protokołu wysyłania firmware
        /// </summary>
        public static int getResponseWOFlush(ref SNAPInputOutputAdapter serialPort, int milliseconds)
        {
            // Polls until the deadline and returns the first recognised control value. Only the
            // last byte of each read is examined, and reads whose last byte is not recognised are
            // discarded. A null read sleeps 1 ms, and a TimeoutException from the adapter is
            // ignored. When time runs out, 0x15 is returned, the same value a device NAK gives.
            DateTime dtTimeout = System.DateTime.UtcNow.AddMilliseconds(milliseconds);
            int response;
            while (dtTimeout > System.DateTime.UtcNow)
            {
                try
                {
                    byte[] buffer = serialPort.Read();
                    if (buffer == null)
                    {
                        System.Threading.Thread.Sleep(1);
                        continue;
                    }
                    response = buffer[buffer.Length - 1];
                    if (response == 0x18 || response == 0x01 || response == 0x02 || response == CONST_DEVICE_ACK || response == CONST_DEVICE_NAK || response == CONST_DEVICE_EOT || response == CONST_DEVICE_SUB ||
                        response == CONST_DEVICE_WAITINGFORDOWNLOADFIRMWARE || response == CONST_DEVICE_WRONG_FIRMWARE_VERSION)
                        return response;
                }
                catch (TimeoutException)
                {                  // Nie przejmuj się ..czytaj dalej 
                }
            }
            return CONST_DEVICE_NAK;    // Nie odpowiedziało
        }

        /// <summary>
        /// Komenda do pobrania pretendentów z urządzenia
        /// </summary>
        private static SnapPacket64 GetCpxUsers()
        {
            // Payload 'j','r' with dta_len 146, so 144 zero bytes follow the two command letters;
            // 146 rounds to size code 13, so 256 data bytes are framed.
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'j';
            p.dta[1] = (byte)'r';
            p.dta_len = 146;
            return p;
        }


        /// <summary>
        /// Wyślij nowych userów do Candidatów w module
        /// </summary>
        private static SnapPacket64 SetCpxUsers(byte[] userData)
        {
            // Payload 'j','w' followed by userData from index 2. dta_len stays 146 whatever
            // userData's length; since 146 rounds to the 256-byte size code, the frame carries
            // dta[0..255].
            SnapPacket64 p = new SnapPacket64();
            p.dta[0] = (byte)'j';
            p.dta[1] = (byte)'w';

            for (int i = 0; i < userData.Length; i++)
            {
                p.dta[i + 2] = userData[i];
            }
            p.dta_len = 146;
            return p;
        }

        /// <summary>
        /// Pobierz z urządzenia userów
        /// </summary>
        internal static ReceivedError SnapCommand_GetCpxUsers(ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate, ref byte[] userData)
        {
            // One 'jr' exchange, retried on TIMEOUT with four attempts at most. When reply byte 1
            // is 'r', userData.Length bytes are copied from payload index 3 into userData, so the
            // caller sizes the array.
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetCpxUsers();
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;


            if (p.dta[1] == 'r')
            {
                System.Array.Copy(p.dta, 3, userData, 0, userData.Length);
                return ReceivedError.OK;
            }

            return ReceivedError.UNKNOWN;
        }

        /// <summary>
        /// Wyślij do urządzenia fromę zmiany userów
        /// </summary>
        internal static ReceivedError SnapCommand_SetCpxUsers(ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate, ref byte[] userData)
        {
            // Same retry pattern as the read; success needs 'w' at reply byte 1, anything else
            // gives UNKNOWN.
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = SetCpxUsers(userData);
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;

            if (p.dta[1] == 'w')
            {
                return ReceivedError.OK;
            }

            return ReceivedError.UNKNOWN;
        }



        private static SnapPacket64 GetGenericPacket_K(string commandType, int additionalDataLength)
        {
            // Puts the command letters at dta[0..] and sets dta_len to their count plus
            // additionalDataLength; the extra bytes stay zero. Examples: "Ks" with 1 gives 3, "Kg"
            // with 14 gives 16, and "Klk" with 1 + 12 × 9 = 109 gives 112.
            SnapPacket64 p = new SnapPacket64();
            char[] tempchar = commandType.ToCharArray();
            for (int v = 0; v < tempchar.Length; v++)
            {
                p.dta[v] = (byte)tempchar[v];
            }
            p.dta_len = tempchar.Length + additionalDataLength;
            return p;
        }

        public static SnapPacket64 GetPacket_Ks()
        {
            return GetGenericPacket_K("Ks", 1);
        }

        public static SnapPacket64 GetPacket_Kp()
        {
            return GetGenericPacket_K("Kp", 1);
        }

        public static SnapPacket64 GetPacket_Kg()
        {
            return GetGenericPacket_K("Kg", 14);
        }

        public static SnapPacket64 GetPacket_Klk()
        {
            return GetGenericPacket_K("Klk", 0x1 + 12 * 9);
        }

        public static SnapPacket64 GetPacket_Kld()
        {
            return GetGenericPacket_K("Kld", 0x1 + 12 * 9);
        }

        public static SnapPacket64 GetPacket_Kak(ISupportOldRsSnapWithSnAndLine deviceInfo)
        {
            // Payload "Kak" followed by the serializer's bytes. dta_len is fixed at 3 + 12 = 15
            // whatever the serializer returns.
            SnapPacket64 p = new SnapPacket64();
            char[] tempchar = "Kak".ToCharArray();
            List<byte> temp = new List<byte>();
            for (int v = 0; v < tempchar.Length; v++)
            {
                temp.Add((byte)tempchar[v]);
            }
            OldCpxWiLessDevicesSerializer tempSerializer = new OldCpxWiLessDevicesSerializer();
            temp.AddRange(tempSerializer.ToByteArray(deviceInfo));
            temp.CopyTo(p.dta);
            p.dta_len = tempchar.Length + 12;
            return p;
        }

        public static SnapPacket64 GetPacket_Kad(ISupportOldRsSnapWithSnAndLine deviceInfo)
        {
            // Same layout as GetPacket_Kak, with "Kad" as the command letters.
            SnapPacket64 p = new SnapPacket64();
            char[] tempchar = "Kad".ToCharArray();
            List<byte> temp = new List<byte>();
            for (int v = 0; v < tempchar.Length; v++)
            {
                temp.Add((byte)tempchar[v]);
            }
            OldCpxWiLessDevicesSerializer tempSerializer = new OldCpxWiLessDevicesSerializer();
            temp.AddRange(tempSerializer.ToByteArray(deviceInfo));
            temp.CopyTo(p.dta);
            p.dta_len = tempchar.Length + 12;
            return p;
        }

        public static SnapPacket64 GetPacket_Kdk(byte id)
        {
            // Payload "Kdk" followed by the one-byte id; dta_len 4.
            SnapPacket64 p = new SnapPacket64();
            char[] tempchar = "Kdk".ToCharArray();
            List<byte> temp = new List<byte>();
            for (int v = 0; v < tempchar.Length; v++)
            {
                temp.Add((byte)tempchar[v]);
            }
            temp.Add(id);
            temp.CopyTo(p.dta);
            p.dta_len = tempchar.Length + 1;
            return p;
        }

        public static SnapPacket64 GetPacket_Kdd(byte id)
        {
            // Payload "Kdd" followed by the one-byte id; dta_len 4.
            SnapPacket64 p = new SnapPacket64();
            char[] tempchar = "Kdd".ToCharArray();
            List<byte> temp = new List<byte>();
            for (int v = 0; v < tempchar.Length; v++)
            {
                temp.Add((byte)tempchar[v]);
            }
            temp.Add(id);
            temp.CopyTo(p.dta);
            p.dta_len = tempchar.Length + 1;
            return p;
        }

        public static ReceivedError Send_SetDiagnosticModeRequest(ref SNAPInputOutputAdapter serialPort, ref string strErrorMessage)
        {
            // Writes a complete pre-built 7-byte frame directly instead of going through
            // Send_Packet. HDB1 code 1 means one data byte, the destination 0x04 differs from
            // SNAP_DESTINATION_ADDRESS, and the last two bytes are fixed values written as they
            // stand. No reply is read.
            try
            {
                byte[] toSent = new byte[7];
                toSent[0] = SNAP_SYNC;                //0x54,
                toSent[1] = SNAP_HDB2;//0x50,
                toSent[2] = (byte)(SNAP_HDB1 | 0x01);//0x31,
                toSent[3] = 0x04;//0x04,
                toSent[4] = SNAP_SOURCE_ADDRESS;//0x01,
                toSent[5] = 0x03;
                toSent[6] = 0xEA;
                serialPort.Write(toSent);
            }
            catch (System.Exception e)
            {
                strErrorMessage = e.Message;
                return ReceivedError.UNKNOWN;
            }
            return ReceivedError.OK;
        }

        public static ReceivedError Send_SetProgrammingModeRequest(ref SNAPInputOutputAdapter serialPort, ref string strErrorMessage)
        {
            // Same fixed frame as the diagnostic request except for the data byte and the last
            // byte; no reply is read.
            try
            {
                byte[] toSent = new byte[7];
                toSent[0] = SNAP_SYNC; //0x54,
                toSent[1] = SNAP_HDB2; //0x50,
                toSent[2] = (byte)(SNAP_HDB1 | 0x01); //0x31,
                toSent[3] = 0x04; //0x04,
                toSent[4] = SNAP_SOURCE_ADDRESS; //0x01,
                toSent[5] = 0x0c;
                toSent[6] = 0xab;
                serialPort.Write(toSent);
            }
            catch (System.Exception e)
            {
                strErrorMessage = e.Message;
                return ReceivedError.UNKNOWN;
            }
            return ReceivedError.OK;
        }


        internal static ReceivedError SnapCommand_BeginWiLessListen(ref SNAPInputOutputAdapter serialPort, ref string strRetInfo, ref string strError, ref bool bTerminate)
        {
            // 'Ks' exchange retried on TIMEOUT. Reply byte 2 of '1' gives OK, '0' gives NONE, and
            // anything else UNKNOWN; strRetInfo is not touched.
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_Ks();                 //Power ON
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;


            if (p.dta[2] == '1')
                return ReceivedError.OK;

            if (p.dta[2] == '0')//FALSE response
                return ReceivedError.NONE;

            return ReceivedError.UNKNOWN;
        }
        internal static ReceivedError SnapCommand_EndWiLessListen(ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {
            // 'Kp' exchange; only '1' at reply byte 2 is success, and '0' gives UNKNOWN here.
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_Kp();                 //Power Off
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;


            if (p.dta[2] == '1') //OK response
                return ReceivedError.OK;

            return ReceivedError.UNKNOWN;
        }
        internal static ReceivedError SnapCommand_CheckWiLessListen(ref WiLessData deviceData, ref SNAPInputOutputAdapter serialPort, ref string strRetInfo, ref string strError, ref bool bTerminate)
        {
            // 'Kg' exchange. On '1' at byte 2, the 13 bytes from index 3 go to
            // deviceData.FromByteArray; '0' gives NONE.
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_Kg();       //get info
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;

            if (p.dta[2] == '1') //OK response
            {
                byte[] tempDta = new byte[13];
                Array.Copy(p.dta, 3, tempDta, 0, 13);
                deviceData.FromByteArray(tempDta);
                return ReceivedError.OK;
            }

            if (p.dta[2] == '0') //FALSE response
                return ReceivedError.NONE;

            return ReceivedError.UNKNOWN;
        }

        internal static ReceivedError SnapCommand_GetRemotesList(out List<IWiLessDeviceInfo> deviceList, ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {
            // deviceList is created before anything is sent, so it is empty rather than null on
            // every failure path.
            deviceList = new List<IWiLessDeviceInfo>();
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_Klk();       //get list
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;

            // A count byte of 48, the character '0', is the only value treated as an empty list;
            // every other value, 0 included, goes through the entry loop.
            if (p.dta[3] != 48)         //number of remotes is a value other than 0
            {
                // Byte.Parse of the byte's decimal text returns the same value, so the count is
                // the raw byte. A byte of 2 reads entries at indices 4–15 and 16–27.
                byte numberOfElements = Byte.Parse(p.dta[3].ToString());
                OldCpxWiLessDevicesSerializer Serializer = new OldCpxWiLessDevicesSerializer();
                for (int iter = 0; iter < numberOfElements; iter++)
                {
                    byte[] tempDta = new byte[12];
                    // Entry n starts at 4 + 12n, and each is decoded by
                    // OldCpxWiLessDevicesSerializer.FromByteArray.
                    Array.Copy(p.dta, 4 + iter * 12, tempDta, 0, 12);
                    deviceList.Add(Serializer.FromByteArray(tempDta));
                }
                return ReceivedError.OK;
            }
            if (p.dta[3] == 48) //FALSE response - no remotes
                return ReceivedError.NONE;

            return ReceivedError.UNKNOWN;
        }
        internal static ReceivedError SnapCommand_GetWiLessInputsList(out List<IWiLessDeviceInfo> deviceList, ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {
            // Same exchange as SnapCommand_GetRemotesList, using 'Kld'. Here the empty test after
            // the loop branch compares with 0. A count byte of 0 enters the loop with no entries
            // and returns OK with an empty list, while 48 skips both branches and returns UNKNOWN.
            deviceList = new List<IWiLessDeviceInfo>();
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_Kld();       //get list
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;

            if (p.dta[3] != 48)         //number of remotes is a value other than 0
            {
                byte numberOfElements = Byte.Parse(p.dta[3].ToString());
                OldCpxWiLessDevicesSerializer Serializer = new OldCpxWiLessDevicesSerializer();
                for (int iter = 0; iter < numberOfElements; iter++)
                {
                    byte[] tempDta = new byte[12];
                    Array.Copy(p.dta, 4 + iter * 12, tempDta, 0, 12);
                    deviceList.Add(Serializer.FromByteArray(tempDta));
                }
                return ReceivedError.OK;
            }
            if (p.dta[3] == 0)          //FALSE response - no remotes
                return ReceivedError.NONE;

            return ReceivedError.UNKNOWN;
        }
        internal static ReceivedError SnapCommand_AddRemote(ISupportOldRsSnapWithSnAndLine device, ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {
            // 'Kak' exchange retried on TIMEOUT, and reply byte 3 of '1' is success. For '0', byte
            // 4 selects one of the fixed texts errorF, errorN, errorI, errorS or errorE for
            // strError, and the result is UNKNOWN. Any other reply also gives UNKNOWN with
            // strError unchanged.
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_Kak(device);
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;


            if (p.dta[3] == '1')
            {
                return ReceivedError.OK;
            }
            if (p.dta[3] == '0')
            {
                if (p.dta[4] == 'F')
                {
                    strError = "errorF";
                }
                else if (p.dta[4] == 'N')
                {
                    strError = "errorN";
                }
                else if (p.dta[4] == 'I')
                {
                    strError = "errorI";
                }
                else if (p.dta[4] == 'S')
                {
                    strError = "errorS";
                }
                else if (p.dta[4] == 'E')
                {
                    strError = "errorE";
                }
            }
            return ReceivedError.UNKNOWN;
        }
        internal static ReceivedError SnapCommand_AddWiLessInput(ISupportOldRsSnapWithSnAndLine device, ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {
            // Same exchange and reply decoding as SnapCommand_AddRemote, using the 'Kad' packet.
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_Kad(device);
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;
            if (p.dta[3] == '1')
            {
                return ReceivedError.OK;
            }
            if (p.dta[3] == '0')
            {
                if (p.dta[4] == 'F')
                {
                    strError = "errorF";
                }
                else if (p.dta[4] == 'N')
                {
                    strError = "errorN";
                }
                else if (p.dta[4] == 'I')
                {
                    strError = "errorI";
                }
                else if (p.dta[4] == 'S')
                {
                    strError = "errorS";
                }
                else if (p.dta[4] == 'E')
                {
                    strError = "errorE";
                }
            }
            return ReceivedError.UNKNOWN;
        }
        internal static ReceivedError SnapCommand_RemoveRemote(byte id, ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {
            // 'Kdk' with the id, with the same reply decoding as SnapCommand_AddRemote.
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_Kdk(id);
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;


            if (p.dta[3] == '1')
            {
                return ReceivedError.OK;
            }
            if (p.dta[3] == '0')
            {
                if (p.dta[4] == 'F')
                {
                    strError = "errorF";
                }
                else if (p.dta[4] == 'N')
                {
                    strError = "errorN";
                }
                else if (p.dta[4] == 'I')
                {
                    strError = "errorI";
                }
                else if (p.dta[4] == 'S')
                {
                    strError = "errorS";
                }
                else if (p.dta[4] == 'E')
                {
                    strError = "errorE";
                }
            }
            return ReceivedError.UNKNOWN;
        }
        internal static ReceivedError SnapCommand_RemoveWiLessInput(byte id, ref SNAPInputOutputAdapter serialPort, ref string strError, ref bool bTerminate)
        {
            // 'Kdd' with the id, with the same reply decoding as SnapCommand_AddRemote.
            RSSnap.SnapPacket64 p;
            ReceivedError iError;
            int repeat = 3;
            do
            {
                p = GetPacket_Kdd(id);
                iError = Send_Packet(ref p, ref serialPort, ref strError);
                if (bTerminate)
                    return ReceivedError.TERMINATE;
                if (iError != ReceivedError.OK)
                    return iError;
                iError = Received_Packet(ref p, ref serialPort, serialPort.isModem() ? RSSnap.CONST_TIMEOUT_MODEM / 5 : CONST_TIMEOUT, ref strError, false, ref bTerminate);
                if (iError != ReceivedError.TIMEOUT)
                    break;
            } while (repeat-- > 0);
            if (iError != ReceivedError.OK)
                return iError;


            if (p.dta[3] == '1')
            {
                return ReceivedError.OK;
            }
            if (p.dta[3] == '0')
            {
                if (p.dta[4] == 'F')
                {
                    strError = "errorF";
                }
                else if (p.dta[4] == 'N')
                {
                    strError = "errorN";
                }
                else if (p.dta[4] == 'I')
                {
                    strError = "errorI";
                }
                else if (p.dta[4] == 'S')
                {
                    strError = "errorS";
                }
                else if (p.dta[4] == 'E')
                {
                    strError = "errorE";
                }
            }
            return ReceivedError.UNKNOWN;
        }
    }
}
