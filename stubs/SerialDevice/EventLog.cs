// Stand-in for the alarm panel device on the other end of a serial line (the device is a host
// these machines lack). This file: the device's event frames, sent live in diagnostic mode (as
// the monitor's MonitorState reads them) and kept in the event history pages of its flash (as
// frmEventHistory's HistoryParser reads them).
using System;
using System.Collections.Generic;
using System.Text;

namespace SerialDevice
{
    public static class EventLog
    {
        public const byte FORMAT_STATUS = 3;
        public const byte FORMAT_DESC = 14;
        public const byte FORMAT_EVENT_INFO_EX = 16;

        // Event types and numbers of the EventEx frame (the monitor's event name tables).
        public const byte EVENT_OUTPUT_ON = 4;
        public const byte EVENT_OUTPUT_OFF = 5;
        public const byte EVENT_NOTIFICATION = 18;
        public const byte EVENT_ACCESS_CODE = 24;
        public const byte NOTE_STARTUP = 0;
        public const byte NOTE_TIME_UPDATE = 1;
        public const byte NOTE_CONFIGURATION_CHANGED = 4;
        public const byte NOTE_FIRMWARE_CHANGED = 17;

        private const byte FRAME_BEGIN_1 = 0x5A;
        private const byte FRAME_BEGIN_2 = 0xA5;
        private const byte PAGE_MARK_1 = 0xAA;
        private const byte PAGE_MARK_2 = 0x55;
        private const byte GUARD_MARK = 0xA5;
        private const byte END_MARK = 0xF5;
        private static readonly DateTime TimeBase = new DateTime(2000, 1, 2);

        /// <summary>--frames 006: frames laid out as DeviceMonitor's decoder (Configurator.Logic MonitorState) reads them.</summary>
        public static bool Frames006;

        /// <summary>
        /// An event frame: CRC-8, length, seconds since 2000-01-02 (LE), signal quality, BER,
        /// hundredths, format, payload. The length counts the whole frame; the CRC covers all
        /// after itself.
        /// </summary>
        public static byte[] Frame(DateTime deviceTime, byte format, byte[] payload)
        {
            if (Frames006)
            {
                // As Configurator.Logic's MonitorState (DeviceMonitor) reads them: an event as format 0 (index, type,
                // number), the 12-byte status block in front of the other payloads.
                if (format == FORMAT_EVENT_INFO_EX)
                {
                    payload = new byte[] { payload[12], payload[13], payload[14] };
                    format = 0;
                }
                else if (format >= FORMAT_STATUS)
                {
                    byte[] withBlock = new byte[12 + payload.Length];
                    Array.Copy(payload, 0, withBlock, 12, payload.Length);
                    payload = withBlock;
                }
            }
            byte[] frame = new byte[10 + payload.Length];
            frame[1] = (byte)frame.Length;
            TimeSpan since = deviceTime - TimeBase;
            PutLE(frame, 2, (uint)Math.Max(0, (long)since.TotalSeconds), 4);
            frame[6] = 20;                          // signal quality
            frame[7] = 0;                           // bit error rate
            frame[8] = (byte)(deviceTime.Millisecond / 10);
            if (Frames006)
            {
                frame[6] = frame[8];                // 006: hundredths, signal quality, BER
                frame[7] = 20;
                frame[8] = 0;
            }
            frame[9] = format;
            Array.Copy(payload, 0, frame, 10, payload.Length);
            frame[0] = Checksums.Crc8(frame, 1, frame.Length - 1, SnapFrame.CRC8_POLY);
            return frame;
        }

        /// <summary>Device description: part, serial, product id and version, firmware, board, soft modules.</summary>
        public static byte[] DescPayload(uint serial, uint prodId, uint prodVer, uint firmware, uint board, uint softModules)
        {
            byte[] p = new byte[26];
            PutLE(p, 2, serial, 4);
            PutLE(p, 6, prodId, 4);
            PutLE(p, 10, prodVer, 4);
            PutLE(p, 14, firmware, 4);
            PutLE(p, 18, board, 4);
            PutLE(p, 22, softModules, 4);
            return p;
        }

        /// <summary>System status: inputs, locks, outputs, partitions, voltages, failures, timeouts, tampers.</summary>
        public static byte[] StatusPayload(ushort inputs, ushort outputs, ushort batteryVoltage, ushort acVoltage)
        {
            byte[] p = new byte[22];
            PutLE(p, 0, inputs, 2);
            PutLE(p, 4, outputs, 2);
            PutLE(p, 8, batteryVoltage, 2);
            PutLE(p, 10, acVoltage, 2);
            return p;
        }

