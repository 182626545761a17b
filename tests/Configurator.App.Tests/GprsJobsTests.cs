/*
 * Drives the configurator's main window through reflection the way a user would, running read,
 * write, firmware update, event history and customisation jobs over GPRS against a ReceiverServer
 * process on the loopback address. Each test first builds a Server, which writes a flash image
 * into its own temp folder and starts the process. StartWindow then points the window's only GPRS
 * connection at that process's port, and a timer polls for dialogs. A per-test callback answers
 * those dialogs; any form it declines is recorded in messages and closed. WaitFor pumps the
 * message loop until a job's end condition holds. Get, Click, ResourceText and Efi2File come from
 * SerialJobsTests through the using static directive.
 */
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
using static Configurator.App.Tests.SerialJobsTests;

namespace Configurator.App.Tests
{
    /// <summary>
    /// The jobs over GPRS, started from the main window as a user starts them, against the
    /// receiver-server stand-in (stubs/ReceiverServer) on 127.0.0.1: the window's GPRS connection
    /// points at the stand-in's port.
    /// </summary>
    public class GprsJobsTests
    {
        /// <summary>
        /// Reaches instance members of any visibility, so the tests can call the window's private
        /// handlers and read or set its private fields by name.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The stand-in with a fresh flash image: the program's default LX20B map, its server
        /// address set to <paramref name="server"/>, at 0 of an erased 256 KiB flash.
        /// </summary>
        sealed class Server : IDisposable
        {
            public Process Process;
            /// <summary>
            /// Port is the digits parsed from the process's first output line. Folder is a new
            /// directory for each instance, so no two tests share an image. Image is the flash file
            /// the process serves, and the write test polls it for changes.
            /// </summary>
            public string Port, Folder, Image;

            /// <summary>
            /// options is appended to the command line as given, for example "--password secret";
            /// text is passed after "--text 44=".
            /// </summary>
            public Server(string server, string options, string text = "SIG")
            {
                // A GUID in "N" format is 32 hex digits with no dashes, so each Server gets its
                // own directory under the temp path.
                Folder = Path.Combine(Path.GetTempPath(), "jobs13-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Folder);
                Image = Path.Combine(Folder, "image.bin");
                LxDevice device = new LxDevice(ENDeviceType.LX20B);
                device.SetParam(new SERVER(server));
                // The flash is 262144 bytes, all 0xFF; after the map is copied over its start, the
                // bytes from map.Length to 262143 keep that value.
                byte[] flash = Enumerable.Repeat((byte)0xFF, 256 * 1024).ToArray();
                byte[] map = device.GetMap(false);
                Array.Copy(map, flash, map.Length);
                File.WriteAllBytes(Image, flash);
                // The process is started through mono with its output redirected so the port can
                // be read; "--port 0" is passed, and the real port is then taken from what the
                // process prints.
                Process = Process.Start(new ProcessStartInfo("mono", Path.Combine(Path.GetDirectoryName(typeof(GprsJobsTests).Assembly.Location), "ReceiverServer.exe")
                    + " --port 0 --image " + Image + " --text 44=" + text + " " + options) { UseShellExecute = false, RedirectStandardOutput = true });
                // This blocks until the process prints its first line; a null line means the
                // output ended without one, and the test fails there.
                string line = Process.StandardOutput.ReadLine();
                Assert.NotNull(line);
                Port = Regex.Match(line, @"127\.0\.0\.1:(\d+)").Groups[1].Value;
            }

            /// <summary>
            /// The whole file is read again on each access, so a wait can poll it while the process
            /// rewrites it.
            /// </summary>
            public string ImageText { get { return Encoding.ASCII.GetString(File.ReadAllBytes(Image)); } }

            public void Dispose()
            {
                // Kill runs only while the process is running, because Process.Kill throws on an
                // exited process. WaitForExit then holds until it is gone, and only after that is
                // its folder deleted recursively.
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
            // The settings are taken from the new window and their GPRS list is replaced, so
            // "[GPRS] srv" is the only GPRS entry the dialogs can offer.
            frmProgLX form = new frmProgLX();
            AppSettings settings = Get<AppSettings>(form, "_appSettings");
            settings.Connection.GPRS.Clear();
            settings.Connection.GPRS.Add(new GPRS("srv", "analyser", "127.0.0.1", server.Port));
            // A WinForms timer ticks on the UI thread, so callbacks touch dialogs on the thread
            // that owns them; it also keeps ticking inside the message loops of modal dialogs.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The main window and hidden forms are skipped. ToList copies OpenForms first
                // because closing a form changes that collection during the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is frmProgLX) && f.Visible).ToList())
                    if (!user(open))
                    {
                        // A declined form is treated as a message box: its title and text are
                        // recorded, and closing it stands for the user's answer.
                        messages.Add(open.Text + ": " + Get<string>(open, "msgbox_text"));
                        open.Close();
                    }
            };
            // The timer is disposed with the window, so no callback runs on a closed window.
            form.Disposed += (s, e) => timer.Dispose();
            timer.Start();
            form.Show();
            // One DoEvents lets the window's Load and Shown handlers run before the test clicks
            // anything.
            Application.DoEvents();
            return form;
        }

