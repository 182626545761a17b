// Stand-in for the receiver server (a server that commands other machines, which these machines
// lack). This file: what the server knows: its password, its connectors and its device database.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ReceiverServer
{
    public class ServerState
    {
        public const string TCP_CONNECTOR = "TCP1";
        public const string GSM_CONNECTOR = "GSM1";

        public string Password;
        public string Version = "ReceiverServer stand-in 1.0";
        public bool GsmConnector;
        public readonly List<DeviceRecord> Devices = new List<DeviceRecord>();

        /// <summary>Connector entries of getConnectorsState: the TCP connector the devices report
        /// over (type compared as "TCP" by the device-customisation tab, lower-cased by TCPServer),
        /// and with --csd a working GSM modem for data calls.</summary>
        public List<string[]> Connectors()
        {
            List<string[]> list = new List<string[]>();
            list.Add(new string[] { "name", TCP_CONNECTOR, "type", "TCP", "state", "working", "connectionCount", Devices.FindAll(d => d.Src != null).Count.ToString() });
            if (GsmConnector)
                list.Add(new string[] { "name", GSM_CONNECTOR, "type", "GSM", "state", "working", "GSMRange", "25" });
            return list;
        }

        /// <summary>Records of the given type (any for an empty one; "cp" and "gd" are one type,
        /// as the client maps them) and serial number (any when none is given).</summary>
        public List<DeviceRecord> Find(string type, string sn)
        {
            lock (Devices)
                return Devices.FindAll(d => SameType(d.Type, type) && (string.IsNullOrEmpty(sn) || SameSerial(d.Sn, sn)));
        }

        public static bool SameType(string stored, string asked)
        {
            if (string.IsNullOrEmpty(asked))
                return true;
            return MapType(stored) == MapType(asked);
        }

        private static string MapType(string type)
        {
            type = (type ?? "").ToLowerInvariant();
            return type == "cp" ? "gd" : type;
        }

        private static bool SameSerial(string stored, string asked)
        {
            ulong a, b;
            if (ulong.TryParse(stored, out a) && ulong.TryParse(asked.Trim(), out b))
                return a == b;
            return stored == asked.Trim();
        }
    }

    /// <summary>One device in the server's database; Device is set for the device this server
    /// commands, Src while it is connected (over the TCP connector).</summary>
    public class DeviceRecord
    {
        public string Type = "", Sn, Ac, Phone = "", Schema = "", Key = "", SmsKey = "";
        public string XMLName = "", CIDName = "", SIAName = "", DataDecode = "", DataObjNum = "";
        public string Src;
        public DateTime ConnectTime;
        public DeviceLink Device;

        /// <summary>The attributes of its deviceEntry message (TCPServer GET_DEVICE, SET_AC_KEYS;
        /// DraveTra SOLTAZODevice). The times only while connected: the driver parses them.</summary>
        public List<string> Entry()
        {
            List<string> a = new List<string> { "command", "deviceEntry", "type", Type, "sn", Sn, "phone", Phone, "schema", Schema,
                "ac", Ac, "key", Key, "SMSkey", SmsKey, "XMLName", XMLName, "CIDName", CIDName, "SIAName", SIAName,
                "DataDecode", DataDecode, "DataObjNum", DataObjNum };
            if (Src != null)
            {
                a.AddRange(new string[] { "src", Src, "srcAddr", "127.0.0.1",
                    "connectTime", ConnectTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    "lastMessageTime", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) });
            }
            return a;
        }
    }
}
