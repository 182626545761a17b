using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Configurator.Logic.Device.Factory;
using CPX_SYSTEM_OPTIONS = Configurator.Logic.Device.Memory.Parameters.CPX.CPX_SYSTEM_OPTIONS;
using Configurator.Tabs.Cpx;
using Memory;
using ProgramatorLX.Konfiguracja;
using ProgramatorLX.Monitor;
using ENDeviceType = Configurator.Logic.Device.DeviceType;
using Xunit;

namespace Configurator.App.Tests
{
    /// <summary>
    /// Configurator/Configurator as the program uses it: map files and blank templates through
    /// Functions, the CPX system-options tab, and the event history read page by page.
    /// </summary>
    public class ConfiguratorFolderTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own file, and Dispose
        /// removes it afterwards.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".cmi");

        public void Dispose()
        {
            if (File.Exists(file))
                File.Delete(file);
        }

        private static byte[] Lx20Map(string server)
        {
            var device = new LxDevice(ENDeviceType.LX20);
            device.SetParam(new SERVER(server));
            return device.GetMap(true);
        }

        private static string Server(Device device)
        {
            var server = new SERVER("");
            Assert.True(device.GetParam(server));
            return server.Get();
        }

        private Device Read(bool encoded, ref string error, out string sn, out string firmware)
        {
            return Functions.ReadMapFromFile(new AppSettings(), file, true, encoded, ref error, out sn, out firmware);
        }

        [Fact]
        public void PlainMapFileReadsBackAsItsModel()
        {
            // The overload without the encryption flag writes a plain map that the file reader can
            // read back.
            Functions.WriteMapToFile(file, Lx20Map("srv.example"), ENDeviceType.LX20, "");
            string error = null, sn, firmware;

            Device device = Read(false, ref error, out sn, out firmware);

            Assert.Null(error);
            Assert.Equal(ENDeviceType.LX20, device.getDeviceType());
            Assert.Equal("srv.example", Server(device));
        }

