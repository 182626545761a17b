// Stand-in for the receiver server (a server that commands other machines, which these machines
// lack). This file: the server's link to the device it commands. The device is the serial-device
// stand-in's PanelDevice held in this process; each device command of the XML protocol is passed
// on to it as the SNAP requests it answers (its Handle), and data calls carry SNAP frames as they are.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using SerialDevice;

namespace ReceiverServer
{
    public class DeviceLink
    {
        private const int FIRST_BLOCK_ADDR = 0x200;     // configuration block when the choice record is blank
        private const int ID_LARGEST_DATA = 17, ID_EFIFO_BEGIN = 27, ID_EFIFO_END = 28, ID_SYS_EVENTS_BEGIN = 33,
            ID_SYS_EVENTS_END = 34, ID_EFIFO_VERSION = 39;
        private static readonly int[] TextIds = { 8, 12, 44 };   // product, board description, reference string
        private const int CHUNK = 128;

        private readonly PanelDevice _device;

        public DeviceLink(PanelDevice device)
        {
            _device = device;
        }

        /// <summary>GETATTRIBUTE=id: "ATTRIBUTE(id):0x" and 8 hex digits, or the text after
        /// "ATTRIBUTE(id):" for the text ids (as TCPServer parses them); null when the device does
        /// not know the id. The event range 33/34 is taken from the history pages when the
        /// device gives none.</summary>
        public string GetAttribute(int id)
        {
            lock (_device)
            {
                uint value;
                bool known = Info(id, out value);
                if (!known && (id == ID_SYS_EVENTS_BEGIN || id == ID_SYS_EVENTS_END))
                    known = EventRange(id, out value);
                if (!known)
                    return null;
                string prefix = "ATTRIBUTE(" + id + "):";
                if (Array.IndexOf(TextIds, id) < 0)
                    return prefix + "0x" + value.ToString("X8");
                StringBuilder text = new StringBuilder();
                while (text.Length < value)
                {
                    byte[] e = Request((byte)'E', (byte)text.Length, (byte)Math.Min(200, value - text.Length));
                    if (e == null || e.Length < 3 || e[2] == 0)
                        break;
                    text.Append(Encoding.ASCII.GetString(e, 3, e[2]));
                }
                return prefix + text;
            }
        }

        /// <summary>getDeviceRecvBufferSize: the largest SNAP data the device takes (id 17), 256 if it
        /// gives none.</summary>
        public int BufferSize()
        {
            uint value;
            lock (_device)
                return Info(ID_LARGEST_DATA, out value) && value > 0 ? (int)value : 256;
        }

        /// <summary>Mask 8: bytes [begin, end) of the active configuration block (the map the
        /// program keeps from FIRST_BLOCK_ADDR on). Mask 16: bytes [begin, end) of the flash.</summary>
        public byte[] Read(bool configuration, int begin, int end)
        {
            lock (_device)
            {
                int offset = configuration ? ConfigurationAddress() : 0;
                return ReadFlash(offset + begin, end - begin);
            }
        }

        /// <summary>Mask 1 (5 with the end flag, the last part): configuration bytes at begin of the
        /// active block, written into the device's flash ('B' + 'W' at the flash address, as over a
        /// cable). False when the device refuses.</summary>
        public bool WriteConfiguration(int begin, byte[] data, bool last)
        {
            lock (_device)
            {
                int address = ConfigurationAddress() + begin;
                for (int i = 0; i < data.Length; i += CHUNK)
                {
                    int length = Math.Min(CHUNK, data.Length - i);
                    List<byte> b = new List<byte> { (byte)'B', 0, (byte)length };
                    b.AddRange(Slice(data, i, length));
                    if (Request(b.ToArray()) == null)
                        return false;
                    byte[] w = Request((byte)'W', (byte)(address + i >> 24), (byte)(address + i >> 16), (byte)(address + i >> 8),
                        (byte)(address + i), 0, (byte)(length >> 8), (byte)length);
                    if (w == null || w[1] != '1')
                        return false;
                }
                if (last)
                    _device.LogConfigurationChange();
                Save();
                return true;
            }
        }

