using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Configurator.Logic.Device;
using Memory;
using ProgramatorLX;
using ProgramatorLX.Monitor;
using ProgramatorLX.Tabs.AG;
using Xunit;

namespace Configurator.App.Tests
{
    /// <summary>
    /// The serial protocol, the receiver-server XML, the live monitor and an AG tab of
    /// Configurator/ProgramatorLX, through the program's own classes.
    /// </summary>
    public class ProgramatorLXTests
    {
        // A SNAP frame as the device sends it: sync, HDB2 (request bits given), HDB1 with two data
        // bytes, addresses, "OK", CRC-8 over the bytes after the sync.
        private static byte[] SnapFrame(byte requestBits)
        {
            byte[] f = { RSSnap.SNAP_SYNC, (byte)(RSSnap.SNAP_HDB2 | requestBits), (byte)(RSSnap.SNAP_HDB1 | 2),
                         RSSnap.SNAP_SOURCE_ADDRESS, RSSnap.SNAP_DESTINATION_ADDRESS, (byte)'O', (byte)'K', 0 };
            f[7] = (byte)new Configurator.Logic.Security.Crc8(f, 1, 6, RSSnap.SNAP_CRC8_POLY).Value;
            return f;
        }

        private static RSSnap.ReceivedError Receive(byte[] frame, RSSnap.SnapPacket64 p)
        {
            // The receiver-server path of the adapter hands a reply in through serverRespReceived.
            var server = new TCPServer(null, new ProgramatorLX.Common.GPRS(), "", null, null,
                ProgramatorLX.Konfiguracja.TCPServerWorkingMode.Read, DeviceType.NONE, false, null);
            var adapter = new SNAPInputOutputAdapter(server, 0, "analyzer", "src", false);
            adapter.serverRespReceived(frame, 0);
            string error = "";
            bool terminate = false;
            return RSSnap.Received_Packet(ref p, ref adapter, 2000, ref error, false, ref terminate);
        }

        [Fact]
        public void SnapPinPacketAndDeviceReply()
        {
            RSSnap.SnapPacket64 pin = RSSnap.GetPacket_PIN("1234");
            Assert.Equal(6, pin.dta_len);
            Assert.Equal(Encoding.ASCII.GetBytes("P1234\0"), pin.dta.Take(6).ToArray());

            var p = new RSSnap.SnapPacket64();
            Assert.Equal(RSSnap.ReceivedError.OK, Receive(SnapFrame(2), p));
            Assert.Equal((byte)'O', p.dta[0]);
            Assert.Equal((byte)'K', p.dta[1]);
        }

        [Fact]
        public void SnapFrameThatIsNoDeviceReplyIsRefused()
        {
            // Request bits 1 mark a request (e.g. the echo of our own packet), not an answer.
            Assert.Equal(RSSnap.ReceivedError.NAK, Receive(SnapFrame(1), new RSSnap.SnapPacket64()));
        }

        [Fact]
        public void ServerXmlCommandIsReadBackBySaxReader()
        {
            string xml = GPRSXMLCmd.XmlRequest_GetConnectorsStateInit(7, 8, "AN1") + "</xml_al>";
            var attributes = new Dictionary<string, string>();
            var sax = new SaxTaldera(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
            sax.EventOnElementBegin += e => { if (e.GetName() == "msg") attributes["command"] = e.GetAttribute("command"); };
            sax.EventOnElementEnd += (e, w) => { if (e.GetName() == "packet") attributes["id"] = e.GetAttribute("id"); };
            sax.Parse();
            Assert.Equal("getConnectorsState", attributes["command"]);
            Assert.Equal("AN1", attributes["id"]);
        }

        // A monitor frame as it comes off the line: 5A A5, then CRC-8, length, seconds since
        // 2000-01-02, signal, BER, hundredths, format and the record; every byte bit-reversed.
        private static byte[] MonitorFrame(byte format, byte[] record, bool goodCrc)
        {
            var dta = new List<byte> { 0, 0, 60, 0, 0, 0, 20, 0, 5, format };
            dta.AddRange(record);
            dta[1] = (byte)dta.Count;
            byte[] d = dta.ToArray();
            d[0] = (byte)(new Configurator.Logic.Security.Crc8(d, 1, d.Length - 1, MonitorState.CRC8_POLY).Value ^ (goodCrc ? 0 : 1));
            var raw = new List<byte> { 0x5A, 0xA5 };
            raw.AddRange(d);
            byte[] r = raw.ToArray();
            for (int i = 0; i < r.Length; i++)
            {
                int b = r[i], rev = 0;
                for (int bit = 0; bit < 8; bit++)
                    rev |= ((b >> bit) & 1) << (7 - bit);
                r[i] = (byte)rev;
            }
            return r;
        }

        [Fact]
        public void MonitorFrameIsDecodedIntoAnEvent()
        {
            var ms = new MonitorState(DeviceType.CPX200NB, true);
            ms.feed(MonitorFrame(MonitorState.DBG_FORMAT_EVENT, new byte[] { 3, (byte)MonitorEventEvent.EVT_TYPE.INPUT_OFF, 4 }, true));
            var ev = Assert.IsType<MonitorEventEvent>(ms.consume());
            Assert.Equal(MonitorEventEvent.EVT_TYPE.INPUT_OFF, ev.getEvtType());
            Assert.Equal(4, ev.getEvtNum());
            Assert.Equal(new DateTime(2000, 1, 2, 0, 1, 0), ev.getDeviceTime());
            Assert.Equal(20, ev.getSQ);
        }

        [Fact]
        public void MonitorFrameWithWrongCrcIsDropped()
        {
            var ms = new MonitorState(DeviceType.CPX200NB, true);
            ms.feed(MonitorFrame(MonitorState.DBG_FORMAT_EVENT, new byte[] { 3, 1, 4 }, false));
            Assert.Null(ms.consume());
        }

        [Fact]
        public void GpsTabIsFilledFromTheMapAndWritesItBack()
        {
            // A map holding the tab's starting values, with a distance trigger of 700 m set in it.
            var source = new AGDevice(DeviceType.ActiveTrack);
            var blankTab = new atGPSParams();
            blankTab.InitTab();
            blankTab.CreateMemory(source);
            source.SetParam(new AT_GPS_LENGTH(700));

            var tab = new atGPSParams();
            tab.InitTab();
            tab.PopulateGUI(source);
            var target = new AGDevice(DeviceType.ActiveTrack);
            target.SetParam(new AT_GPS_TIMEOUT(360000));
            tab.CreateMemory(target);

            var length = new AT_GPS_LENGTH(0);
            var timeout = new AT_GPS_TIMEOUT(1);
            Assert.True(target.GetParam(length));
            Assert.True(target.GetParam(timeout));
            Assert.Equal(700u, length.Get());
            Assert.Equal(0u, timeout.Get());
        }
    }
}
