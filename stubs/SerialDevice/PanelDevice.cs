// Stand-in for the alarm panel device on the other end of a serial line (the device is a host
// these machines lack). This file: the device itself, its flash image, RAM buffer, identity
// table, clock, outputs, wireless devices and firmware, and its answer to each SNAP request.
// Requests and answers are written from the program's callers: RSSnap.cs (main window) and
// SnapCommands/SnapPacket_* (Configurator.Logic); the comment of each request names them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SerialDevice
{
    public class PanelDevice
    {
        // Identity table ids asked with 'C' (the program's DeviceInfo enum).
        public const int ID_FVERSION = 0, ID_FLASH_SIZE = 2, ID_SERIAL = 3, ID_SERIALH = 4, ID_PROD_ID = 6, ID_PROD_VER = 7,
            ID_PROD_DESC = 8, ID_BOARD_VER = 11, ID_BOARD_DESC = 12, ID_EFLASH_SIZE = 13, ID_MAP_BLOCK_SIZE = 23,
            ID_SNAP_SOFT_MODULES = 24, ID_EFIFO_BEGIN = 27, ID_EFIFO_END = 28, ID_EFIFO_VERSION = 39, ID_REF_STRING = 44,
            ID_CONFIG_ENCODED = 16, ID_USERS_BEGIN = 46, ID_USERS_END = 47;
        private const int MAX_WIRELESS = 9;
        private const int CPX_USERS_SIZE = 144;

        public readonly Dictionary<int, uint> Info = new Dictionary<int, uint>();
        public readonly Dictionary<int, string> Texts = new Dictionary<int, string>();
        public string ServiceCode = "1234";
        public string InstallerCode = "";
        public string FirmwareCode = "";
        public string ImagePath;
        public byte[] Image;
        public bool ImageDirty;
        public GsmModule Gsm;
        public readonly List<uint> HeardWireless = new List<uint>();

        /// <summary>Event frames to send live in diagnostic mode (also kept in the history pages).</summary>
        public readonly Queue<byte[]> LiveEvents = new Queue<byte[]>();
        public bool DiagnosticMode;
        public int Outputs;

        private readonly byte[] _ram = new byte[512];
        private byte[] _exBuffer = new byte[0];
        private byte[] _pendingConfig;
        private readonly List<byte> _firmwareUpdate = new List<byte>();
        private bool _firmwareSwapped;
        private bool _newFirmwareRunning;
        private bool _configChanged;
        private TimeSpan _clockOffset = TimeSpan.Zero;
        private bool _listening;
        private ushort _wirelessCounter = 1;
        private readonly List<byte[]> _remotes = new List<byte[]>();
        private readonly List<byte[]> _wirelessInputs = new List<byte[]>();
        private byte _eventIndex;

        public PanelDevice()
        {
            // A device of type LX20B (family LX, internal and event memory, version x.2.2.9, new
            // binary layout), with the event history at 0x10000-0x20000 in 1024-byte pages.
            Info[ID_FVERSION] = 0x00020104;
            Info[1] = 0x00010000;                   // boot loader version
            Info[ID_FLASH_SIZE] = 0x00004000;
            Info[ID_SERIAL] = 1234567;
            Info[5] = 1;                            // product vendor
            Info[ID_PROD_ID] = 0x00100003;
            Info[ID_PROD_VER] = 0x00020209;
            Info[9] = 1;                            // board vendor
            Info[10] = 1;                           // board id
            Info[ID_BOARD_VER] = 0x00010000;
            Info[ID_EFLASH_SIZE] = 0x00040000;
            Info[14] = 0x1000;                      // flash page size
            Info[15] = 0;                           // image signed
            Info[17] = 0x100;                       // largest SNAP data
            Info[ID_MAP_BLOCK_SIZE] = 0x1E00;
            Info[ID_SNAP_SOFT_MODULES] = 0x8000;
            Info[ID_EFIFO_BEGIN] = 0x10000;
            Info[ID_EFIFO_END] = 0x20000;
            Info[29] = 0x10000;                     // LX event FIFO begin
            Info[ID_EFIFO_VERSION] = 0;
            Info[45] = 0;                           // non-volatile table version
            Info[ID_USERS_BEGIN] = 0x8000;
            Info[ID_USERS_END] = 0xC000;
            Texts[ID_PROD_DESC] = "Alarm panel (serial-line stand-in)";
            Texts[ID_BOARD_DESC] = "Main board (serial-line stand-in)";
        }

        /// <summary>Reads the flash image file, or makes an erased one (all 0xFF) of the flash size.</summary>
        public void LoadImage(string path)
        {
            ImagePath = path;
            Info[ID_SERIALH] = Info[ID_SERIAL];
            int size = (int)Info[ID_EFLASH_SIZE];
            byte[] file = path != null && File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
            Image = new byte[Math.Max(size, file.Length)];
            for (int i = file.Length; i < Image.Length; i++)
                Image[i] = 0xFF;
            Array.Copy(file, Image, file.Length);
            Info[ID_EFLASH_SIZE] = (uint)Image.Length;
            ImageDirty = file.Length != Image.Length;
        }

        public void SaveImage()
        {
            if (ImagePath != null)
                File.WriteAllBytes(ImagePath, Image);
            ImageDirty = false;
        }

        public DateTime Clock
        {
            get { return DateTime.UtcNow + _clockOffset; }
        }

        public uint SerialNumber
        {
            get { return Info[ID_SERIAL]; }
        }

        /// <summary>
        /// Answers one SNAP request addressed to the device: the reply data, or null for a
        /// request that gets no reply ('Z'). Nak is set for a request the device refuses.
        /// </summary>
        public byte[] Handle(byte[] d, out bool nak)
        {
            nak = false;
            DiagnosticMode = false;
            char cmd = (char)d[0];
            if (cmd != 'B' && cmd != 'W' && cmd != 'c')
                LogConfigurationChange();
            switch (cmd)
            {
                case 'P': return CheckPin(d);
                case 'C': return DeviceInfo(d);
                case 'E': return ReadExBuffer(d);
                case 'G': return ReadMemory(d, ref nak);
                case 'B': return WriteRam(d);
                case 'W':
                case 'c':
                case 'f': return SaveRam(d);
                case 's': return SwapConfig();
                case 'b': return FirmwareBlock(d);
                case 'u': return SwapFirmware();
                case 'y': return new byte[] { (byte)'y', (byte)(_newFirmwareRunning ? '1' : '0') };
                case 'd': return SetTime(d);
                case 'O': return SetOutputs(d);
                case 'M': return ModemCommand(d);
                case 'j': return CpxUsers(d, ref nak);
                case 'K': return Wireless(d, ref nak);
                case 'Z': return null;
            }
            nak = true;
            return new byte[0];
        }

        /// <summary>'P' PIN NUL (RSSnap.SnapCommand_CheckPIN, SnapCommands.CheckPIN/CheckFirmwareCode):
        /// 'P' then '1' service code, '2' installer code, '4' firmware code, '0' refused.</summary>
        private byte[] CheckPin(byte[] d)
        {
            string pin = ZeroTerminated(d, 1);
            char level = '0';
            if (pin == ServiceCode)
                level = '1';
            else if (InstallerCode.Length > 0 && pin == InstallerCode)
                level = '2';
            else if (FirmwareCode.Length > 0 && pin == FirmwareCode)
                level = '4';
            LogEvent(EventLog.EVENT_ACCESS_CODE, (byte)(level == '0' ? 0 : 1), level == '0' ? "access code refused" : "access code accepted");
            return new byte[] { (byte)'P', (byte)level };
        }

        private bool PinOk(string pin)
        {
            return pin == ServiceCode || (InstallerCode.Length > 0 && pin == InstallerCode);
        }

        /// <summary>'C' two hex digits NUL (RSSnap.SnapCommand_DeviceInfo/_DeviceInfoFromBuffer,
        /// SnapCommands.GetDeviceInfo/DeviceInfoFromBuffer): 'C', the id echoed, '1' (or '0' for an
        /// unknown id), the value as 8 hex digits. A text id puts its text in the buffer that 'E'
        /// reads and gives its length. Id 16 (configuration encoded) comes from the image unless
        /// given on the command line.</summary>
        private byte[] DeviceInfo(byte[] d)
        {
            int id;
            int.TryParse(Encoding.ASCII.GetString(d, 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out id);
            uint value = 0;
            char status = '1';
            string text;
            if (Texts.TryGetValue(id, out text))
            {
                _exBuffer = Encoding.ASCII.GetBytes(text);
                value = (uint)_exBuffer.Length;
            }
            else if (id == ID_CONFIG_ENCODED && !Info.ContainsKey(id))
                value = ConfigEncoded() ? 1u : 0u;
            else if (!Info.TryGetValue(id, out value))
                status = '0';
            byte[] reply = new byte[12];
            reply[0] = (byte)'C';
            reply[1] = d[1];
            reply[2] = d[2];
            reply[3] = (byte)status;
            Encoding.ASCII.GetBytes(value.ToString("X8"), 0, 8, reply, 4);
            return reply;
        }

        /// <summary>Whether the configuration in the flash is encoded with the serial number: the
        /// encoding bit of the flags in the configuration choice record at address 0 (big-endian,
        /// after the two header addresses).</summary>
        private bool ConfigEncoded()
        {
            long flags = GetBE(Image, 8, 4);
            return flags != 0xFFFFFFFF && (flags & 1) != 0;
        }

        /// <summary>'E' offset length (RSSnap.GetPacket_E, SnapPacket_E): 'E', offset, the length
        /// given, the bytes of the buffer filled by the last 'C' text id or 'M'.</summary>
        private byte[] ReadExBuffer(byte[] d)
        {
            int offset = d[1];
            int length = Math.Max(0, Math.Min(d[2], Math.Min(253, _exBuffer.Length - offset)));
            byte[] reply = new byte[3 + length];
            reply[0] = (byte)'E';
            reply[1] = (byte)offset;
            reply[2] = (byte)length;
            if (length > 0)
                Array.Copy(_exBuffer, offset, reply, 3, length);
            return reply;
        }

        /// <summary>'G' address(4, big-endian) length PIN NUL (RSSnap.SnapCommand_G/_G_READMEM,
        /// SnapCommands.GetMemoryMap/GetDeviceMemoryMapPart): 'G', address, length, the bytes.
        /// A wrong PIN or more than 250 bytes is refused (NAK); unwritten flash reads 0xFF.</summary>
        private byte[] ReadMemory(byte[] d, ref bool nak)
        {
            int address = (int)GetBE(d, 1, 4);
            int length = d[5];
            if (!PinOk(ZeroTerminated(d, 6)) || length > 250)
            {
                nak = true;
                return new byte[0];
            }
            byte[] reply = new byte[6 + length];
            Array.Copy(d, 0, reply, 0, 6);
            for (int i = 0; i < length; i++)
            {
                long a = (long)(uint)address + i;
                reply[6 + i] = a < Image.Length ? Image[a] : (byte)0xFF;
            }
            return reply;
        }

        /// <summary>'B' offset length data (RSSnap.GetPacket_B, SnapPacket_B): into the RAM buffer;
        /// answer 'B', offset, length.</summary>
        private byte[] WriteRam(byte[] d)
        {
            int offset = d[1];
            int length = Math.Min(d[2], Math.Min(d.Length - 3, _ram.Length - offset));
            Array.Copy(d, 3, _ram, offset, length);
            return new byte[] { (byte)'B', (byte)offset, (byte)length };
        }

        /// <summary>'W' / 'c' / 'f' address(4) offset length(2), big-endian (RSSnap.GetPacket_W,
        /// SnapPacket_W/_c/_f): store that much of the RAM buffer from offset at address: 'W' in
        /// the flash (saved to the image file), 'c' at that offset of the backup configuration
        /// block that 's' makes active, 'f' in the firmware update area. Answer the letter and '1', or '0' when it does
        /// not fit.</summary>
        private byte[] SaveRam(byte[] d)
        {
            char cmd = (char)d[0];
            long address = GetBE(d, 1, 4);
            int offset = d[5];
            int length = (int)GetBE(d, 6, 2);
            if (cmd == 'c')
                address += ConfigChoice()[1];
            bool fits = offset + length <= _ram.Length && (cmd == 'f' || address + length <= Image.Length);
            if (fits)
            {
                if (cmd == 'f')
                    PutFirmware((int)address, _ram, offset, length);
                else
                {
                    if (cmd == 'c' && _pendingConfig == null)
                        _pendingConfig = (byte[])Image.Clone();
                    Array.Copy(_ram, offset, cmd == 'c' ? _pendingConfig : Image, address, length);
                    ImageDirty |= cmd == 'W';
                    _configChanged |= cmd == 'W';
                }
            }
            return new byte[] { (byte)cmd, (byte)(fits ? '1' : '0') };
        }

        /// <summary>'s' (RSSnap.SnapCommand_SwapConfig, SnapCommands.SwapConfig): the backup
        /// configuration written with 'c' becomes the active one: "s1"; "s0" when none was written.
        /// The configuration choice records (at 0 and 0x100: primary block address, backup block
        /// address, flags, CRC-32 of those 12 bytes, big-endian) swap the two block addresses.</summary>
        private byte[] SwapConfig()
        {
            bool swapped = _pendingConfig != null;
            if (swapped)
            {
                uint[] choice = ConfigChoice();
                for (int record = 0; record <= 0x100; record += 0x100)
                {
                    PutBE(_pendingConfig, record, choice[1]);
                    PutBE(_pendingConfig, record + 4, choice[0]);
                    PutBE(_pendingConfig, record + 8, choice[2]);
                    PutBE(_pendingConfig, record + 12, Checksums.Crc32(_pendingConfig, record, 12));
                }
                Image = _pendingConfig;
                _pendingConfig = null;
                ImageDirty = true;
                _configChanged = true;
                LogConfigurationChange();
            }
            return new byte[] { (byte)'s', (byte)(swapped ? '1' : '0') };
        }

        /// <summary>'b' address(4) length(2) data (RSSnap.GetPacket_b, SnapPacket_b): a firmware
        /// block at that offset of the update area; answer "b1".</summary>
        private byte[] FirmwareBlock(byte[] d)
        {
            int address = (int)GetBE(d, 1, 4);
            int length = Math.Min((int)GetBE(d, 5, 2), d.Length - 7);
            PutFirmware(address, d, 7, length);
            return new byte[] { (byte)'b', (byte)'1' };
        }

        private void PutFirmware(int address, byte[] source, int offset, int length)
        {
            if (address == 0)
                _firmwareUpdate.Clear();
            while (_firmwareUpdate.Count < address + length)
                _firmwareUpdate.Add(0xFF);
            for (int i = 0; i < length; i++)
                _firmwareUpdate[address + i] = source[offset + i];
        }

        /// <summary>'u' (RSSnap.SnapCommand_SwapFirmware, SnapCommands.SwapFirmware): the received
        /// firmware is made the one to start on the next reset: "u1"; "u0" when none was received.</summary>
        private byte[] SwapFirmware()
        {
            _firmwareSwapped = _firmwareUpdate.Count > 0;
            return new byte[] { (byte)'u', (byte)(_firmwareSwapped ? '1' : '0') };
        }

        /// <summary>
        /// 'Z' (RSSnap.SnapCommand_ResetDevice, SnapCommands.ResetDevice): the device restarts.
        /// Returns true when it starts on newly received firmware; otherwise its boot loader will
        /// wait for an XMODEM transfer for a moment.
        /// </summary>
        public bool Reset()
        {
            bool newFirmware = _firmwareSwapped;
            if (newFirmware)
                InstallFirmware(_firmwareUpdate.ToArray());
            _firmwareSwapped = false;
            _pendingConfig = null;
            _exBuffer = new byte[0];
            _listening = false;
            Gsm.OutputsChanged(Outputs, 0);
            Outputs = 0;
            DiagnosticMode = false;
            LogEvent(EventLog.EVENT_NOTIFICATION, EventLog.NOTE_STARTUP, "restart");
            return newFirmware;
        }

        /// <summary>Firmware received by 'b'/'f' and 'u', or by XMODEM in the boot loader: kept
        /// beside the image file; from now on 'y' is answered "y1".</summary>
        public void InstallFirmware(byte[] firmware)
        {
            if (ImagePath != null)
                File.WriteAllBytes(ImagePath + ".firmware", firmware);
            _newFirmwareRunning = true;
            LogEvent(EventLog.EVENT_NOTIFICATION, EventLog.NOTE_FIRMWARE_CHANGED, "firmware " + firmware.Length + " bytes");
        }

        /// <summary>'d' "yy-MM-dd,HH:mm:ss" (RSSnap.SnapCommand_SetTime, SnapCommands.SetTime): sets
        /// the clock the event frames carry; "d1", or "d0" for a time it cannot read.</summary>
        private byte[] SetTime(byte[] d)
        {
            DateTime time;
            bool ok = DateTime.TryParseExact(Encoding.ASCII.GetString(d, 1, 17), "yy-MM-dd,HH:mm:ss",
                CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
            if (ok)
            {
                _clockOffset = time - DateTime.UtcNow;
                LogEvent(EventLog.EVENT_NOTIFICATION, EventLog.NOTE_TIME_UPDATE, time.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return new byte[] { (byte)'d', (byte)(ok ? '1' : '0') };
        }

        /// <summary>'O' two hex digits (RSSnap.SnapCommand_SetOutput, SnapCommands.SetOutput): sets
        /// the outputs (output 3 powers the GSM module, output 6 is its power key); answer 'O' and
        /// the value echoed.</summary>
        private byte[] SetOutputs(byte[] d)
        {
            int outputs;
            if (!int.TryParse(Encoding.ASCII.GetString(d, 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out outputs))
                outputs = Outputs;
            for (int i = 0; i < 8; i++)
                if (((Outputs ^ outputs) & (1 << i)) != 0)
                    LogEvent((outputs & (1 << i)) != 0 ? EventLog.EVENT_OUTPUT_ON : EventLog.EVENT_OUTPUT_OFF, (byte)i, "");
            Gsm.OutputsChanged(Outputs, outputs);
            Outputs = outputs;
            return new byte[] { (byte)'O', d[1], d[2] };
        }

        /// <summary>'M' wait(8 hex digits, tens of ms) expected-text (RSSnap.SnapCommand_SendModemCommand,
        /// SnapCommands.SendModemCommand, after 'B' put the command line in RAM): the GSM module runs
        /// the command; its answer goes to the buffer 'E' reads; answer 'M' and the answer's length
        /// as 2 hex digits (00 when the module is off).</summary>
        private byte[] ModemCommand(byte[] d)
        {
            string command = ZeroTerminated(_ram, 0);
            string answer = Gsm.Execute(command);
            _exBuffer = Encoding.ASCII.GetBytes(answer.Length > 253 ? answer.Substring(0, 253) : answer);
            return Encoding.ASCII.GetBytes("M" + _exBuffer.Length.ToString("X2"));
        }

        /// <summary>"jr" / "jw" users (RSSnap.SnapCommand_GetCpxUsers/_SetCpxUsers, SnapPacket_jr/_jw):
        /// the 144-byte user table, kept in the flash at the users address. "jr" answers 'j', 'r',
        /// length, table; "jw" stores the table and answers 'j', 'w', '1'.</summary>
        private byte[] CpxUsers(byte[] d, ref bool nak)
        {
            int address = (int)Info[ID_USERS_BEGIN];
            if (address + CPX_USERS_SIZE > Image.Length || (d[1] != 'r' && d[1] != 'w'))
            {
                nak = true;
                return new byte[0];
            }
            if (d[1] == 'w')
            {
                Array.Copy(d, 2, Image, address, Math.Min(CPX_USERS_SIZE, d.Length - 2));
                ImageDirty = true;
                return new byte[] { (byte)'j', (byte)'w', (byte)'1' };
            }
            byte[] reply = new byte[3 + CPX_USERS_SIZE];
            reply[0] = (byte)'j';
            reply[1] = (byte)'r';
            reply[2] = CPX_USERS_SIZE;
            Array.Copy(Image, address, reply, 3, CPX_USERS_SIZE);
            return reply;
        }

        /// <summary>
        /// Wireless devices (RSSnap.SnapCommand_*WiLess*/_*Remote*, WiLessDeviceListen; SnapPacket_K*):
        /// "Ks"/"Kp" start/stop listening ("Ks1"/"Kp1"); "Kg" gives a device heard while listening
        /// ("Kg1" + 13 bytes: encrypted word, counter word, serial word, status): the first of the
        /// --wireless serials not yet added as an input or a remote, so each learning call hears
        /// the next device; "Kg0" when none is left;
        /// "Klk"/"Kld" list remotes/inputs (count, then 12-byte records line, serial, counter);
        /// "Kak"/"Kad" add a record ("...1", or "...0" and F full, I line taken, S serial taken);
        /// "Kdk"/"Kdd" remove by line ("...1", or "...0N").
        /// </summary>
        private byte[] Wireless(byte[] d, ref bool nak)
        {
            string name = Encoding.ASCII.GetString(d, 0, 3);
            List<byte[]> list = name[2] == 'k' ? _remotes : _wirelessInputs;
            if (name.StartsWith("Ks") || name.StartsWith("Kp"))
            {
                _listening = name[1] == 's';
                return new byte[] { d[0], d[1], (byte)'1' };
            }
            if (name.StartsWith("Kg"))
            {
                int next = HeardWireless.FindIndex(s => !_remotes.Exists(r => EventLog.GetLE(r, 4, 4) == (s & 0x0FFFFFFF))
                    && !_wirelessInputs.Exists(r => EventLog.GetLE(r, 4, 4) == (s & 0x0FFFFFFF)));
                if (!_listening || next < 0)
                    return new byte[] { d[0], d[1], (byte)'0' };
                byte[] heard = new byte[16];
                heard[0] = d[0];
                heard[1] = d[1];
                heard[2] = (byte)'1';
                uint serial = HeardWireless[next];
                EventLog.PutLE(heard, 3, serial * 2654435761u, 4);
                EventLog.PutLE(heard, 7, _wirelessCounter++, 4);
                EventLog.PutLE(heard, 11, serial & 0x0FFFFFFF, 4);
                return heard;
            }
            if (name == "Klk" || name == "Kld")
            {
                byte[] reply = new byte[4 + 12 * list.Count];
                Array.Copy(d, reply, 3);
                reply[3] = (byte)list.Count;
                for (int i = 0; i < list.Count; i++)
                    Array.Copy(list[i], 0, reply, 4 + 12 * i, 12);
                return reply;
            }
            if (name == "Kak" || name == "Kad")
            {
                byte[] record = new byte[12];
                Array.Copy(d, 3, record, 0, 12);
                char error = '\0';
                if (list.Count >= MAX_WIRELESS)
                    error = 'F';
                else if (list.Exists(r => EventLog.GetLE(r, 0, 4) == EventLog.GetLE(record, 0, 4)))
                    error = 'I';
                else if (list.Exists(r => EventLog.GetLE(r, 4, 4) == EventLog.GetLE(record, 4, 4)))
                    error = 'S';
                if (error == '\0')
                    list.Add(record);
                return error == '\0' ? new byte[] { d[0], d[1], d[2], (byte)'1' } : new byte[] { d[0], d[1], d[2], (byte)'0', (byte)error };
            }
            if (name == "Kdk" || name == "Kdd")
            {
                int removed = list.RemoveAll(r => EventLog.GetLE(r, 0, 4) == d[3]);
                return removed > 0 ? new byte[] { d[0], d[1], d[2], (byte)'1' } : new byte[] { d[0], d[1], d[2], (byte)'0', (byte)'N' };
            }
            nak = true;
            return new byte[0];
        }

        /// <summary>A configuration written with 'W' is logged once the writing requests end.</summary>
        public void LogConfigurationChange()
        {
            if (!_configChanged)
                return;
            _configChanged = false;
            LogEvent(EventLog.EVENT_NOTIFICATION, EventLog.NOTE_CONFIGURATION_CHANGED, "configuration written");
        }

        /// <summary>An event: kept in the history pages of the flash and queued for the live monitor.</summary>
        public void LogEvent(byte type, byte number, string info)
        {
            byte[] frame = EventLog.Frame(Clock, EventLog.FORMAT_EVENT_INFO_EX, EventLog.EventPayload(_eventIndex++, type, number, info));
            int begin = (int)Info[ID_EFIFO_BEGIN];
            int end = (int)Info[ID_EFIFO_END];
            if (begin > 0 && end <= Image.Length)
            {
                EventLog.AppendHistory(Image, begin, end, (int)Info[ID_EFIFO_VERSION], frame);
                ImageDirty = true;
            }
            LiveEvents.Enqueue(frame);
            while (LiveEvents.Count > 64)
                LiveEvents.Dequeue();
        }

        public byte[] DescFrame()
        {
            return EventLog.Frame(Clock, EventLog.FORMAT_DESC, EventLog.DescPayload(Info[ID_SERIAL], Info[ID_PROD_ID],
                Info[ID_PROD_VER], Info[ID_FVERSION], Info[ID_BOARD_VER], Info[ID_SNAP_SOFT_MODULES]));
        }

        public byte[] StatusFrame()
        {
            return EventLog.Frame(Clock, EventLog.FORMAT_STATUS, EventLog.StatusPayload(0, (ushort)Outputs, 1320, 2300));
        }

        private static string ZeroTerminated(byte[] d, int start)
        {
            int end = start;
            while (end < d.Length && d[end] != 0)
                end++;
            return Encoding.ASCII.GetString(d, start, end - start);
        }

        /// <summary>The configuration choice record at address 0 (primary block, backup block,
        /// flags); an erased flash has the program's defaults: blocks at 0x200 and at the next
        /// 4 KiB sector after one block, flags 0.</summary>
        private uint[] ConfigChoice()
        {
            if (GetBE(Image, 0, 4) == 0xFFFFFFFF)
                return new uint[] { 0x200, (0x200 + Info[ID_MAP_BLOCK_SIZE] + 0xFFF) & ~0xFFFu, 0 };
            return new uint[] { (uint)GetBE(Image, 0, 4), (uint)GetBE(Image, 4, 4), (uint)GetBE(Image, 8, 4) };
        }

        private static void PutBE(byte[] d, int offset, uint value)
        {
            for (int i = 0; i < 4; i++)
                d[offset + i] = (byte)(value >> (24 - 8 * i));
        }

        private static long GetBE(byte[] d, int offset, int count)
        {
            long value = 0;
            for (int i = 0; i < count; i++)
                value = (value << 8) | d[offset + i];
            return value;
        }
    }
}