        /// <summary>Mask 2 (6 with the end flag): firmware bytes at begin of the file ('b'); the end
        /// flag makes it the firmware to start at the next reset ('u').</summary>
        public bool WriteFirmware(int begin, byte[] data, bool last)
        {
            lock (_device)
            {
                for (int i = 0; i < data.Length; i += CHUNK)
                {
                    int length = Math.Min(CHUNK, data.Length - i);
                    int address = begin + i;
                    List<byte> b = new List<byte> { (byte)'b', (byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address,
                        (byte)(length >> 8), (byte)length };
                    b.AddRange(Slice(data, i, length));
                    byte[] reply = Request(b.ToArray());
                    if (reply == null || reply[1] != '1')
                        return false;
                }
                if (last)
                {
                    byte[] u = Request((byte)'u');
                    if (u == null || u[1] != '1')
                        return false;
                }
                return true;
            }
        }

        /// <summary>RESET: the device restarts (on new firmware when one was made ready).</summary>
        public void Reset()
        {
            lock (_device)
            {
                _device.Reset();
                Save();
            }
        }

        /// <summary>A data call: the SNAP frames in the bytes the program sent are answered as the
        /// device answers them on its line; the answers go back in one piece.</summary>
        public byte[] DataCall(SnapReader reader, byte[] request)
        {
            List<byte> answer = new List<byte>();
            lock (_device)
            {
                reader.Feed(request);
                SnapFrame frame;
                while ((frame = reader.Next()) != null)
                {
                    if (frame.Destination != SnapFrame.DEVICE_ADDRESS || frame.Data.Length == 0)
                        continue;
                    bool nak = !frame.CrcOk;
                    byte[] data = nak ? new byte[0] : _device.Handle(frame.Data, out nak);
                    if (data == null)
                        _device.Reset();
                    else
                        answer.AddRange(SnapFrame.Reply(data, nak));
                }
                Save();
            }
            return answer.ToArray();
        }

        private bool Info(int id, out uint value)
        {
            value = 0;
            byte[] c = Request(Encoding.ASCII.GetBytes("C" + id.ToString("X2") + "\0"));
            return c != null && c.Length >= 12 && c[3] == '1' &&
                uint.TryParse(Encoding.ASCII.GetString(c, 4, 8), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>Events begin / end (ids 33 / 34) from the history pages of the event FIFO: the
        /// page with the lowest sequence number and the end of the page with the highest (the page
        /// marks and numbers the device writes, stubs/SerialDevice EventLog). With no page, both are
        /// the FIFO begin.</summary>
        private bool EventRange(int id, out uint value)
        {
            uint begin, end, version;
            value = 0;
            if (!Info(ID_EFIFO_BEGIN, out begin) || !Info(ID_EFIFO_END, out end) || begin >= end)
                return false;
            Info(ID_EFIFO_VERSION, out version);
            int pageSize = version == 2 ? 4096 : 1024;
            int extra = version == 1 ? 4 : 0;
            long oldestSq = long.MaxValue, newestSq = long.MinValue;
            uint oldest = begin, newest = begin - (uint)pageSize;
            for (uint a = begin; a + pageSize <= end; a += (uint)pageSize)
            {
                byte[] head = ReadFlash((int)a, 8 + extra);
                if (head[0] != 0xAA || head[1] != 0x55 || head[2] != 0x55 || head[3] != 0xAA)
                    continue;
                long sq = BitConverter.ToUInt32(head, 4 + extra);
                if (sq < oldestSq) { oldestSq = sq; oldest = a; }
                if (sq > newestSq) { newestSq = sq; newest = a; }
            }
            value = id == ID_SYS_EVENTS_BEGIN ? oldest : (newestSq == long.MinValue ? begin : newest + (uint)pageSize);
            return true;
        }

        /// <summary>The active configuration header address from the configuration choice record at
        /// address 0 (big-endian), FIRST_BLOCK_ADDR when the record is blank.</summary>
        private int ConfigurationAddress()
        {
            byte[] choice = ReadFlash(0, 4);
            long address = ((long)choice[0] << 24) | ((long)choice[1] << 16) | ((long)choice[2] << 8) | choice[3];
            return address > 0 && address < _device.Image.Length ? (int)address : FIRST_BLOCK_ADDR;
        }

        /// <summary>'G' reads (at most 250 bytes each), with the device's own code: the server's
        /// command is carried out by the device itself.</summary>
        private byte[] ReadFlash(int address, int length)
        {
            byte[] data = new byte[Math.Max(0, length)];
            for (int i = 0; i < data.Length; i += 250)
            {
                int n = Math.Min(250, data.Length - i);
                int a = address + i;
                List<byte> g = new List<byte> { (byte)'G', (byte)(a >> 24), (byte)(a >> 16), (byte)(a >> 8), (byte)a, (byte)n };
                g.AddRange(Encoding.ASCII.GetBytes(_device.ServiceCode + "\0"));
                byte[] reply = Request(g.ToArray());
                if (reply == null)
                    throw new InvalidOperationException("device refused reading " + a.ToString("X"));
                Array.Copy(reply, 6, data, i, n);
            }
            return data;
        }

        /// <summary>One SNAP request to the device: its answer, or null when it refuses (NAK).</summary>
        private byte[] Request(params byte[] data)
        {
            bool nak;
            byte[] reply = _device.Handle(data, out nak);
            return nak ? null : reply;
        }

        private void Save()
        {
            if (_device.ImageDirty && _device.ImagePath != null)
                _device.SaveImage();
        }

        private static byte[] Slice(byte[] data, int offset, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(data, offset, part, 0, length);
            return part;
        }
    }
}
