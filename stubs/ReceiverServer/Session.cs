// Stand-in for the receiver server (a server that commands other machines, which these machines
// lack). This file: one client connection. The client opens with an XML declaration and <xml_al>,
// then sends <packet sq id><msg sq command .../></packet> and ends with </xml_al>; the server
// answers in its own root <xml_cs> with <packet sq><msg sq command .../></packet>, the msg carrying
// the sq of the request. Written from the callers: ProgramatorLX TCPServer.ThreadTask/OnElementEnd
// with GPRSXMLCmd, SNAPInputOutputAdapter (data calls), and DraveTra SOLTAZOEngine/SOLTAZOReader/
// SOLTAZOCommandHelper; the comment of each command names them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using SerialDevice;

namespace ReceiverServer
{
    public class Session
    {
        private static readonly Regex AttributePattern = new Regex("([^\\s=/\"']+)\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)')");

        private readonly TcpClient _client;
        private readonly ServerState _server;
        private NetworkStream _stream;
        private string _analyser = "";
        private bool _authenticated;
        private byte[] _challenge;
        private readonly SnapReader _dataCall = new SnapReader();
        private DeviceRecord _dataCallDevice;

        public Session(TcpClient client, ServerState server)
        {
            _client = client;
            _server = server;
            _authenticated = server.Password == null;
        }