        [Fact]
        public void EncryptedMapFileKeepsSerialAndFirmware()
        {
            Functions.WriteMapToFile(file, Lx20Map("srv.example"), true, ENDeviceType.LX20, "1234567", "2.1", null);
            // Encryption must hide the server name, so it cannot turn up as plain ASCII anywhere
            // in the file.
            Assert.DoesNotContain("srv.example", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file)));
            string error = null, sn, firmware;

            Device device = Read(true, ref error, out sn, out firmware);

            Assert.Equal("1234567", sn);
            Assert.Equal("2.1", firmware);
            Assert.Equal("srv.example", Server(device));
        }

        [Fact]
        public void EncryptedMapFileWithoutModelNameReadsBackItsMap()
        {
            // With no model name written, the model has to come from the map itself, as the LX20
            // assert below checks.
            Functions.WriteMapToFile(file, Lx20Map("srv.example"), true, ENDeviceType.NONE, "1234567", "2.1", null);
            string error = null, sn, firmware;

            Device device = Read(true, ref error, out sn, out firmware);

            Assert.Null(error);
            Assert.Equal(ENDeviceType.LX20, device.getDeviceType());
            Assert.Equal("srv.example", Server(device));
        }

        [Fact]
        public void MapFileWithWrongCrcIsInvalid()
        {
            byte[] map = Lx20Map("srv.example");
            // XOR with 0x5A always changes the byte, so the stored checksum no longer matches. Any
            // middle byte will do.
            map[map.Length / 2] ^= 0x5A;
            File.WriteAllBytes(file, map);
            string error = null, sn, firmware;

            // An invalid file gives null and leaves a message in error.
            Assert.Null(Read(false, ref error, out sn, out firmware));
            Assert.False(string.IsNullOrEmpty(error));
        }

        [Fact]
        public void FileThatIsNoEncryptedMapIsInvalid()
        {
            File.WriteAllText(file, "not a configuration file");
            string error = null, sn, firmware;

            Assert.Null(Read(true, ref error, out sn, out firmware));
            Assert.False(string.IsNullOrEmpty(error));
        }

        [Fact]
        public void BlankTemplateGivesDeviceOfRequestedModel()
        {
            Functions.WriteMapToFile(file, Lx20Map("blank.example"), ENDeviceType.LX20, "");
            string error = null, sn, firmware;

            // Reads the file as a template for the requested model, not as a device's saved map.
            Device device = Functions.ReadMapFromBlank(new AppSettings(), file, true, false, ref error, out sn, out firmware, ENDeviceType.LX20);

            Assert.Equal(ENDeviceType.LX20, device.getDeviceType());
            Assert.Equal("blank.example", Server(device));
        }

        [Fact]
        public void SystemOptionsTabPutsCheckedOptionIntoMap()
        {
            var device = new LxDevice(ENDeviceType.CPX200N);
            using (var tab = new SystemOptions())
            {
                tab.InitTab(DeviceModelFactory.GetDeviceModel(ENDeviceType.CPX200N));
                tab.PopulateGUI(device);
                var history = (CheckBox)tab.Controls.Find("chkHistory", true)[0];
                // A fresh device has the option cleared, so a set bit can only come from the tab.
                Assert.False(history.Checked);
                history.Checked = true;
                // Runs inside the using block, before the tab and its controls are disposed.
                tab.CreateMemory(device);
            }

            var options = new CPX_SYSTEM_OPTIONS(0);
            Assert.True(device.GetParam(options));
            Assert.NotEqual(0u, options.Get() & CPX_SYSTEM_OPTIONS.SHOW_FAILURES_HISTORY_MSK);
        }

        // One event-history flash page (FIFO version 0): page mark, sequence number and its
        // complement, one entry (guard, CRC-32 over length and data, length, monitor frame), end mark.
        private static byte[] EventPage(int sq, bool goodCrc)
        {
            // 13 bytes. Byte 1 is replaced by that count and byte 0 by the CRC-8 of bytes 1 to 12.
            var frame = new List<byte> { 0, 0, 60, 0, 0, 0, 20, 0, 5, MonitorState.DBG_FORMAT_EVENT, 3, (byte)MonitorEventEvent.EVT_TYPE.INPUT_OFF, 4 };
            // Set before the CRC-8 because the CRC-8 covers this byte.
            frame[1] = (byte)frame.Count;
            byte[] f = frame.ToArray();
            f[0] = (byte)new Configurator.Logic.Security.Crc8(f, 1, f.Length - 1, MonitorState.CRC8_POLY).Value;

            var page = new List<byte> { 0xAA, 0x55, 0x55, 0xAA };
            page.AddRange(BitConverter.GetBytes(sq));
            // Complement of the sequence number, in machine byte order. For sq = 7 this is -8,
            // bytes F8 FF FF FF.
            page.AddRange(BitConverter.GetBytes(~sq));
            page.Add(Configurator.Logic.Device.Memory.EFLASH.EFIFO_SYSLOG_GUARD_MARK);
            // A 4-byte length ahead of the frame: 13 gives 0D 00 00 00 on a little-endian machine.
            // The CRC-32 covers these bytes and the frame.
            var lengthAndData = new List<byte>(BitConverter.GetBytes((uint)f.Length));
            lengthAndData.AddRange(f);
            uint crc = new Configurator.Logic.Security.Crc32(lengthAndData.ToArray()).Value;
            // The complement always differs from the real CRC, so the bad page fails for certain.
            page.AddRange(BitConverter.GetBytes(goodCrc ? crc : ~crc));
            page.AddRange(lengthAndData);
            page.Add(Configurator.Logic.Device.Memory.EFLASH.EFIFO_SYSLOG_END_MARK);
            // The rest of the page is filled with 0xFF, up to the full page size.
            while (page.Count < Configurator.Logic.Device.Memory.EFLASH.EFIFO_SYSLOG_PAGE_SIZE)
                page.Add(0xFF);
            return page.ToArray();
        }

        private static HistoryEntry FirstEntry(byte[] page)
        {
            var parser = new HistoryParser(Configurator.Logic.Device.Memory.EFLASH.EFIFO_SYSLOG_PAGE_SIZE, ENDeviceType.CPX200NB, 0, true);
            parser.feed(page, 0);
            // Iteration starts over after feeding, before the first entry is taken.
            parser.resetIteration();
            HistoryPage hp;
            return parser.getNextHistoryEntry(out hp);
        }

        [Fact]
        public void HistoryPageIsParsedIntoItsEntry()
        {
            var ev = Assert.IsType<MonitorEventEvent>(FirstEntry(EventPage(7, true)).getEvent());
            Assert.Equal(MonitorEventEvent.EVT_TYPE.INPUT_OFF, ev.getEvtType());
            // The event number is the frame's last byte, 4.
            Assert.Equal(4, ev.getEvtNum());
        }

        [Fact]
        public void HistoryEntryWithWrongCrcIsDropped()
        {
            // An entry whose CRC fails is not returned, so the page gives no first entry.
            Assert.Null(FirstEntry(EventPage(7, false)));
        }
    }
}