        /// <summary>EventEx: 12 status bytes, then index, type, number, priority, group, member, count, text.</summary>
        public static byte[] EventPayload(byte index, byte type, byte number, string info)
        {
            List<byte> p = new List<byte>(new byte[12]);
            p.Add(index);
            p.Add(type);
            p.Add(number);
            p.Add(0);                               // priority
            p.Add(0);                               // group id
            p.Add(0);                               // group member (2 bytes)
            p.Add(0);
            p.Add(1);                               // count
            p.AddRange(Encoding.ASCII.GetBytes(info ?? ""));
            p.Add(0);
            return p.ToArray();
        }

        /// <summary>A frame as it goes out on the line: marker 0x5A 0xA5 first, every byte bit-reversed.</summary>
        public static byte[] OnLine(byte[] frame)
        {
            byte[] line = new byte[frame.Length + 2];
            line[0] = FRAME_BEGIN_1;
            line[1] = FRAME_BEGIN_2;
            Array.Copy(frame, 0, line, 2, frame.Length);
            for (int i = 0; i < line.Length; i++)
                line[i] = Checksums.ReverseBits(line[i]);
            return line;
        }

        /// <summary>
        /// Appends a frame to the event history in image[begin, end). Each page starts with the
        /// mark AA 55 55 AA, (version 1: 4 more bytes,) its sequence number and that number's
        /// complement; entries are a guard byte, CRC-32, data length, (version 1: 5 more bytes,)
        /// data; an end mark follows the last one. The page with the highest sequence number is
        /// written on; when full the next page (circular) is erased and numbered one higher.
        /// </summary>
        public static void AppendHistory(byte[] image, int begin, int end, int version, byte[] frame)
        {
            int pageSize = version == 2 ? 4096 : 1024;
            int extra = version == 1 ? 4 : 0;
            int header = (version == 0 || version == 2) ? 9 : 14;
            if (begin < 0 || end > image.Length || end - begin < pageSize)
                return;
            int pages = (end - begin) / pageSize;
            int current = -1;
            int sq = 0;
            for (int p = 0; p < pages; p++)
            {
                int a = begin + p * pageSize;
                if (IsPageStart(image, a))
                {
                    int pageSq = (int)GetLE(image, a + 4 + extra, 4);
                    if (current < 0 || pageSq > sq)
                    {
                        current = p;
                        sq = pageSq;
                    }
                }
            }
            int pos = -1;
            if (current >= 0)
            {
                int pageEnd = begin + (current + 1) * pageSize;
                pos = begin + current * pageSize + 4 + extra + 8;
                while (pos + header < pageEnd && image[pos] == GUARD_MARK)
                    pos += header + (int)GetLE(image, pos + 5, 4);
                if (pos + header + frame.Length + 1 > pageEnd)
                    pos = -1;
            }
            if (pos < 0)
            {
                current = (current + 1) % pages;
                sq++;
                int a = begin + current * pageSize;
                for (int i = a; i < a + pageSize; i++)
                    image[i] = 0xFF;
                image[a] = PAGE_MARK_1;
                image[a + 1] = PAGE_MARK_2;
                image[a + 2] = PAGE_MARK_2;
                image[a + 3] = PAGE_MARK_1;
                for (int i = 0; i < extra; i++)
                    image[a + 4 + i] = 0;
                PutLE(image, a + 4 + extra, (uint)sq, 4);
                PutLE(image, a + 8 + extra, (uint)~sq, 4);
                pos = a + 4 + extra + 8;
            }
            image[pos] = GUARD_MARK;
            PutLE(image, pos + 5, (uint)frame.Length, 4);
            for (int i = 9; i < header; i++)
                image[pos + i] = 0;
            Array.Copy(frame, 0, image, pos + header, frame.Length);
            PutLE(image, pos + 1, Checksums.Crc32(image, pos + 5, header - 5 + frame.Length), 4);
            image[pos + header + frame.Length] = END_MARK;
        }

        private static bool IsPageStart(byte[] image, int a)
        {
            return image[a] == PAGE_MARK_1 && image[a + 1] == PAGE_MARK_2 && image[a + 2] == PAGE_MARK_2 && image[a + 3] == PAGE_MARK_1;
        }

        public static void PutLE(byte[] buffer, int offset, uint value, int count)
        {
            for (int i = 0; i < count; i++)
                buffer[offset + i] = (byte)(value >> (8 * i));
        }

        public static uint GetLE(byte[] buffer, int offset, int count)
        {
            uint value = 0;
            for (int i = 0; i < count; i++)
                value |= (uint)buffer[offset + i] << (8 * i);
            return value;
        }
    }
}
