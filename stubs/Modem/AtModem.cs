// Stand-in for the GSM modem, a device these machines lack. This file: the modem itself. In command
// mode it answers the AT commands that the program's modem code sends (GSMModem.resync,
// dialWithDataMode and close in ProgramatorLX's Connection/MODEM, and the device-customisation tab's
// ATH), classified there by substrings (OK, +CPIN: READY / SIM PIN, CONNECT, BUSY, NO CARRIER,
// ERROR, RING, CLIP). A dial to a number it can reach opens that device stand-in's line and carries
// a data call (bytes both ways) until "+++" with a guard time of silence on each side brings back
// command mode, where ATH hangs up.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Modem
{
    public class AtModem
    {
        private const int GUARD_MS = 1000;              // escape guard time (S12 = 50)
        private const int PEER_CHECK_MS = 200;
        private const int RING_INTERVAL_MS = 2000;
        private const int RINGS_BEFORE_CALLER_GIVES_UP = 10;
        private const int MAX_COMMAND_LINE = 256;
        private const string CONNECT = "CONNECT 9600";
        private const int CME_NOT_ALLOWED = 3, CME_SIM_PIN_REQUIRED = 11, CME_WRONG_PASSWORD = 16;

        private enum State { Command, Dialing, Data, OnlineCommand }

        private readonly SerialPort _dte;
        private readonly string _peer;
        private readonly Dictionary<string, string> _reach;
        private readonly string _simPin;
        private readonly string _ringFile;
        private readonly int _dialDelay;

        private State _state = State.Command;
        private bool _echo = true;
        private bool _numericErrors;
        private bool _pinEntered;
        private readonly StringBuilder _line = new StringBuilder();
        private string _dialled;
        private DateTime _dialDue;
        private SerialPort _remote;
        private DateTime _lastDteByte = DateTime.UtcNow;
        private int _plus;
        private bool _peerOpen = true;
        private DateTime _peerChecked = DateTime.MinValue;
        private string _caller;
        private int _rings;
        private DateTime _nextRing;

        public AtModem(SerialPort dte, string peer, Dictionary<string, string> reach, string simPin, string ringFile, int dialDelay)
        {
            _dte = dte;
            _peer = peer;
            _reach = reach;
            _simPin = simPin ?? "";
            _ringFile = ringFile;
            _dialDelay = dialDelay;
        }

        private bool SimReady
        {
            get { return _simPin.Length == 0 || _pinEntered; }
        }

        public void Run()
        {
            while (true)
            {
                DateTime now = DateTime.UtcNow;
                byte[] input = null;
                try
                {
                    input = ReadAvailable(_dte);
                }
                catch (IOException)
                {
                    // nothing to read after all (EAGAIN), or the line is gone
                }
                CheckPeer(now);
                if (input != null)
                {
                    if (_state == State.Data)
                        FromDte(input, now);
                    else
                        foreach (byte b in input)
                            CommandByte(b, now);
                }
                if (_state == State.Dialing && now >= _dialDue)
                    EndDialing(now);
                if (_state == State.Data)
                {
                    Escape(now);
                    ToDte();
                }
                Ring(now);
                if (input == null)
                    Thread.Sleep(5);
            }
        }

        private void CommandByte(byte b, DateTime now)
        {
            if (_state == State.Dialing)
            {
                // Any character from the computer while dialing abandons the call (V.250).
                if (b != '\n')
                {
                    _state = State.Command;
                    Result("NO CARRIER");
                }
                return;
            }
            if (b == '\r')
            {
                string line = _line.ToString();
                _line.Length = 0;
                Execute(line, now);
            }
            else if (b != '\n' || _line.Length > 0)
                _line.Append((char)b);
            if (_line.Length > MAX_COMMAND_LINE)
                _line.Length = 0;
        }

        /// <summary>A command line: what comes before "AT" is ignored, a line without it gets no
        /// answer; the echo (ATE1, the default) goes out before the answer.</summary>
        private void Execute(string line, DateTime now)
        {
            int at = line.IndexOf("AT", StringComparison.OrdinalIgnoreCase);
            if (at < 0)
                return;
            string echo = _echo ? line + "\r" : "";
            string command = line.Substring(at + 2).Trim().ToUpperInvariant();
            string answer = Answer(command, now);
            Console.WriteLine("Modem: AT" + command + " -> " + (answer.Length == 0 ? "(dialing)" : answer.Trim().Replace("\r\n", " ")));
            Write(echo + answer);
        }

        private string Answer(string command, DateTime now)
        {
            Match m;
            if (command == "")
                return Final("OK");
            if (command == "E0" || command == "E" || command == "E1")
            {
                _echo = command == "E1";
                return Final("OK");
            }
            if (command == "&F")
            {
                _echo = true;
                _numericErrors = false;
                return Final("OK");
            }
            if (command == "+CFUN=1" || command == "%C0" || Regex.IsMatch(command, "^\\+DS=\\d+,\\d+,\\d+,\\d+$"))
                return Final("OK");
            if ((m = Regex.Match(command, "^\\+CMEE=([01])$")).Success)
            {
                _numericErrors = m.Groups[1].Value == "1";
                return Final("OK");
            }
            if (command == "+CPIN?")
                return "\r\n+CPIN: " + (SimReady ? "READY" : "SIM PIN") + "\r\n" + Final("OK");
            if ((m = Regex.Match(command, "^\\+CPIN=\"([^\"]*)\"$")).Success)
            {
                if (SimReady)
                    return CmeError(CME_NOT_ALLOWED);
                if (m.Groups[1].Value != _simPin)
                    return CmeError(CME_WRONG_PASSWORD);
                _pinEntered = true;
                return Final("OK");
            }
            if (command == "H" || command == "H0")
            {
                HangUp();
                return Final("OK");
            }
            if ((m = Regex.Match(command, "^D([0-9+*#\\s-]+)$")).Success)
            {
                if (_state != State.Command)
                    return Final("ERROR");
                if (!SimReady)
                    return CmeError(CME_SIM_PIN_REQUIRED);
                _dialled = Regex.Replace(m.Groups[1].Value, "[\\s-]", "");     // spaces and dashes are no digits
                _dialDue = now.AddMilliseconds(_dialDelay);
                _state = State.Dialing;
                return "";
            }
            return Final("ERROR");
        }

        /// <summary>The dialled number answers: a number it reaches whose line nobody else holds
        /// connects (its line opened as the far end of the data call); a held line is BUSY; any
        /// other number, NO CARRIER.</summary>
        private void EndDialing(DateTime now)
        {
            _state = State.Command;
            string port;
            if (!_reach.TryGetValue(_dialled, out port))
            {
                Result("NO CARRIER");
                return;
            }
            if (PortWatch.HeldOpen(port))
            {
                Result("BUSY");
                return;
            }
            try
            {
                _remote = new SerialPort(port, 115200, Parity.None, 8, StopBits.One);
                _remote.WriteTimeout = 2000;
                _remote.Open();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Modem: cannot open " + port + ": " + e.Message);
                _remote = null;
                Result("NO CARRIER");
                return;
            }
            _state = State.Data;
            _plus = 0;
            _lastDteByte = now;
            Result(CONNECT);
        }

        /// <summary>Data mode: bytes go to the far end, except "+++" after a guard time of silence,
        /// which is held back until the guard time after it shows whether it is the escape.</summary>
        private void FromDte(byte[] input, DateTime now)
        {
            List<byte> data = new List<byte>(input.Length);
            foreach (byte b in input)
            {
                if (b == '+' && _plus < 3 && (_plus > 0 || (now - _lastDteByte).TotalMilliseconds >= GUARD_MS))
                    _plus++;
                else
                {
                    for (; _plus > 0; _plus--)
                        data.Add((byte)'+');
                    data.Add(b);
                }
                _lastDteByte = now;
            }
            ToRemote(data.ToArray());
        }

        private void Escape(DateTime now)
        {
            if (_plus == 0 || (now - _lastDteByte).TotalMilliseconds < GUARD_MS)
                return;
            if (_plus == 3)
            {
                _plus = 0;
                _state = State.OnlineCommand;
                Console.WriteLine("Modem: +++ (call held, command mode)");
                Result("OK");
                return;
            }
            byte[] held = new byte[_plus];
            for (int i = 0; i < held.Length; i++)
                held[i] = (byte)'+';
            _plus = 0;
            ToRemote(held);
        }

        private void ToRemote(byte[] data)
        {
            if (data.Length == 0)
                return;
            try
            {
                _remote.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                LostCarrier(e);
            }
        }

        private void ToDte()
        {
            byte[] data;
            try
            {
                data = ReadAvailable(_remote);
            }
            catch (Exception e)
            {
                LostCarrier(e);
                return;
            }
            if (data != null)
                WriteBytes(data);
        }

        private void LostCarrier(Exception e)
        {
            Console.Error.WriteLine("Modem: far end lost: " + e.Message);
            CloseCall();
            Result("NO CARRIER");
        }

        /// <summary>ATH: ends the data call, or turns down the incoming call.</summary>
        private void HangUp()
        {
            CloseCall();
            if (_caller != null)
                EndIncoming();
        }

        private void CloseCall()
        {
            if (_remote != null)
            {
                try
                {
                    _remote.Close();
                }
                catch (Exception)
                {
                }
                _remote = null;
            }
            _plus = 0;
            _state = State.Command;
        }

        /// <summary>With --peer: when no process holds the program's end of the line open any more,
        /// the computer has closed its port (DTR off), which ends a call or a dial (AT&amp;D2).</summary>
        private void CheckPeer(DateTime now)
        {
            if (_peer == null || (now - _peerChecked).TotalMilliseconds < PEER_CHECK_MS)
                return;
            _peerChecked = now;
            bool open = PortWatch.HeldOpen(_peer);
            if (!open && _peerOpen && _state != State.Command)
            {
                Console.WriteLine("Modem: port closed by the computer, call ended");
                CloseCall();
            }
            if (!open)
                _line.Length = 0;
            _peerOpen = open;
        }

        /// <summary>
        /// Incoming call, while the control file exists (its text the caller's number, empty for a
        /// withheld one) and no call is up: RING and +CLIP every 2 s until ATH turns it down, the
        /// file goes (the caller hangs up) or the caller gives up after 10 rings; a call that
        /// ends takes the file away.
        /// </summary>
        private void Ring(DateTime now)
        {
            if (_ringFile == null || _state != State.Command)
                return;
            bool calling = File.Exists(_ringFile);
            if (_caller == null)
            {
                if (!calling)
                    return;
                _caller = "";
                _rings = 0;
                _nextRing = now.AddMilliseconds(100);       // let the writer finish the file
            }
            if (!calling)
            {
                _caller = null;
                return;
            }
            if (now < _nextRing)
                return;
            if (_rings++ == RINGS_BEFORE_CALLER_GIVES_UP)
            {
                EndIncoming();
                return;
            }
            _nextRing = now.AddMilliseconds(RING_INTERVAL_MS);
            try
            {
                _caller = File.ReadAllText(_ringFile).Trim();
            }
            catch (IOException)
            {
            }
            string type = _caller.Length == 0 ? "128" : _caller.StartsWith("+") ? "145" : "129";
            Console.WriteLine("Modem: RING, caller \"" + _caller + "\"");
            Write("\r\nRING\r\n\r\n+CLIP: \"" + _caller + "\"," + type + ",,,," + (_caller.Length == 0 ? 1 : 0) + "\r\n");
        }

        private void EndIncoming()
        {
            _caller = null;
            try
            {
                File.Delete(_ringFile);
            }
            catch (IOException)
            {
            }
        }

        private string Final(string result)
        {
            return "\r\n" + result + "\r\n";
        }

        private string CmeError(int code)
        {
            return Final(_numericErrors ? "+CME ERROR: " + code : "ERROR");
        }

        private void Result(string result)
        {
            Console.WriteLine("Modem: " + result);
            Write(Final(result));
        }

        private void Write(string text)
        {
            WriteBytes(Encoding.ASCII.GetBytes(text));
        }

        private void WriteBytes(byte[] bytes)
        {
            try
            {
                _dte.Write(bytes, 0, bytes.Length);
            }
            catch (TimeoutException)
            {
                Console.Error.WriteLine("Modem: line blocked, " + bytes.Length + " bytes dropped");
            }
        }

        private static byte[] ReadAvailable(SerialPort port)
        {
            int count = port.BytesToRead;
            if (count <= 0)
                return null;
            byte[] bytes = new byte[count];
            count = port.Read(bytes, 0, count);
            Array.Resize(ref bytes, count);
            return bytes;
        }
    }

    /// <summary>Whether a process holds a line's end open, seen in /proc: this process, and socat
    /// (which made the pseudo-terminal pair and holds both ends), do not count.</summary>
    public static class PortWatch
    {
        private static readonly string Self = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static string LinkTarget(string path)
        {
            byte[] buffer = new byte[512];
            int length = readlink(path, buffer, buffer.Length);
            return length > 0 ? Encoding.UTF8.GetString(buffer, 0, length) : null;
        }

        public static bool HeldOpen(string path)
        {
            string target = LinkTarget(path) ?? path;
            foreach (string process in Directory.GetDirectories("/proc"))
            {
                string pid = Path.GetFileName(process);
                if (pid == Self || !char.IsDigit(pid[0]))
                    continue;
                try
                {
                    bool holds = false;
                    foreach (string fd in Directory.GetFileSystemEntries(process + "/fd"))
                        holds |= LinkTarget(fd) == target;
                    if (holds && File.ReadAllText(process + "/comm").Trim() != "socat")
                        return true;
                }
                catch (Exception)
                {
                }
            }
            return false;
        }
    }
}