        /// <summary>Fills the read (or write) dialog with the GPRS connection and the device's record.</summary>
        static bool ReadWriteDialog(Form open)
        {
            // Only the two read/write dialogs are handled; returning false for any other form lets
            // StartWindow record and close it.
            if (!(open is ProgramatorLX.forms.frmReadWrite || open is ProgramatorLX.forms.frmWriteWithTime))
                return false;
            // Returning true keeps the dialog open, and the next tick tries again once the list is
            // filled.
            if (Get<ComboBox>(open, "cboRWConnection").Items.Count == 0)
                return true; // not loaded yet
            // The entry is selected by its display text, so it must match the name StartWindow
            // gave the connection.
            Get<ComboBox>(open, "cboRWConnection").SelectedIndex = Get<ComboBox>(open, "cboRWConnection").Items.IndexOf("[GPRS] srv");
            // The device type box is looked up and set only on a dialog that has one.
            if (Get<ComboBox>(open, "cmbDeviceType") != null)
                Get<ComboBox>(open, "cmbDeviceType").SelectedIndex = 0;
            Get<TextBox>(open, "txtRWPIN").Text = "1234";
            // The tests look for this serial in the status bar after a read and expect it on the
            // device.
            Get<TextBox>(open, "txtSerialNumber").Text = "1234567";
            // Clicking starts the job; the returned true tells StartWindow the form was handled
            // and must stay open.
            Get<Button>(open, "btnRWReadWrite").PerformClick();
            return true;
        }

