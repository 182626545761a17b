// Stand-in for the receiver server: a server that commands other machines (alarm panels that
// report to it over GPRS), which these machines lack. This program listens on 127.0.0.1 only,
// answers the login challenge (CHAP-MD5) and the XML commands that the program's receiver-server
// client sends (ProgramatorLX TCPServer with GPRSXMLCmd, read by SaxTaldera) and those of the DraveTra
// driver (SOLTAZOConnection / SOLTAZOReader / SOLTAZOCommandHelper), each answer computed from the
// request, its device database and the device it commands. That device is the serial-device
// stand-in's PanelDevice (stubs/SerialDevice), held in this process: the server passes each device
// command on to it as the SNAP requests the device answers.
//
//   mono ReceiverServer.exe --port PORT [--password PASSWORD] [--version TEXT]
//        [--type TYPE] [--serial SN] [--ac CODE] [--phone NUMBER] [--offline] [--csd]
//        [--image FILE] [--code CODE] [--info ID=HEX]... [--text ID=TEXT]...
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SerialDevice;

namespace ReceiverServer
{
    public static class Program
    {
        private const string USAGE = "usage: ReceiverServer.exe --port PORT [--password PASSWORD] [--version TEXT] [--type TYPE] [--serial SN] [--ac CODE] [--phone NUMBER] [--offline] [--csd] [--image FILE] [--code CODE] [--info ID=HEX]... [--text ID=TEXT]...";

        public static int Main(string[] args)
        {
            ServerState server = new ServerState();
            PanelDevice device = new PanelDevice();
            DeviceRecord record = new DeviceRecord();
            record.Type = "lx";
            string image = null;
            int port = -1;
            bool offline = false;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string option = args[i];
                    if (option == "--offline") { offline = true; continue; }
                    if (option == "--csd") { server.GsmConnector = true; continue; }
                    if (i + 1 >= args.Length)
                        throw new ArgumentException("missing value of " + option);
                    string value = args[++i];
                    switch (option)
                    {
                        case "--port": port = int.Parse(value, CultureInfo.InvariantCulture); break;
                        case "--password": server.Password = value; break;
                        case "--version": server.Version = value; break;
                        case "--type": record.Type = value; break;
                        case "--serial": record.Sn = value; break;
                        case "--ac": record.Ac = value; break;
                        case "--phone": record.Phone = value; break;
                        case "--image": image = value; break;
                        case "--code": device.ServiceCode = value; break;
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
                if (port < 0)
                    throw new ArgumentException("--port is required (0: any free port)");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("ReceiverServer: " + e.Message);
                Console.Error.WriteLine(USAGE);
                return 2;
            }
            device.Gsm = new GsmModule("", "");
            device.LoadImage(image);
            record.Device = new DeviceLink(device);
            if (record.Sn == null)
                record.Sn = device.SerialNumber.ToString(CultureInfo.InvariantCulture);
            if (record.Ac == null)
                record.Ac = device.ServiceCode;
            if (!offline)
            {
                record.Src = ServerState.TCP_CONNECTOR;
                record.ConnectTime = DateTime.UtcNow;
            }
            server.Devices.Add(record);

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("ReceiverServer: listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port +
                ", device " + record.Type + " " + record.Sn + (offline ? " (offline)" : " on " + record.Src) +
                (server.Password != null ? ", password required" : "") + ", image " + (image ?? "(memory only)"));
            Console.Out.Flush(); // a caller reading the port from a pipe gets it at once
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(new Session(client, server).Run);
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