        public void Run()
        {
            try
            {
                _stream = _client.GetStream();
                Send("<?xml version=\"1.0\" encoding=\"UTF-8\"?><xml_cs>");
                StringBuilder input = new StringBuilder();
                byte[] chunk = new byte[4096];
                while (true)
                {
                    string tag = NextTag(input);
                    if (tag == null)
                    {
                        int n = _stream.Read(chunk, 0, chunk.Length);
                        if (n <= 0)
                            break;
                        input.Append(Encoding.GetEncoding("ISO-8859-1").GetString(chunk, 0, n));
                        continue;
                    }
                    if (tag.StartsWith("?") || tag.StartsWith("!"))
                        continue;
                    if (tag == "/xml_al")
                    {
                        // XmlRequest_EndConnection / the client's end: the server closes its root too.
                        Send("</xml_cs>");
                        break;
                    }
                    string name = tag.TrimStart('/').Split(' ', '\t', '\r', '\n', '/')[0];
                    if (tag.StartsWith("/"))
                        continue;
                    Dictionary<string, string> a = Attributes(tag);
                    if (name == "packet" && a.ContainsKey("id"))
                        _analyser = a["id"];
                    else if (name == "msg")
                        Handle(a);
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                _client.Close();
            }
        }

        private void Handle(Dictionary<string, string> a)
        {
            string sq = Get(a, "sq");
            string command = Get(a, "command");
            if (!_authenticated && command != "initAuth" && command != "auth")
            {
                // TCPServer: errorCode 010 starts its login (CHECK_AUTH); the DraveTra driver has no
                // login and reports the error.
                Reply(sq, "command", command, "errorCode", "010", "errorDesc", "Authorization required");
                return;
            }
            switch (command)
            {
                case "initAuth": InitAuth(sq); break;
                case "auth": Auth(sq, Get(a, "challengeResponse")); break;
                case "getConnectorsState": ConnectorsState(sq); break;
                case "getServerVersion": Reply(sq, "command", command, "status", "SEND", "version", _server.Version); break;
                case "queryDevices":
                case "queryDevicesFull": QueryDevices(sq, Get(a, "type"), Get(a, "sn")); break;
                case "addOrUpdateDevice": AddOrUpdateDevice(sq, a); break;
                case "editDevice": EditDevice(sq, a); break;
                case "getDeviceRecvBufferSize":
                case "sendAnyCommand":
                case "sendAnyCommandRaw": DeviceCommand(sq, command, a); break;
                case "initCSDConnection": InitDataCall(sq, Get(a, "phone")); break;
                case "sendCSDData": DataCall(sq, Get(a, "request")); break;
                case "terminateCSDConnection":
                    _dataCallDevice = null;
                    Reply(sq, "command", command, "status", "SEND");
                    break;
                default:
                    Reply(sq, "command", command, "errorCode", "001", "errorDesc", "Unknown command " + command);
                    break;
            }
        }

        /// <summary>initAuth protocol="chap-md5" (TCPServer AUTH_INIT): a new random challenge,
        /// "0x" and hex.</summary>
        private void InitAuth(string sq)
        {
            _challenge = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                random.GetBytes(_challenge);
            Reply(sq, "command", "initAuth", "protocol", "chap-md5", "challenge", "0x" + Hex(_challenge));
        }

        /// <summary>auth challengeResponse="0x..." (TCPServer AUTH_SEND): MD5 of
        /// "analyser:password:" followed by the challenge bytes, the analyser being the packet's id.
        /// challengeResult OK, or FAILED (TCPServer then asks for the password again). A challenge
        /// serves one attempt.</summary>
        private void Auth(string sq, string response)
        {
            bool ok = false;
            if (_challenge != null && _server.Password != null)
            {
                byte[] prefix = Encoding.ASCII.GetBytes(_analyser + ":" + _server.Password + ":");
                byte[] input = new byte[prefix.Length + _challenge.Length];
                Array.Copy(prefix, input, prefix.Length);
                Array.Copy(_challenge, 0, input, prefix.Length, _challenge.Length);
                using (MD5 md5 = MD5.Create())
                    ok = string.Equals("0x" + Hex(md5.ComputeHash(input)), response, StringComparison.OrdinalIgnoreCase);
            }
            _challenge = null;
            _authenticated |= ok;
            Reply(sq, "command", "auth", "challengeResult", ok ? "OK" : "FAILED");
        }

        /// <summary>getConnectorsState (TCPServer CHECK_AUTH / GET_CONNECTORS_STATE: "connector"
        /// elements and command "connectorsState"; DraveTra getConnectorsState: the elements nested in
        /// the msg).</summary>
        private void ConnectorsState(string sq)
        {
            StringBuilder children = new StringBuilder();
            foreach (string[] connector in _server.Connectors())
                children.Append(Element("connector", connector, true));
            Send("<packet sq=\"" + Escape(sq) + "\">" + Element("msg", new string[] { "sq", sq, "command", "connectorsState" }, false) +
                children + "</msg></packet>");
        }

        /// <summary>queryDevices / queryDevicesFull type sn (TCPServer GET_DEVICE, DraveTra queryDevice /
        /// queryDevices): one deviceEntry msg per matching record, then one with an empty type that
        /// ends the list (DraveTra MultipleResults); none: errorCode 004.</summary>
        private void QueryDevices(string sq, string type, string sn)
        {
            List<DeviceRecord> found = _server.Find(type, sn);
            if (found.Count == 0)
            {
                Reply(sq, "command", "deviceEntry", "errorCode", "004", "errorDesc", "Device " + type + " " + sn + " not found");
                return;
            }
            foreach (DeviceRecord record in found)
                Reply(sq, record.Entry());
            Reply(sq, "command", "deviceEntry", "type", "");
        }

        /// <summary>addOrUpdateDevice (DraveTra, the device-customisation tab's write unit): the record of
        /// that type and serial number is made or changed with the values sent.</summary>
        private void AddOrUpdateDevice(string sq, Dictionary<string, string> a)
        {
            string type = Get(a, "type") ?? "", sn = Get(a, "sn");
            if (sn == null)
            {
                Reply(sq, "command", "addOrUpdateDevice", "errorCode", "002", "errorDesc", "sn missing");
                return;
            }
            lock (_server.Devices)
            {
                DeviceRecord record = _server.Devices.Find(d => d.Type == type && d.Sn == sn);
                if (record == null)
                {
                    record = new DeviceRecord { Type = type, Sn = sn, Ac = "" };
                    _server.Devices.Add(record);
                }
                record.Phone = Get(a, "phone") ?? record.Phone;
                record.Schema = Get(a, "schema") ?? record.Schema;
                record.Ac = Get(a, "ac") ?? record.Ac;
                record.XMLName = Get(a, "XMLName") ?? record.XMLName;
                record.CIDName = Get(a, "CIDName") ?? record.CIDName;
                record.SIAName = Get(a, "SIAName") ?? record.SIAName;
                record.DataDecode = Get(a, "DataDecode") ?? record.DataDecode;
                record.DataObjNum = Get(a, "DataObjNum") ?? record.DataObjNum;
            }
            Reply(sq, "command", "addOrUpdateDevice", "status", "SEND");
        }

        /// <summary>editDevice type sn ac key SMSkey (TCPServer SET_AC_KEYS after a write: the new
        /// access code and keys): answered with the changed deviceEntry.</summary>
        private void EditDevice(string sq, Dictionary<string, string> a)
        {
            List<DeviceRecord> found = _server.Find(Get(a, "type"), Get(a, "sn"));
            if (found.Count == 0)
            {
                Reply(sq, "command", "editDevice", "errorCode", "004", "errorDesc", "Device not found");
                return;
            }
            lock (_server.Devices)
            {
                found[0].Ac = Get(a, "ac") ?? found[0].Ac;
                found[0].Key = Get(a, "key") ?? found[0].Key;
                found[0].SmsKey = Get(a, "SMSkey") ?? found[0].SmsKey;
            }
            Reply(sq, found[0].Entry());
        }

        /// <summary>
        /// Commands for the device (status SEND, or NOT SEND when the device is not connected or
        /// refuses; result in sendAnyCommandResult):
        /// getDeviceRecvBufferSize (TCPServer before a write / firmware): size;
        /// sendAnyCommand deviceCommand GETATTRIBUTE=id (TCPServer device info, history range) or
        /// RESET (TCPServer after a write / firmware);
        /// sendAnyCommandRaw deviceCommand 0x00 mask(2) begin(8) end(8) data (GPRSXMLCmd.PrepareHexQuery):
        /// mask 8 reads configuration, 16 reads event history, 1 / 5 writes configuration, 2 / 6
        /// firmware (4 = last part); the result repeats the head, with the bytes read (SDeviceCommand).
        /// </summary>
        private void DeviceCommand(string sq, string command, Dictionary<string, string> a)
        {
            List<DeviceRecord> found = _server.Find(Get(a, "type"), Get(a, "sn"));
            if (found.Count == 0)
            {
                Reply(sq, "command", command, "errorCode", "004", "errorDesc", "Device not found");
                return;
            }
            DeviceLink device = found[0].Src != null ? found[0].Device : null;
            string deviceCommand = Get(a, "deviceCommand") ?? "";
            string result = null;
            try
            {
                if (device == null)
                    result = null;
                else if (command == "getDeviceRecvBufferSize")
                {
                    Reply(sq, "command", command, "status", "SEND", "size", device.BufferSize().ToString(CultureInfo.InvariantCulture));
                    return;
                }
                else if (command == "sendAnyCommand" && deviceCommand.StartsWith("GETATTRIBUTE="))
                    result = device.GetAttribute(int.Parse(deviceCommand.Substring(13), CultureInfo.InvariantCulture));
                else if (command == "sendAnyCommand" && deviceCommand == "RESET")
                {
                    device.Reset();
                    result = "RESET";
                }
                else if (command == "sendAnyCommandRaw")
                    result = RawCommand(device, deviceCommand);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("ReceiverServer: " + command + " " + deviceCommand + ": " + e.Message);
                result = null;
            }
            if (result == null)
                Reply(sq, "command", command, "status", "NOT SEND");
            else
                Reply(sq, "command", command, "status", "SEND", "sendAnyCommandResult", result);
        }

        private static string RawCommand(DeviceLink device, string hex)
        {
            byte[] cmd = FromHex(hex);
            if (cmd == null || cmd.Length < 10)
                return null;
            int mask = cmd[1];
            int begin = (cmd[2] << 24) | (cmd[3] << 16) | (cmd[4] << 8) | cmd[5];
            int end = (cmd[6] << 24) | (cmd[7] << 16) | (cmd[8] << 8) | cmd[9];
            if (begin < 0 || end < begin || end - begin > 0x10000)
                return null;
            string head = hex.Substring(0, 22);
            byte[] data = new byte[cmd.Length - 10];
            Array.Copy(cmd, 10, data, 0, data.Length);
            bool last = (mask & 4) != 0;
            switch (mask & ~4)
            {
                case 8:
                case 16:
                    return head + Hex(device.Read((mask & ~4) == 8, begin, end));
                case 1:
                    return data.Length == end - begin && device.WriteConfiguration(begin, data, last) ? head : null;
                case 2:
                    return data.Length == end - begin && device.WriteFirmware(begin, data, last) ? head : null;
            }
            return null;
        }

        /// <summary>initCSDConnection phone (TCPServer when the device is not connected and the user
        /// agrees to a data call): CONNECTED with the call's src when the server has a GSM modem
        /// (--csd) and a device of that phone number; else NOT SEND.</summary>
        private void InitDataCall(string sq, string phone)
        {
            DeviceRecord record = null;
            lock (_server.Devices)
                record = _server.Devices.Find(d => d.Device != null && phone != null && d.Phone == phone.Trim());
            if (!_server.GsmConnector || record == null)
            {
                Reply(sq, "command", "initCSDConnection", "status", "NOT SEND");
                return;
            }
            _dataCallDevice = record;
            _dataCall.Clear();
            Reply(sq, "command", "initCSDConnection", "status", "CONNECTED", "src", ServerState.GSM_CONNECTOR + ":" + phone.Trim());
        }

        /// <summary>sendCSDData request="0x..." (SNAPInputOutputAdapter.Write / Read: bytes for the
        /// device, none when it polls): response = the device's answer bytes.</summary>
        private void DataCall(string sq, string request)
        {
            if (_dataCallDevice == null)
            {
                Reply(sq, "command", "sendCSDData", "status", "NOT SEND");
                return;
            }
            byte[] bytes = FromHex(request ?? "0x") ?? new byte[0];
            byte[] answer = _dataCallDevice.Device.DataCall(_dataCall, bytes);
            Reply(sq, "command", "sendCSDData", "response", "0x" + Hex(answer));
        }

        private void Reply(string sq, params string[] attributes)
        {
            Reply(sq, new List<string>(attributes));
        }

        private void Reply(string sq, List<string> attributes)
        {
            attributes.InsertRange(0, new string[] { "sq", sq });
            Send("<packet sq=\"" + Escape(sq) + "\">" + Element("msg", attributes.ToArray(), true) + "</packet>");
        }

        private static string Element(string name, string[] attributes, bool empty)
        {
            StringBuilder s = new StringBuilder("<" + name);
            for (int i = 0; i + 1 < attributes.Length; i += 2)
                s.Append(" " + attributes[i] + "=\"" + Escape(attributes[i + 1]) + "\"");
            s.Append(empty ? "/>" : ">");
            return s.ToString();
        }

        private void Send(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            lock (this)
            {
                _stream.Write(bytes, 0, bytes.Length);
                _stream.Flush();
            }
        }

        /// <summary>The next whole tag in the input (without its angle brackets), or null. The
        /// attributes are read leniently: TCPServer's GETATTRIBUTE request has no space between
        /// two attributes.</summary>
        private static string NextTag(StringBuilder input)
        {
            string s = input.ToString();
            int lt = s.IndexOf('<');
            if (lt < 0)
            {
                input.Length = 0;
                return null;
            }
            int gt = s.IndexOf('>', lt);
            if (gt < 0)
                return null;
            input.Remove(0, gt + 1);
            return s.Substring(lt + 1, gt - lt - 1).Trim();
        }

        private static Dictionary<string, string> Attributes(string tag)
        {
            Dictionary<string, string> a = new Dictionary<string, string>();
            foreach (Match m in AttributePattern.Matches(tag))
                a[m.Groups[1].Value] = System.Net.WebUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value);
            return a;
        }

        private static string Get(Dictionary<string, string> a, string name)
        {
            string value;
            return a.TryGetValue(name, out value) ? value : null;
        }

        private static string Escape(string value)
        {
            StringBuilder s = new StringBuilder();
            foreach (char c in value ?? "")
            {
                if (c == '\0') continue;
                if (c == '&') s.Append("&amp;");
                else if (c == '<') s.Append("&lt;");
                else if (c == '>') s.Append("&gt;");
                else if (c == '"') s.Append("&quot;");
                else if (c < 0x20 || c > 0x7E) s.Append("&#" + (int)c + ";");
                else s.Append(c);
            }
            return s.ToString();
        }

        private static string Hex(byte[] bytes)
        {
            StringBuilder s = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                s.Append(b.ToString("X2"));
            return s.ToString();
        }

        private static byte[] FromHex(string hex)
        {
            if (hex == null || !hex.StartsWith("0x"))
                return null;
            byte[] bytes = new byte[(hex.Length - 2) / 2];
            for (int i = 0; i < bytes.Length; i++)
                if (!byte.TryParse(hex.Substring(2 + 2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                    return null;
            return bytes;
        }
    }
}
