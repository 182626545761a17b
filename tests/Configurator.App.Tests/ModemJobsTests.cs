/*
 * Runs the main window's device jobs over a modem data call. Each test builds a SerialLine on
 * DevicePort for the device and a ModemLine whose modem process links ModemPort to DevicePort when
 * DeviceNumber is dialled. It then builds the window and a User whose timer answers the dialogs
 * the jobs open. The tests press menu items or buttons through Get and Click, brought in from
 * SerialJobsTests by the using static. They then check the device image, the window's fields or
 * the progress text. The using blocks dispose in reverse order, so the user's timer stops first
 * and the modem and device lines go down last.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using ProgramatorLX;
using ProgramatorLX.Common;
using Xunit;
using static Configurator.App.Tests.SerialJobsTests;

namespace Configurator.App.Tests
{
    /// <summary>
    /// The device jobs over a GSM modem data call, started from the main window as a user starts
    /// them: the program's modem connection is on the modem stand-in's line (stubs/Modem), which
    /// reaches the device stand-in's line (SerialLine) when the device's number is dialled.
    /// </summary>
    public class ModemJobsTests
    {
        /// <summary>
        /// ModemNumber is the number stored for the program's own modem, while DeviceNumber is the
        /// one the modem's --reach option maps to DevicePort; the last test dials a number outside
        /// that mapping.
        /// </summary>
        private const string ModemPort = "/dev/ttyUSB85", DevicePort = "/dev/ttyUSB86", DeviceNumber = "600100200", ModemNumber = "600999000";
        /// <summary>
        /// Lets reflection reach private fields of the window, such as _FirmwareFile.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>The modem stand-in on its own line; the program's end is ModemPort.</summary>
        private sealed class ModemLine : IDisposable
        {
            /// <summary>
            /// A Guid in the name gives each instance its own folder, and the modem's end of the
            /// line is the device entry inside it.
            /// </summary>
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "modem-line-" + Guid.NewGuid().ToString("N"));
            private readonly string _script;
            private readonly Process _modem;

            public ModemLine(string modemOptions, [CallerFilePath] string source = "")
            {
                // CallerFilePath supplies this source file's compile-time path, so the script is
                // looked up two folders above it under stubs/SerialDevice; the source tree must
                // exist at that path when the tests run.
                _script = Path.Combine(Path.GetDirectoryName(source), "..", "..", "stubs", "SerialDevice", "serial-line.sh");
                // The line for Folder and ModemPort is started before Modem.exe, which is given
                // Folder/device as its port.
                Run("start " + Folder + " " + ModemPort);
                // Modem.exe is taken from the test assembly's folder and run under mono; --peer
                // names the program's end, --reach maps DeviceNumber to DevicePort, and the test's
                // extra options are appended last.
                _modem = Process.Start(new ProcessStartInfo("mono", Path.Combine(Path.GetDirectoryName(typeof(ModemLine).Assembly.Location), "Modem.exe")
                    + " --port " + Folder + "/device --peer " + ModemPort + " --reach " + DeviceNumber + "=" + DevicePort + " " + modemOptions) { UseShellExecute = false });
            }

            private void Run(string arguments)
            {
                using (var process = Process.Start(new ProcessStartInfo("sh", _script + " " + arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    // Standard output is drained before WaitForExit, since a child that fills the
                    // redirected pipe would block and the wait would never return.
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                }
            }

            public void Dispose()
            {
                // HasExited is checked first because Process.Kill on a process that has already
                // exited throws.
                if (!_modem.HasExited)
                {
                    _modem.Kill();
                    _modem.WaitForExit();
                }
                // The modem process is killed and waited for before the line is stopped, so the
                // stop runs with no modem left on it.
                Run("stop " + Folder);
            }
        }

        /// <summary>Stands for the user: fills the dialogs the window opens (connection, number,
        /// access code) and closes any other window, keeping its text.</summary>
        private sealed class User : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer raises Tick on the UI thread only while messages are pumped,
            /// which includes the modal loops of dialogs the clicks open, so answers arrive while a
            /// job waits on them.
            /// </summary>
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
            /// <summary>
            /// Text of each window closed without an answer; the tests join it into assertion
            /// messages so a failure shows what the program said.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// Tried first for each open window: true means the test handled it or wants it left
            /// open, and the default handling is skipped.
            /// </summary>
            public Func<Form, bool> Answer = f => false;

            public User(Form main, string number)
            {
                _timer.Tick += (s, e) =>
                {
                    // The list is copied before the loop because closing a form removes it from
                    // Application.OpenForms during enumeration; the main window and hidden forms
                    // are skipped.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible).ToList())
                    {
                        if (Answer(open)) continue;
                        // A window with btnRWReadWrite gets the number and access code 1234 and is
                        // submitted rather than closed.
                        if (Get<Button>(open, "btnRWReadWrite") != null)
                        {
                            Get<TextBox>(open, "txtPhoneNumber").Text = number;
                            Get<TextBox>(open, "txtRWPIN").Text = "1234";
                            Get<Button>(open, "btnRWReadWrite").PerformClick();
                            continue;
                        }
                        // msgbox_text is tried first for the program's message boxes; other
                        // windows fall back to the texts of their top-level controls.
                        Messages.Add(open.Text + ": " + (Get<string>(open, "msgbox_text") ?? string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text))));
                        open.Close();
                    }
                };
                // The timer starts before Show, so a message the window shows while loading is
                // answered too.
                _timer.Start();
                main.Show();
                Application.DoEvents();
            }

            public void Dispose() => _timer.Dispose();
        }

        /// <summary>The main window (shown once the user is there to answer its messages) with one
        /// stored connection: the modem on ModemPort.</summary>
        private static frmProgLX Window(string cablePort = null)
        {
            // The window is only constructed here; User shows it.
            var form = new frmProgLX();
            var settings = Get<object>(form, "_appSettings");
            var connections = (ProgramatorLX.Konfiguracja.Communication)settings.GetType().GetField("Connection").GetValue(settings);
            // All three kinds of stored connection are emptied, so a job choosing a connection
            // finds only the entries added below.
            connections.RS232.Clear();
            connections.MODEM.Clear();
            connections.GPRS.Clear();
            // 115200 baud, 8 data bits, no parity, one stop bit; the customisation test names its
            // ring file after ModemNumber.
            connections.MODEM.Add(new RS232("GSM", ModemPort, "115200", 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One, true, "") { PhoneNumber = ModemNumber });
            // Only the customisation test passes a port, adding a 9600-baud cable connection to
            // DevicePort beside the modem.
            if (cablePort != null)
                connections.RS232.Add(new RS232("cable", cablePort, "9600", 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One, false));
            return form;
        }

        /// <summary>
        /// Progress text of the running job, used in assertions and their failure messages.
        /// </summary>
        private static string Progress(Form form) => Get<Control>(form, "txtProgressInfo").Text;

        [Fact]
        public void WriteAndReadOverAModemCallGiveTheValuesOfTheTabs()
        {
            using (var device = new SerialLine(DevicePort))
            using (var modem = new ModemLine(""))
            using (var form = Window())
            using (var user = new User(form, DeviceNumber))
            {
                Click(form, "mFileNewLX20B");
                // A fresh LX20B shows 70 here (checked below), so writing 140 makes the value read
                // back distinguishable from the template.
                Get<NumericUpDown>(form, "nudAccSMSTimeMode").Value = 140;
                // The working mode's required fields (server mode: receiver address, port, phone).
                Get<TextBox>(form, "txtAccIP").Text = "127.0.0.1";
                Get<TextBox>(form, "txtAccServerPort").Text = "5000";
                Get<TextBox>(form, "txtAccServerPhoneNumber").Text = "600100300";
                // The assertion right after this relies on the write having finished when Click
                // returns.
                Click(form, "mConnectionWrite");
                // The configuration went to the backup block, which the swap made the primary one.
                Assert.True(new byte[] { 0, 0, 0x20, 0 }.SequenceEqual(device.ReadImage().Take(4)), Progress(form) + string.Join("; ", user.Messages));

                // A second New resets the field to 70, so only the read from the device can bring
                // 140 back.
                Click(form, "mFileNewLX20B");
                Assert.Equal(70, Get<NumericUpDown>(form, "nudAccSMSTimeMode").Value);
                Click(form, "mConnectionRead");
                Assert.Equal(140, Get<NumericUpDown>(form, "nudAccSMSTimeMode").Value);
                Assert.EndsWith("LX20B", Get<ToolStripStatusLabel>(form, "tsDeviceType").Text);
                form.Close();
            }
        }

        [Fact]
        public void EventHistoryOverAModemCallListsTheDevicesEvents()
        {
            using (var device = new SerialLine(DevicePort))
            using (var modem = new ModemLine(""))
            using (var form = Window())
            using (var user = new User(form, DeviceNumber))
            {
                string log = null, identity = null;
                user.Answer = f =>
                {
                    // Other windows return false and get the default handling; once handled, the
                    // history window returns true, so later ticks leave it for this handler to
                    // close.
                    if (!(f is ProgramatorLX.Forms.frmEventHistory) || log != null) return f is ProgramatorLX.Forms.frmEventHistory;
                    // log is set before the click because the read may pump messages, and a nested
                    // tick must not answer the same window again.
                    log = "";
                    Get<TextBox>(f, "txtSN").Text = DeviceNumber;
                    Get<TextBox>(f, "txtRWPIN").Text = "1234";
                    Get<Button>(f, "btnRead").PerformClick();
                    log = Get<Control>(f, "txtLog").Text;
                    identity = Get<Control>(f, "txtDeviceTypeAndSN").Text;
                    f.Close();
                    return true;
                };
                Click(form, "mConnectionEventHistory");
                Assert.Equal("LX20B/1234567", identity);
                // The history holds the access code this call gave (the device logs it).
                Assert.Contains("ACCESS_CODE", log);
                form.Close();
            }
        }

        [Fact]
        public void DeviceCustomisationTakesTheCallersNumberFromTheModem()
        {
            // The network the device's GSM module calls out on: a call to the modem's number rings it.
            var calls = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "calls-" + Guid.NewGuid().ToString("N"))).FullName;
            using (var device = new SerialLine(DevicePort, "--modem-on --sim-number +48601234567 --call-dir " + calls))
            using (var modem = new ModemLine("--ring-file " + Path.Combine(calls, ModemNumber)))
            using (var form = Window(DevicePort))
            using (var user = new User(form, DeviceNumber))
            {
                Click(form, "toolDeviceCustomization");
                Get<RadioButton>(form, "rbtDevCustReadModem").Checked = true;
                Get<Button>(form, "btnDevCustModemStart").PerformClick();
                Get<Button>(form, "btnDevCustRead").PerformClick();
                var phone = Get<TextBox>(form, "txtDevCustCurrPhone");
                // Polls for up to 30 seconds, pumping messages every 20 ms, until the phone box
                // fills; the read goes on after the button click returns.
                for (var end = DateTime.Now.AddSeconds(30); phone.Text.Length == 0 && DateTime.Now < end; Thread.Sleep(20))
                    Application.DoEvents();
                Assert.Equal("+48601234567", phone.Text);
                form.Close();
            }
            Directory.Delete(calls, true);
        }

        /// <summary>A firmware file of the first format (frmProgLX.isProperFirmwareFile): a 128-byte
        /// header (CRC-32 of the header after its CRC, header length, type, then encrypted length
        /// and CRC-32, versions, product id and version), then the body.</summary>
        private static byte[] FirmwareFile(uint productId, uint productVersion)
        {
            // 128 header bytes plus 2048 body bytes is 2176; seed 12 fills them the same way on
            // every run, and header bytes that no field overwrites stay random.
            var file = new byte[128 + 2048];
            new Random(12).NextBytes(file);
            // BitConverter writes in the machine's byte order, little-endian on x86.
            BitConverter.GetBytes((ushort)128).CopyTo(file, 4);
            BitConverter.GetBytes(2048u).CopyTo(file, 8);
            // CRC-32 over the 2048 body bytes starting at offset 128, stored at offset 12.
            BitConverter.GetBytes(new Configurator.Logic.Security.Crc32(file, 128, 2048).Value).CopyTo(file, 12);
            BitConverter.GetBytes(productId).CopyTo(file, 28);
            BitConverter.GetBytes(productVersion).CopyTo(file, 32);
            // The header CRC comes last, over bytes 4 to 127, because it covers the length, body
            // CRC and ids written before it; it fills bytes 0 to 3.
            BitConverter.GetBytes(new Configurator.Logic.Security.Crc32(file, 4, 124).Value).CopyTo(file, 0);
            return file;
        }

        [Fact]
        public void FirmwareUpdateOverAModemCallInstallsTheFile()
        {
            // An LX20 (no soft modules): the firmware file's product id and version name that model.
            using (var device = new SerialLine(DevicePort, "--info 24=0"))
            using (var modem = new ModemLine(""))
            using (var form = Window())
            using (var user = new User(form, DeviceNumber))
            {
                var firmware = FirmwareFile(0x00100003, 0x00020209);
                File.WriteAllBytes(device.Image + ".efi", firmware);
                user.Answer = f =>
                {
                    // The firmware dialog gets DeviceNumber in txtCode and is confirmed; other
                    // windows get the default handling, which fills the dialog with
                    // btnRWReadWrite.
                    if (!(f is frmFirmware)) return false;
                    Get<TextBox>(f, "txtCode").Text = DeviceNumber;
                    Get<Button>(f, "btnOK").PerformClick();
                    return true;
                };
                Click(form, "mFileNewLX20");
                Get<TabControl>(form, "tabControl").SelectedTab = Get<TabPage>(form, "tabFirmware");
                Application.DoEvents();
                // The file the user picks in the open dialog (what btnFirmOpenFile_Click keeps).
                typeof(frmProgLX).GetField("_FirmwareFile", Any).SetValue(form, device.Image + ".efi");
                Get<Button>(form, "btnFirmStart").Enabled = true;
                Get<Button>(form, "btnFirmStart").PerformClick();
                var installed = device.Image + ".firmware";
                for (var end = DateTime.Now.AddSeconds(20); !File.Exists(installed) && DateTime.Now < end; Thread.Sleep(20))
                    Application.DoEvents();
                Assert.True(File.Exists(installed), Get<Control>(form, "txtFirmwareProgress").Text + string.Join("; ", user.Messages));
                // The whole file, header included, must arrive byte for byte.
                Assert.Equal(firmware, File.ReadAllBytes(installed));
                form.Close();
            }
        }

        [Fact]
        public void ADialThatFailsIsReportedWithTheModemsAnswer()
        {
            using (var modem = new ModemLine(""))
            using (var form = Window())
            using (var user = new User(form, "111222333"))
            {
                Click(form, "mConnectionRead");
                Assert.Contains("NO CARRIER", Progress(form));
                form.Close();
            }
        }
    }
}
