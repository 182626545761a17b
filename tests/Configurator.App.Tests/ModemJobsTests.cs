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

namespace Configurator.App.Tests
{
    /// <summary>
    /// The device jobs over a GSM modem data call, started from the main window as a user starts
    /// them: the program's modem connection is on the modem stand-in's line (stubs/Modem), which
    /// reaches the device stand-in's line (SerialLine) when the device's number is dialled.
    /// </summary>
    public class ModemJobsTests
    {
        private const string ModemPort = "/dev/ttyUSB85", DevicePort = "/dev/ttyUSB86", DeviceNumber = "600100200";
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>The modem stand-in on its own line; the program's end is ModemPort.</summary>
        private sealed class ModemLine : IDisposable
        {
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "modem-line-" + Guid.NewGuid().ToString("N"));
            private readonly string _script;
            private readonly Process _modem;

            public ModemLine(string modemOptions, [CallerFilePath] string source = "")
            {
                _script = Path.Combine(Path.GetDirectoryName(source), "..", "..", "stubs", "SerialDevice", "serial-line.sh");
                Run("start " + Folder + " " + ModemPort);
                _modem = Process.Start(new ProcessStartInfo("mono", Path.Combine(Path.GetDirectoryName(typeof(ModemLine).Assembly.Location), "Modem.exe")
                    + " --port " + Folder + "/device --peer " + ModemPort + " --reach " + DeviceNumber + "=" + DevicePort + " " + modemOptions) { UseShellExecute = false });
            }

            private void Run(string arguments)
            {
                using (var process = Process.Start(new ProcessStartInfo("sh", _script + " " + arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                }
            }

            public void Dispose()
            {
                if (!_modem.HasExited)
                {
                    _modem.Kill();
                    _modem.WaitForExit();
                }
                Run("stop " + Folder);
            }
        }

        private static T Get<T>(object owner, string name) where T : class
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Any);
                if (field != null) return field.GetValue(owner) as T;
            }
            return null;
        }

        /// <summary>Stands for the user: fills the dialogs the window opens (connection, number,
        /// access code) and closes any other window, keeping its text.</summary>
        private sealed class User : IDisposable
        {
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
            public readonly List<string> Messages = new List<string>();
            public Func<Form, bool> Answer = f => false;

            public User(Form main, string number)
            {
                _timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible).ToList())
                    {
                        if (Answer(open)) continue;
                        if (Get<Button>(open, "btnRWReadWrite") != null)
                        {
                            Get<TextBox>(open, "txtPhoneNumber").Text = number;
                            Get<TextBox>(open, "txtRWPIN").Text = "1234";
                            Get<Button>(open, "btnRWReadWrite").PerformClick();
                            continue;
                        }
                        Messages.Add(open.Text + ": " + string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text)));
                        open.Close();
                    }
                };
                _timer.Start();
            }

            public void Dispose() => _timer.Dispose();
        }

        /// <summary>The main window with one stored connection: the modem on ModemPort.</summary>
        private static frmProgLX Window()
        {
            var form = new frmProgLX();
            var settings = Get<object>(form, "_appSettings");
            var connections = (ProgramatorLX.Konfiguracja.Communication)settings.GetType().GetField("Connection").GetValue(settings);
            connections.RS232.Clear();
            connections.MODEM.Clear();
            connections.GPRS.Clear();
            connections.MODEM.Add(new RS232("GSM", ModemPort, "115200", 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One, true, ""));
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void Click(Form form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
            Application.DoEvents();
        }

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
                Get<NumericUpDown>(form, "nudAccSMSTimeMode").Value = 42;
                Click(form, "mConnectionWrite");
                Assert.True(device.ReadImage().Any(b => b != 0xFF), Progress(form));

                Click(form, "mFileNewLX20B");
                Assert.Equal(70, Get<NumericUpDown>(form, "nudAccSMSTimeMode").Value);
                Click(form, "mConnectionRead");
                Assert.Equal(42, Get<NumericUpDown>(form, "nudAccSMSTimeMode").Value);
                Assert.EndsWith("LX20B", Get<ToolStripStatusLabel>(form, "tsDeviceType").Text);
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
