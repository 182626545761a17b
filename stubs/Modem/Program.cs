// Stand-in for the GSM modem, a device these machines lack. This program sits on the modem's end
// of its own serial line (a pseudo-terminal pair made by stubs/SerialDevice/serial-line.sh, opened
// with that folder's LD_PRELOAD shim), answers the AT commands the program's modem code sends
// (GSMModem: resync, dialWithDataMode, close; see AtModem.cs), and once a data call is connected
// carries the bytes both ways to the serial-device stand-in's line. It reports an incoming call
// (RING, +CLIP) while a control file names the caller.
//
//   mono Modem.exe --port PATH [--peer PATH] [--reach NUMBER=PORT]... [--sim-pin PIN]
//        [--ring-file PATH] [--dial-delay MS]
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace Modem
{
    public static class Program
    {
        private const string USAGE = "usage: Modem.exe --port PATH [--peer PATH] [--reach NUMBER=PORT]... [--sim-pin PIN] [--ring-file PATH] [--dial-delay MS]";

        public static int Main(string[] args)
        {
            string port = null, peer = null, simPin = "", ringFile = null;
            int dialDelay = 0;
            Dictionary<string, string> reach = new Dictionary<string, string>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string option = args[i];
                    if (i + 1 >= args.Length)
                        throw new ArgumentException("missing value of " + option);
                    string value = args[++i];
                    switch (option)
                    {
                        case "--port": port = value; break;
                        case "--peer": peer = value; break;
                        case "--sim-pin": simPin = value; break;
                        case "--ring-file": ringFile = value; break;
                        case "--dial-delay": dialDelay = int.Parse(value); break;
                        case "--reach":
                            int eq = value.IndexOf('=');
                            if (eq <= 0)
                                throw new ArgumentException("--reach takes NUMBER=PORT");
                            reach[value.Substring(0, eq)] = value.Substring(eq + 1);
                            break;
                        default: throw new ArgumentException("unknown option " + option);
                    }
                }
                if (port == null)
                    throw new ArgumentException("--port is required");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Modem: " + e.Message);
                Console.Error.WriteLine(USAGE);
                return 2;
            }

            SerialPort line = new SerialPort(port, 115200, Parity.None, 8, StopBits.One);
            line.WriteTimeout = 2000;
            line.Open();
            Console.WriteLine("Modem: on " + port + ", reaches " + (reach.Count == 0 ? "no number" : string.Join(", ", reach.Keys)));
            new AtModem(line, peer, reach, simPin, ringFile, dialDelay).Run();
            return 0;
        }
    }
}
