// Stand-in for the alarm panel device on the other end of a serial line: the device is a host
// these machines lack. This program sits on the device end of a pseudo-terminal pair (see
// serial-line.sh and ptyshim.c), holds a device's flash image and answers the requests the
// program's protocol code sends (PanelDevice.cs), streams event frames in diagnostic mode, and
// takes firmware by XMODEM in its boot loader after a reset.
//
//   mono SerialDevice.exe --port PATH [--peer PATH] [--image FILE] [--code CODE]
//        [--installer-code CODE] [--firmware-code CODE] [--info ID=HEX]... [--text ID=TEXT]...
//        [--sim-pin PIN] [--sim-number NUMBER] [--modem-on] [--wireless SERIAL_HEX]...
//        [--monitor] [--interval MS] [--frames 006] [--call-dir DIR]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace SerialDevice
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            PanelDevice device = new PanelDevice();
            string port = null, peer = null, image = null, simPin = "", simNumber = "", callDir = null;
            bool monitor = false, modemOn = false;
            int interval = 1000;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string option = args[i];
                    if (option == "--monitor") { monitor = true; continue; }
                    if (option == "--modem-on") { modemOn = true; continue; }
                    if (i + 1 >= args.Length)
                        throw new ArgumentException("missing value of " + option);
                    string value = args[++i];
                    switch (option)
                    {
                        case "--port": port = value; break;
                        case "--peer": peer = value; break;
                        case "--image": image = value; break;
                        case "--code": device.ServiceCode = value; break;
                        case "--installer-code": device.InstallerCode = value; break;
                        case "--firmware-code": device.FirmwareCode = value; break;
                        case "--sim-pin": simPin = value; break;
                        case "--sim-number": simNumber = value; break;
                        case "--call-dir": callDir = value; break;
                        case "--interval": interval = int.Parse(value); break;
                        case "--frames": EventLog.Frames006 = value == "006"; break;
                        case "--wireless": device.HeardWireless.Add(uint.Parse(value, NumberStyles.HexNumber)); break;
                        case "--info":
                            string[] info = value.Split('=');
                            device.Info[int.Parse(info[0])] = uint.Parse(info[1], NumberStyles.HexNumber);
                            break;
                        case "--text":
                            int eq = value.IndexOf('=');
                            device.Texts[int.Parse(value.Substring(0, eq))] = value.Substring(eq + 1);
                            break;
                        default: throw new ArgumentException("unknown option " + option);
                    }
                }
                if (port == null)
                    throw new ArgumentException("--port is required");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("SerialDevice: " + e.Message);
                Console.Error.WriteLine("usage: SerialDevice.exe --port PATH [--peer PATH] [--image FILE] [--code CODE] [--installer-code CODE] [--firmware-code CODE] [--info ID=HEX]... [--text ID=TEXT]... [--sim-pin PIN] [--sim-number NUMBER] [--modem-on] [--wireless SERIAL_HEX]... [--monitor] [--interval MS] [--frames 006] [--call-dir DIR]");
                return 2;
            }
            device.Gsm = new GsmModule(simPin, simNumber);
            device.Gsm.CallDir = callDir;
            if (modemOn)
            {
                device.Gsm.OutputsChanged(0, 0x48);
                device.Gsm.OutputsChanged(0x48, 0x08);
            }
            device.LoadImage(image);

            SerialPort line = new SerialPort(port, 115200, Parity.None, 8, StopBits.One);
            line.WriteTimeout = 2000;
            line.Open();
            Console.WriteLine("SerialDevice: on " + port + ", image " + (image ?? "(memory only)") + ", " + device.Image.Length + " bytes");
            new DeviceLine(device, line, peer, monitor, interval).Run();
            return 0;
        }
    }

    /// <summary>
    /// The device's side of the line: reads requests, answers them, and in between sends event
    /// frames (diagnostic mode) or the boot loader's XMODEM 'C' (after a reset).
    /// </summary>
    public class DeviceLine
    {
        private const byte MINIPROG_DIAGNOSTIC = 0x03;
        private const byte MINIPROG_PROGRAMMING = 0x0C;
        private const byte SOH = 0x01, STX = 0x02, EOT = 0x04, ACK = 0x06, NAK = 0x15, XMODEM_START = 0x43;
        private const int REBOOT_MS = 300;
        private const int BOOTLOADER_MS = 3000;

        private readonly PanelDevice _device;
        private readonly SerialPort _line;
        private readonly string _peer;
        private readonly bool _monitor;
        private readonly int _interval;
        private readonly SnapReader _reader = new SnapReader();

        private DateTime _lastInput = DateTime.UtcNow;
        private DateTime _nextFrame = DateTime.MaxValue;
        private int _frameCount;
        private DateTime _peerChecked = DateTime.MinValue;
        private bool _peerOpen;
        private DateTime _rebootUntil = DateTime.MinValue;
        private DateTime _bootloaderUntil = DateTime.MinValue;
        private DateTime _nextStart = DateTime.MinValue;
        private bool _xmodem;
        private int _xmodemBlock;
        private readonly List<byte> _xmodemBytes = new List<byte>();
        private readonly List<byte> _firmware = new List<byte>();
        private readonly Dictionary<string, bool> _preloads = new Dictionary<string, bool>();
        private readonly byte[] _environment = new byte[65536];
        private readonly string _self = System.Diagnostics.Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture);

        public DeviceLine(PanelDevice device, SerialPort line, string peer, bool monitor, int interval)
        {
            _device = device;
            _line = line;
            _peer = peer;
            _monitor = monitor;
            _interval = interval;
            _peerOpen = peer == null;
            if (monitor)
                StartDiagnostic();
        }

        public void Run()
        {
            while (true)
            {
                byte[] input = null;
                int count = _line.BytesToRead;
                if (count > 0)
                {
                    input = new byte[count];
                    count = _line.Read(input, 0, count);
                    Array.Resize(ref input, count);
                    _lastInput = DateTime.UtcNow;
                }
                DateTime now = DateTime.UtcNow;
                CheckPeer(now);
                if (now < _rebootUntil)
                    input = null;                                   // restarting: the line is not read
                else if (input != null && (_xmodem || now < _bootloaderUntil))
                    input = BootLoader(input);
                if (input != null)
                {
                    _reader.Feed(input);
                    SnapFrame frame;
                    while ((frame = _reader.Next()) != null)
                        Answer(frame);
                }
                if (!_xmodem && now >= _rebootUntil && now < _bootloaderUntil && now >= _nextStart && _peerOpen)
                {
                    Send(new byte[] { XMODEM_START });
                    _nextStart = now.AddMilliseconds(1000);
                }
                if (_xmodem && (now - _lastInput).TotalMilliseconds > 10000)
                    _xmodem = false;                                // transfer abandoned
                if (_device.DiagnosticMode && now >= _nextFrame)
                    SendEventFrames(now);
                if (_device.ImageDirty && (now - _lastInput).TotalMilliseconds > 100)
                {
                    _device.LogConfigurationChange();
                    _device.SaveImage();
                }
                if (input == null)
                    Thread.Sleep(5);
            }
        }

        private void Answer(SnapFrame frame)
        {
            if (!frame.CrcOk)
            {
                Console.Error.WriteLine("SerialDevice: request with a wrong CRC refused");
                Send(SnapFrame.Reply(new byte[0], true));
                return;
            }
            if (frame.Destination == SnapFrame.MINIPROG_ADDRESS)
            {
                // The programming adapter's mode requests (RSSnap.Send_SetDiagnosticModeRequest /
                // Send_SetProgrammingModeRequest, SnapPacket_MiniProg): no answer.
                if (frame.Data.Length > 0 && frame.Data[0] == MINIPROG_DIAGNOSTIC)
                    StartDiagnostic();
                else if (frame.Data.Length > 0 && frame.Data[0] == MINIPROG_PROGRAMMING)
                    _device.DiagnosticMode = false;
                return;
            }
            if (frame.Destination != SnapFrame.DEVICE_ADDRESS || frame.Data.Length == 0)
                return;
            bool nak;
            byte[] reply;
            try
            {
                reply = _device.Handle(frame.Data, out nak);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("SerialDevice: request '" + (char)frame.Data[0] + "' refused: " + e.Message);
                reply = new byte[0];
                nak = true;
            }
            if (reply != null)
            {
                Send(SnapFrame.Reply(reply, nak));
                return;
            }
            // 'Z': restart; on new firmware it runs it, otherwise its boot loader waits for XMODEM.
            DateTime now = DateTime.UtcNow;
            _rebootUntil = now.AddMilliseconds(REBOOT_MS);
            _bootloaderUntil = _device.Reset() ? DateTime.MinValue : _rebootUntil.AddMilliseconds(BOOTLOADER_MS);
            _nextStart = _rebootUntil;
            _reader.Clear();
        }

        private void StartDiagnostic()
        {
            _device.DiagnosticMode = true;
            _frameCount = 0;
            _nextFrame = DateTime.UtcNow.AddMilliseconds(_interval);
        }

        /// <summary>Diagnostic mode: every interval the status, the events since, and every tenth
        /// time the device description, while the far end of the line is open.</summary>
        private void SendEventFrames(DateTime now)
        {
            _nextFrame = now.AddMilliseconds(_interval);
            if (!_peerOpen)
                return;
            if (_frameCount++ % 10 == 0)
                Send(EventLog.OnLine(_device.DescFrame()));
            Send(EventLog.OnLine(_device.StatusFrame()));
            while (_device.LiveEvents.Count > 0)
                Send(EventLog.OnLine(_device.LiveEvents.Dequeue()));
        }

        /// <summary>
        /// Boot loader after a reset: 'C' once a second while it waits; then XMODEM blocks
        /// (SOH + 128 or STX + 1024 bytes, block number and complement before, CRC-16 after),
        /// each answered ACK or NAK, up to EOT (a lone byte, or an STX block holding EOT).
        /// Bytes that start no transfer are handed back as SNAP input.
        /// </summary>
        private byte[] BootLoader(byte[] input)
        {
            if (!_xmodem)
            {
                if (input[0] != SOH && input[0] != STX)
                {
                    _bootloaderUntil = DateTime.MinValue;
                    return input;
                }
                _xmodem = true;
                _xmodemBlock = 1;
                _xmodemBytes.Clear();
                _firmware.Clear();
            }
            _xmodemBytes.AddRange(input);
            while (_xmodemBytes.Count > 0)
            {
                byte first = _xmodemBytes[0];
                if (first == EOT)
                {
                    EndTransfer();
                    return null;
                }
                if (first != SOH && first != STX)
                {
                    _xmodemBytes.RemoveAt(0);
                    continue;
                }
                int size = first == STX ? 1024 : 128;
                if (_xmodemBytes.Count < size + 5)
                    return null;
                byte[] block = _xmodemBytes.GetRange(0, size + 5).ToArray();
                _xmodemBytes.RemoveRange(0, size + 5);
                ushort crc = (ushort)((block[size + 3] << 8) | block[size + 4]);
                bool ok = block[1] == (byte)_xmodemBlock && block[2] == (byte)~_xmodemBlock && crc == Checksums.Crc16(block, 3, size);
                if (ok && first == STX && block[3] == EOT && IsZero(block, 4, size - 1))
                {
                    EndTransfer();
                    return null;
                }
                if (ok)
                {
                    for (int i = 3; i < size + 3; i++)
                        _firmware.Add(block[i]);
                    _xmodemBlock++;
                }
                Send(new byte[] { ok ? ACK : NAK });
            }
            return null;
        }

        private void EndTransfer()
        {
            Send(new byte[] { ACK });
            _xmodem = false;
            _xmodemBytes.Clear();
            _bootloaderUntil = DateTime.MinValue;
            _device.InstallFirmware(_firmware.ToArray());
        }

        private static bool IsZero(byte[] bytes, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
                if (bytes[i] != 0)
                    return false;
            return true;
        }

        private void Send(byte[] bytes)
        {
            try
            {
                _line.Write(bytes, 0, bytes.Length);
            }
            catch (TimeoutException)
            {
                Console.Error.WriteLine("SerialDevice: line blocked, " + bytes.Length + " bytes dropped");
            }
        }

        /// <summary>
        /// With --peer, whether some process holds the program's end of the line open (a real
        /// serial line loses what is sent while the port is closed; a pseudo-terminal would keep
        /// it). Diagnostic mode ends when the far end closes; with --monitor it starts again when
        /// the far end opens and sends no request (a monitor listens, a job asks at once).
        /// </summary>
        private void CheckPeer(DateTime now)
        {
            if (_peer == null || (now - _peerChecked).TotalMilliseconds < 100)
                return;
            DateTime previousCheck = _peerChecked;
            _peerChecked = now;
            bool open = IsOpenByAnyone(_peer);
            if (open == _peerOpen)
                return;
            _peerOpen = open;
            if (!open)
                _device.DiagnosticMode = false;
            else if (_monitor && _lastInput <= previousCheck)
                StartDiagnostic();                          // opened, and no request came since
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);

        [DllImport("libc", SetLastError = true)]
        private static extern int read(int file, byte[] buffer, int size);

        [DllImport("libc", SetLastError = true)]
        private static extern int close(int file);

        private static string LinkTarget(string path)
        {
            byte[] buffer = new byte[512];
            int length = readlink(path, buffer, buffer.Length);
            return length > 0 ? Encoding.UTF8.GetString(buffer, 0, length) : null;
        }

        /// <summary>Some process holds the far end open; socat, which made the pair and holds
        /// both ends, does not count. Only processes that preload the shim (every process using
        /// the line as a serial port does) are looked at.</summary>
        private bool IsOpenByAnyone(string peer)
        {
            string target = LinkTarget(peer) ?? peer;
            string ownEnd = LinkTarget(_line.PortName) ?? _line.PortName;
            foreach (string process in Directory.GetDirectories("/proc"))
            {
                string pid = Path.GetFileName(process);
                if (pid == _self || !char.IsDigit(pid[0]) || !PreloadsShim(pid, process))
                    continue;
                string[] fds;
                try
                {
                    fds = Directory.GetFileSystemEntries(process + "/fd");
                }
                catch (Exception)
                {
                    continue;
                }
                bool holdsFarEnd = false, holdsOwnEnd = false;
                foreach (string fd in fds)
                {
                    string link = LinkTarget(fd);
                    holdsFarEnd |= link == target;
                    holdsOwnEnd |= link == ownEnd;
                }
                if (holdsFarEnd && !holdsOwnEnd)
                    return true;
            }
            return false;
        }

        private bool PreloadsShim(string pid, string process)
        {
            bool preloads;
            if (_preloads.TryGetValue(pid, out preloads))
                return preloads;
            // Read through the C library: a process that has just ended must not make noise.
            byte[] environment = _environment;
            int file = open(process + "/environ", 0);
            if (file < 0)
                return false;
            int length = read(file, environment, environment.Length);
            close(file);
            string text = length > 0 ? Encoding.ASCII.GetString(environment, 0, length) : "";
            int at = text.IndexOf("LD_PRELOAD=", StringComparison.Ordinal);
            preloads = at >= 0 && text.IndexOf("ptyshim", at, StringComparison.Ordinal) >= 0;
            if (preloads)
                _preloads[pid] = true;                      // (a process may still be before its exec)
            return preloads;
        }
    }
}
