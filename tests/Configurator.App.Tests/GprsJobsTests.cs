using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Memory;
using ProgramatorLX;
using ProgramatorLX.Common;
using ProgramatorLX.Konfiguracja;
using ENDeviceType = Configurator.Logic.Device.DeviceType;
using Xunit;

namespace Configurator.App.Tests
{
    /// <summary>
    /// The jobs over GPRS, started from the main window as a user starts them, against the
    /// receiver-server stand-in (stubs/ReceiverServer) on 127.0.0.1: the window's GPRS connection
    /// points at the stand-in's port.
    /// </summary>
    public class GprsJobsTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static T Find<T>(object form, string name) where T : class
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
                if (type.GetField(name, Any) != null)
                    return type.GetField(name, Any).GetValue(form) as T;
            return null;
        }

        static string Resource(string name)
        {
            return (string)typeof(ProgramatorLX.Localization.LocalizactionConstans).GetField(name).GetValue(frmProgLX.ResourceConstans);
        }

        /// <summary>
        /// The stand-in with a fresh flash image: the program's default LX20B map, its server
        /// address set to <paramref name="server"/>, at 0 of an erased 256 KiB flash.
        /// </summary>
        sealed class Server : IDisposable
        {
            public Process Process;
            public string Port, Folder, Image;

            public Server(string server, string options, string text = "SIG")
            {
                Folder = Path.Combine(Path.GetTempPath(), "jobs13-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Folder);
                Image = Path.Combine(Folder, "image.bin");
                LxDevice device = new LxDevice(ENDeviceType.LX20B);
                device.SetParam(new SERVER(server));
                byte[] flash = Enumerable.Repeat((byte)0xFF, 256 * 1024).ToArray();
                byte[] map = device.GetMap(false);
                Array.Copy(map, flash, map.Length);
                File.WriteAllBytes(Image, flash);
                Process = Process.Start(new ProcessStartInfo("mono", Path.Combine(Path.GetDirectoryName(typeof(GprsJobsTests).Assembly.Location), "ReceiverServer.exe")
                    + " --port 0 --image " + Image + " --text 44=" + text + " " + options) { UseShellExecute = false, RedirectStandardOutput = true });
                string line = Process.StandardOutput.ReadLine();
                Assert.NotNull(line);
                Port = Regex.Match(line, @"127\.0\.0\.1:(\d+)").Groups[1].Value;
            }

            public string ImageText { get { return Encoding.ASCII.GetString(File.ReadAllBytes(Image)); } }

            public void Dispose()
            {
                if (!Process.HasExited)
                    Process.Kill();
                Process.WaitForExit();
                Directory.Delete(Folder, true);
            }
        }

        /// <summary>
        /// The main window as Program starts it, its settings holding one GPRS connection
        /// "srv" at 127.0.0.1 and the stand-in's port. <paramref name="user"/> answers each
        /// other window that opens (the read/write dialog, passwords, messages); the texts of
        /// the message boxes are collected in <paramref name="messages"/>.
        /// </summary>
        static frmProgLX StartWindow(Server server, Func<Form, bool> user, List<string> messages)
        {
            frmProgLX form = new frmProgLX();
            AppSettings settings = Find<AppSettings>(form, "_appSettings");
            settings.Connection.GPRS.Clear();
            settings.Connection.GPRS.Add(new GPRS("srv", "analyser", "127.0.0.1", server.Port));
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is frmProgLX) && f.Visible).ToList())
                    if (!user(open))
                    {
                        messages.Add(open.Text + ": " + Find<string>(open, "msgbox_text"));
                        open.Close();
                    }
            };
            form.Disposed += (s, e) => timer.Dispose();
            timer.Start();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Fills the read (or write) dialog with the GPRS connection and the device's record.</summary>
        static bool ReadWriteDialog(Form open)
        {
            if (!(open is ProgramatorLX.forms.frmReadWrite || open is ProgramatorLX.forms.frmWriteWithTime))
                return false;
            if (Find<ComboBox>(open, "cboRWConnection").Items.Count == 0)
                return true; // not loaded yet
            Find<ComboBox>(open, "cboRWConnection").SelectedIndex = Find<ComboBox>(open, "cboRWConnection").Items.IndexOf("[GPRS] srv");
            if (Find<ComboBox>(open, "cmbDeviceType") != null)
                Find<ComboBox>(open, "cmbDeviceType").SelectedIndex = 0;
            Find<TextBox>(open, "txtRWPIN").Text = "1234";
            Find<TextBox>(open, "txtSerialNumber").Text = "1234567";
            Find<Button>(open, "btnRWReadWrite").PerformClick();
            return true;
        }

        static void WaitFor(Func<bool> done, frmProgLX form, List<string> messages)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), string.Join(" | ", messages) + " / " + Find<TextBox>(form, "txtProgressInfo").Text + " / " + Find<TextBox>(form, "txtFirmwareProgress").Text);
        }

        static bool JobDone(frmProgLX form)
        {
            // The window is unblocked when the job ends (also when cancelled).
            Thread thread = Find<Thread>(form, "_thread_tcpserver");
            return (thread == null || !thread.IsAlive) && Find<MenuStrip>(form, "menu").Enabled;
        }

        [Fact]
        public void ReadOverGprsFillsTheTabsWithTheDevicesConfiguration()
        {
            var messages = new List<string>();
            using (var server = new Server("read.example", ""))
            using (frmProgLX form = StartWindow(server, ReadWriteDialog, messages))
            {
                Read(form, messages);
                Assert.Equal("read.example", Find<TextBox>(form, "txtAccIP").Text);
                Assert.Contains("1234567", Find<ToolStripStatusLabel>(form, "tsDeviceSerial").Text);
                form.Close();
            }
        }

        static void Read(frmProgLX form, List<string> messages)
        {
            Find<ToolStripMenuItem>(form, "mConnectionRead").PerformClick();
            WaitFor(() => JobDone(form), form, messages);
        }

        [Fact]
        public void WriteOverGprsPutsTheChangedConfigurationIntoTheDevice()
        {
            var messages = new List<string>();
            using (var server = new Server("read.example", ""))
            using (frmProgLX form = StartWindow(server, ReadWriteDialog, messages))
            {
                Read(form, messages);
                Find<TextBox>(form, "txtAccIP").Text = "written.example";
                Find<ToolStripMenuItem>(form, "mConnectionWrite").PerformClick();
                WaitFor(() => server.ImageText.Contains("written.example") && JobDone(form), form, messages);
                form.Close();
            }
        }

        [Fact]
        public void FirmwareUpdateOverGprsSendsTheFileToTheDevice()
        {
            // An .efi2 file (as the serial firmware test builds it): its header names the firmware,
            // the device's reference string; CRC-32 over the encrypted header and the part behind it.
            var file = new byte[1024 + 4096];
            new Random(1).NextBytes(file);
            Encoding.ASCII.GetBytes("efi2\0\0\0\0\0\0\0\0\0\0\0\0").CopyTo(file, 0);
            var key = new byte[128];
            Encoding.ASCII.GetBytes("lx20b-stand-in").CopyTo(key, 0);
            key.CopyTo(file, 32);
            BitConverter.GetBytes(4096u).CopyTo(file, 20);
            BitConverter.GetBytes(Crc(file, 416, 608)).CopyTo(file, 16);
            BitConverter.GetBytes(Crc(file, 1024, 4096)).CopyTo(file, 24);
            var messages = new List<string>();
            using (var server = new Server("read.example", "", "LX20B-stand-in"))
            using (frmProgLX form = StartWindow(server, open =>
            {
                // The device's serial number asked before an update over GPRS.
                if (!(open is frmFirmware)) return false;
                Find<TextBox>(open, "txtCode").Text = "1234567";
                Find<Button>(open, "btnOK").PerformClick();
                return true;
            }, messages))
            {
                string path = Path.Combine(server.Folder, "fw.efi2");
                File.WriteAllBytes(path, file);
                Find<TabControl>(form, "tabControl").SelectedTab = Find<TabPage>(form, "tabFirmware");
                typeof(frmProgLX).GetMethod("tabFirmware_Enter", Any).Invoke(form, new object[] { null, EventArgs.Empty });
                Find<ComboBox>(form, "cboFirmChoosePort").SelectedItem = "[GPRS] srv";
                typeof(frmProgLX).GetField("_FirmwareFile", Any).SetValue(form, path);
                Find<TextBox>(form, "txtFirmwareFile").Text = path;
                Find<Button>(form, "btnFirmStart").Enabled = true;
                Find<Button>(form, "btnFirmStart").PerformClick();
                // At the end the window stops the firmware mode (and forgets the finished thread).
                WaitFor(() => !(bool)typeof(frmProgLX).GetField("_bIsFirmwareLoading", Any).GetValue(form), form, messages);
                Assert.Contains(Resource("FirmwareSuccess"), Find<TextBox>(form, "txtFirmwareProgress").Text);
                Assert.Equal(file, File.ReadAllBytes(server.Image + ".firmware").Take(file.Length).ToArray());
                form.Close();
            }
        }

        static uint Crc(byte[] data, int offset, int length)
        {
            var crc = new Configurator.Logic.Security.Crc32();
            crc.Reset();
            crc.Update(data, offset, length);
            return (uint)crc.Value;
        }

        [Fact]
        public void EventHistoryOverGprsReadsTheDevicesEvents()
        {
            var messages = new List<string>();
            string log = null;
            byte[] data = null;
            long received = 0;
            bool started = false;
            using (var server = new Server("read.example", ""))
            using (frmProgLX form = StartWindow(server, open =>
            {
                if (!(open is ProgramatorLX.Forms.frmEventHistory)) return false;
                if (!started)
                {
                    started = true;
                    Find<ComboBox>(open, "cboRWConnection").SelectedItem = "[GPRS] srv";
                    Find<ComboBox>(open, "cboDeviceType").SelectedIndex = 0;
                    Find<TextBox>(open, "txtSN").Text = "1234567";
                    Find<TextBox>(open, "txtRWPIN").Text = "1234";
                    Find<Button>(open, "btnRead").PerformClick();
                }
                else if (Find<TCPServer>(open, "_tcpServer") == null)
                {
                    log = Find<TextBoxBase>(open, "txtLog").Text;
                    data = Find<byte[]>(open, "_gprsData");
                    received = (long)typeof(ProgramatorLX.Forms.frmEventHistory).GetField("_gprsReadBytes", Any).GetValue(open);
                    open.Close();
                }
                return true;
            }, messages))
            {
                Find<ToolStripMenuItem>(form, "mConnectionEventHistory").PerformClick();
                WaitFor(() => log != null, form, messages);
                // The device's whole history area came over the server, and the link was closed.
                Assert.True(data != null && data.Length > 0 && received == data.Length, log);
                Assert.Contains(Resource("TCPSERVER_CLOSE_CONNECTION"), log);
                form.Close();
            }
        }

        [Fact]
        public void CustomisationTabWritesTheUnitsRecordIntoTheServersDatabase()
        {
            var messages = new List<string>();
            using (var server = new Server("read.example", ""))
            using (frmProgLX form = StartWindow(server, open => false, messages))
            {
                // The unit's serial line is not there: its write fails and the server record is written back.
                Find<AppSettings>(form, "_appSettings").Connection.RS232.Add(new RS232("unit", "/dev/ttyUSB-none", "115200", 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One, false));
                Find<ToolStripButton>(form, "toolDeviceCustomization").PerformClick();
                Find<ComboBox>(form, "cmbDevCustReadRS232").SelectedItem = "[RS232] unit";
                Find<ComboBox>(form, "cmbDevCustWrite").SelectedItem = "[GPRS] srv";
                Find<Button>(form, "btnDevCustSOLTAZOStart").PerformClick();
                Assert.Equal("ReceiverServer stand-in 1.0", Find<TextBox>(form, "txtDevCustSOLTAZOVer").Text);

                Find<TabControl>(form, "tabControlDevCust").SelectedTab = Find<TabPage>(form, "tabPageDevCustOneDev");
                Find<TextBox>(form, "txtDevCustOSMSN").Text = "7654321";
                Find<TextBox>(form, "txtDevCustCurrPhone").Text = "500600700";
                Find<TextBox>(form, "txtDevCustCurrNewPIN").Text = "4321";
                Find<Button>(form, "btnDevCustWrite").PerformClick();
                var row = Find<DataGridView>(form, "dgvDevCustSOLTAZO").Rows[0];
                Assert.Equal("7654321", row.Cells[0].FormattedValue);
                Assert.Equal("500600700", row.Cells[1].FormattedValue);
                Assert.Equal("4321", row.Cells[2].FormattedValue);
                form.Close();
            }
        }

        [Fact]
        public void AWrongServerPasswordIsRefusedAndAskedAgain()
        {
            var messages = new List<string>();
            int asked = 0;
            using (var server = new Server("read.example", "--password secret"))
            using (frmProgLX form = StartWindow(server, open =>
            {
                if (ReadWriteDialog(open)) return true;
                if (!(open is frmAskAboutSOLTAZOPassword)) return false;
                // The first password is wrong; asked again, the user gives up.
                if (asked++ == 0)
                {
                    Find<TextBox>(open, "txtCode").Text = "wrong";
                    Find<Button>(open, "btnOK").PerformClick();
                }
                else
                    Find<Button>(open, "btnCancel").PerformClick();
                return true;
            }, messages))
            {
                Read(form, messages);
                Assert.Equal(2, asked);
                Assert.Contains(Resource("OPERATION_CANCELED"), Find<TextBox>(form, "txtProgressInfo").Text);
                Assert.NotEqual("read.example", Find<TextBox>(form, "txtAccIP").Text);
                form.Close();
            }
        }
    }
}