        /// <summary>
        /// The UI loop is pumped every 20 ms for up to 60 seconds so the window's timers and
        /// callbacks run on this thread. On timeout the failure text joins the recorded messages
        /// with the window's two progress boxes.
        /// </summary>
        static void WaitFor(Func<bool> done, frmProgLX form, List<string> messages)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), string.Join(" | ", messages) + " / " + Get<TextBox>(form, "txtProgressInfo").Text + " / " + Get<TextBox>(form, "txtFirmwareProgress").Text);
        }

        static bool JobDone(frmProgLX form)
        {
            // The window is unblocked when the job ends (also when cancelled).
            Thread thread = Get<Thread>(form, "_thread_tcpserver");
            // A thread that is null or finished, together with a menu enabled again, both count as
            // the end of a job.
            return (thread == null || !thread.IsAlive) && Get<MenuStrip>(form, "menu").Enabled;
        }

        [Fact]
        public void ReadOverGprsFillsTheTabsWithTheDevicesConfiguration()
        {
            var messages = new List<string>();
            // The server name put into the image is what a successful read must show in the access
            // tab.
            using (var server = new Server("read.example", ""))
            using (frmProgLX form = StartWindow(server, ReadWriteDialog, messages))
            {
                Read(form, messages);
                Assert.Equal("read.example", Get<TextBox>(form, "txtAccIP").Text);
                Assert.Contains("1234567", Get<ToolStripStatusLabel>(form, "tsDeviceSerial").Text);
                // The window closes inside the using block; the Server is disposed after it, which
                // kills the process.
                form.Close();
            }
        }

        static void Read(frmProgLX form, List<string> messages)
        {
            // The menu click opens the read dialog, which the timer's callback fills and starts.
            Get<ToolStripMenuItem>(form, "mConnectionRead").PerformClick();
            WaitFor(() => JobDone(form), form, messages);
        }

        [Fact]
        public void WriteOverGprsPutsTheChangedConfigurationIntoTheDevice()
        {
            var messages = new List<string>();
            using (var server = new Server("read.example", ""))
            using (frmProgLX form = StartWindow(server, ReadWriteDialog, messages))
            {
                // The device is read first so the window holds its configuration before one field
                // is changed.
                Read(form, messages);
                Get<TextBox>(form, "txtAccIP").Text = "written.example";
                Get<ToolStripMenuItem>(form, "mConnectionWrite").PerformClick();
                // The wait is the assertion: it holds only once the process's image carries the
                // new name and the job has ended.
                WaitFor(() => server.ImageText.Contains("written.example") && JobDone(form), form, messages);
                form.Close();
            }
        }

        [Fact]
        public void FirmwareUpdateOverGprsSendsTheFileToTheDevice()
        {
            // The .efi2 file of the serial firmware test, named for the device's reference string.
            var file = Efi2File();
            var messages = new List<string>();
            using (var server = new Server("read.example", "", "LX20B-stand-in"))
            using (frmProgLX form = StartWindow(server, open =>
            {
                // The device's serial number asked before an update over GPRS.
                if (!(open is frmFirmware)) return false;
                Get<TextBox>(open, "txtCode").Text = "1234567";
                Get<Button>(open, "btnOK").PerformClick();
                return true;
            }, messages))
            {
                // The firmware file is written into the server's folder, so Dispose deletes it
                // with the image.
                string path = Path.Combine(server.Folder, "fw.efi2");
                File.WriteAllBytes(path, file);
                // A model first: the window starts without one where no template lies beside the program.
                Click(form, "mFileNewLX20B");
                Get<TabControl>(form, "tabControl").SelectedTab = Get<TabPage>(form, "tabFirmware");
                // The tab's Enter handler is called directly, with a null sender, so the tab's
                // setup runs before its port box is set.
                typeof(frmProgLX).GetMethod("tabFirmware_Enter", Any).Invoke(form, new object[] { null, EventArgs.Empty });
                Get<ComboBox>(form, "cboFirmChoosePort").SelectedItem = "[GPRS] srv";
                // Both the private path field and the visible box are set, as picking a file
                // would, and the start button is enabled by hand.
                typeof(frmProgLX).GetField("_FirmwareFile", Any).SetValue(form, path);
                Get<TextBox>(form, "txtFirmwareFile").Text = path;
                Get<Button>(form, "btnFirmStart").Enabled = true;
                Get<Button>(form, "btnFirmStart").PerformClick();
                // At the end the window stops the firmware mode (and forgets the finished thread).
                WaitFor(() => !(bool)typeof(frmProgLX).GetField("_bIsFirmwareLoading", Any).GetValue(form), form, messages);
                Assert.Contains(ResourceText("TCPSERVER_FIRMWARE_FINISH"), Get<TextBox>(form, "txtFirmwareProgress").Text);
                // The process saves what it received beside the image with a ".firmware" suffix;
                // the first file.Length bytes of that file must equal the sent file.
                Assert.Equal(file, File.ReadAllBytes(server.Image + ".firmware").Take(file.Length).ToArray());
                form.Close();
            }
        }

        [Fact]
        public void EventHistoryOverGprsReadsTheDevicesEvents()
        {
            var messages = new List<string>();
            // The callback fills these fields. The first tick starts the read and sets started; a
            // later tick, once the dialog's TCP server is gone, records the results and closes the
            // dialog.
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
                    Get<ComboBox>(open, "cboRWConnection").SelectedItem = "[GPRS] srv";
                    Get<ComboBox>(open, "cboDeviceType").SelectedIndex = 0;
                    Get<TextBox>(open, "txtSN").Text = "1234567";
                    Get<TextBox>(open, "txtRWPIN").Text = "1234";
                    Get<Button>(open, "btnRead").PerformClick();
                }
                else if (Get<TCPServer>(open, "_tcpServer") == null)
                {
                    log = Get<TextBoxBase>(open, "txtLog").Text;
                    data = Get<byte[]>(open, "_gprsData");
                    // The unboxing cast needs the field to hold a long.
                    received = (long)typeof(ProgramatorLX.Forms.frmEventHistory).GetField("_gprsReadBytes", Any).GetValue(open);
                    open.Close();
                }
                // Every tick on this dialog returns true, so it is never recorded or closed as a
                // message box.
                return true;
            }, messages))
            {
                Get<ToolStripMenuItem>(form, "mConnectionEventHistory").PerformClick();
                // log becomes non-null only in the callback's second branch, after the session
                // ends.
                WaitFor(() => log != null, form, messages);
                // The device's whole history area came over the server, and the link was closed.
                Assert.True(data != null && data.Length > 0 && received == data.Length, log);
                Assert.Contains(ResourceText("TCPSERVER_CLOSE_CONNECTION"), log);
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
                Get<AppSettings>(form, "_appSettings").Connection.RS232.Add(new RS232("unit", "/dev/ttyUSB-none", "115200", 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One, false));
                Get<ToolStripButton>(form, "toolDeviceCustomization").PerformClick();
                Get<ComboBox>(form, "cmbDevCustReadRS232").SelectedItem = "[RS232] unit";
                Get<ComboBox>(form, "cmbDevCustWrite").SelectedItem = "[GPRS] srv";
                // Start connects to the server's database; the version box then shows the name the
                // process reports.
                Get<Button>(form, "btnDevCustSOLTAZOStart").PerformClick();
                Assert.Equal("ReceiverServer stand-in 1.0", Get<TextBox>(form, "txtDevCustSOLTAZOVer").Text);

                Get<TabControl>(form, "tabControlDevCust").SelectedTab = Get<TabPage>(form, "tabPageDevCustOneDev");
                Get<TextBox>(form, "txtDevCustOSMSN").Text = "7654321";
                Get<TextBox>(form, "txtDevCustCurrPhone").Text = "500600700";
                Get<TextBox>(form, "txtDevCustCurrNewPIN").Text = "4321";
                Get<Button>(form, "btnDevCustWrite").PerformClick();
                // The first grid row is the record the server holds after the write, with serial,
                // phone and PIN in its first three columns.
                var row = Get<DataGridView>(form, "dgvDevCustSOLTAZO").Rows[0];
                Assert.Equal("7654321", row.Cells[0].FormattedValue);
                Assert.Equal("500600700", row.Cells[1].FormattedValue);
                Assert.Equal("4321", row.Cells[2].FormattedValue);
                form.Close();
            }
        }

        [Fact]
        public void ASerialThatIsNoNumberInTheServerTestFieldShowsNoDevice()
        {
            var messages = new List<string>();
            using (var server = new Server("read.example", ""))
            using (frmProgLX form = StartWindow(server, open => false, messages))
            {
                Get<ToolStripButton>(form, "toolDeviceCustomization").PerformClick();
                Get<ComboBox>(form, "cmbDevCustWrite").SelectedItem = "[GPRS] srv";
                Get<Button>(form, "btnDevCustSOLTAZOStart").PerformClick();
                Get<TabControl>(form, "tabControlDevCust").SelectedTab = Get<TabPage>(form, "tabPageDevCustOneDev");
                // "76543x" is not a number, so the refresh below finds no device.
                Get<TextBox>(form, "txtDevCustOSMSN").Text = "76543x";
                // What each tick of the refresh timer runs.
                typeof(frmProgLX).GetMethod("timerDevCustSOLTAZO_Tick", Any).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(0, Get<DataGridView>(form, "dgvDevCustSOLTAZO").Rows.Count);
                form.Close();
            }
        }

        [Fact]
        public void AWrongServerPasswordIsRefusedAndAskedAgain()
        {
            var messages = new List<string>();
            int asked = 0;
            // "--password secret" makes the process ask for a password, which the callback answers
            // in the password dialog.
            using (var server = new Server("read.example", "--password secret"))
            using (frmProgLX form = StartWindow(server, open =>
            {
                // The read/write dialog is answered first; any form that is neither it nor the
                // password dialog is recorded and closed.
                if (ReadWriteDialog(open)) return true;
                if (!(open is frmAskAboutSOLTAZOPassword)) return false;
                // The first password is wrong; asked again, the user gives up.
                if (asked++ == 0)
                {
                    Get<TextBox>(open, "txtCode").Text = "wrong";
                    Get<Button>(open, "btnOK").PerformClick();
                }
                else
                    Get<Button>(open, "btnCancel").PerformClick();
                return true;
            }, messages))
            {
                Read(form, messages);
                // Two questions mean the wrong password was refused and asked for again.
                Assert.Equal(2, asked);
                Assert.Contains(ResourceText("OPERATION_CANCELED"), Get<TextBox>(form, "txtProgressInfo").Text);
                // The cancel ends the read before the device's settings arrive, so the access box
                // does not hold the image's server name.
                Assert.NotEqual("read.example", Get<TextBox>(form, "txtAccIP").Text);
                form.Close();
            }
        }
    }
}
