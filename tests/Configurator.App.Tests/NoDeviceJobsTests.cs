using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProgramatorLX;
using Xunit;

namespace Configurator.App.Tests
{
    /// <summary>
    /// The main window's jobs that need no device, run as a user runs them: File > New of
    /// a model (its blank template beside the program), save and open of the map file, an edited
    /// value kept, a damaged file refused, the settings file kept over a restart, a language switch.
    /// Save and Open go through the window's WriteToFile / ReadFromFile, what the Save and Open
    /// dialogs and the command line hand a file name to.
    /// </summary>
    public class NoDeviceJobsTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "jobs10-" + Guid.NewGuid().ToString("N"));
        readonly List<string> _messages = new List<string>();

        public NoDeviceJobsTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        static T Get<T>(frmProgLX form, string name)
        {
            return (T)typeof(frmProgLX).GetField(name, Any).GetValue(form);
        }

        static void Click(frmProgLX form, string menuItem)
        {
            Get<ToolStripMenuItem>(form, menuItem).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Starts the window as Program does and runs the job in it; the user answers every message
        /// the window shows (kept in _messages) by closing it, then closes the window.
        /// </summary>
        void Run(Action<frmProgLX> job)
        {
            using (var form = new frmProgLX())
            using (var user = new Timer { Interval = 100 })
            {
                user.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        _messages.Add(open.Text + ": " + string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text)));
                        open.Close();
                    }
                };
                user.Start();
                form.Show();
                Application.DoEvents();
                _messages.Clear();
                job(form);
                form.Close();
            }
        }

        [Theory]
        [InlineData("mFileNewActiveGuard", "_blankAG.cmi")]
        [InlineData("mFileNewLX20", "_blank.cmi")]
        [InlineData("mFileNewCPX200N", "_blankCPX200N.cmi")]
        [InlineData("mFileNewEPX400", "_blankEPX.cmi")]
        [InlineData("mFileNewGD30", "_blankGD30.cmi")]
        public void NewModelSavedAndOpenedGivesTheSameMap(string menuItem, string template)
        {
            var type = (Configurator.Logic.Device.DeviceType)Enum.Parse(typeof(Configurator.Logic.Device.DeviceType), menuItem.Substring("mFileNew".Length));
            // The templates the build installs beside the program (here: beside the tests).
            string shipped = Path.Combine(Path.GetDirectoryName(typeof(NoDeviceJobsTests).Assembly.Location), template);
            string first = Path.Combine(_dir, "first.cmi"), second = Path.Combine(_dir, "second.cmi"), third = Path.Combine(_dir, "third.cmi"), fourth = Path.Combine(_dir, "fourth.cmi");
            Run(form =>
            {
                Click(form, menuItem);
                string label = Get<ToolStripStatusLabel>(form, "tsDeviceType").Text;
                form.WriteToFile(first);
                Click(form, "mFileNewLX10");
                Assert.Null(form.ReadFromFile(first));
                Assert.Equal(label, Get<ToolStripStatusLabel>(form, "tsDeviceType").Text);
                form.WriteToFile(second);
                // The model's template, read as New reads it, gives the model and saves and opens alike.
                Click(form, "mFileNewLX10");
                Assert.Null(form.ReadBlankFile(shipped, type));
                Assert.Equal(label, Get<ToolStripStatusLabel>(form, "tsDeviceType").Text);
                form.WriteToFile(third);
                Click(form, "mFileNewLX10");
                Assert.Null(form.ReadFromFile(third));
                form.WriteToFile(fourth);
            });
            Assert.Equal(File.ReadAllBytes(first), File.ReadAllBytes(second));
            Assert.Equal(File.ReadAllBytes(third), File.ReadAllBytes(fourth));
        }

        [Theory]
        [InlineData("mFileNewLX20", "nudAccSMSTimeMode")]
        [InlineData("mFileNewGD30", "nudGD30ArmDelay")]
        [InlineData("mFileNewActiveGuard", "nudAGAccSMSCountMode")]
        public void EditedValueSurvivesSaveAndOpen(string menuItem, string control)
        {
            string file = Path.Combine(_dir, "edited.cmi");
            Run(form =>
            {
                Click(form, menuItem);
                var box = Get<NumericUpDown>(form, control);
                decimal initial = box.Value, edited = initial < box.Maximum ? initial + 1 : initial - 1;
                box.Value = edited;
                form.WriteToFile(file);
                Click(form, "mFileNewLX10");
                box.Value = initial;
                Assert.Null(form.ReadFromFile(file));
                Assert.Equal(edited, box.Value);
            });
        }

        [Fact]
        public void DamagedOrForeignFileIsRefused()
        {
            string damaged = Path.Combine(_dir, "damaged.cmi"), foreign = Path.Combine(_dir, "foreign.cmi");
            Run(form =>
            {
                Click(form, "mFileNewLX20");
                form.WriteToFile(damaged);
                byte[] bytes = File.ReadAllBytes(damaged);
                bytes[bytes.Length / 2] ^= 0x5A;
                File.WriteAllBytes(damaged, bytes);
                File.WriteAllText(foreign, "not a configuration");

                Click(form, "mFileNewGD30");
                // Refused with the program's message (its resource text FILE_INVALID; no wording of it exists).
                Assert.NotNull(form.ReadFromFile(damaged));
                Assert.NotNull(form.ReadFromFile(foreign));
                // The window keeps the configuration it had.
                Assert.EndsWith("GD30", Get<ToolStripStatusLabel>(form, "tsDeviceType").Text);
            });
        }

        [Fact]
        public void SettingsFileIsSavedOnExitAndLoadedOnStart()
        {
            string settings = Path.Combine(Application.StartupPath, typeof(frmProgLX).Assembly.GetName().Name + ".set");
            byte[] kept = File.Exists(settings) ? File.ReadAllBytes(settings) : null;
            try
            {
                Run(form =>
                {
                    Click(form, "mFileArchivizationOn");
                    Click(form, "mFileLanguageEnglish");
                });
                Assert.Contains(_messages, m => m.Contains("Yes"));   // exit was confirmed
                Run(form =>
                {
                    Assert.True(Get<ToolStripMenuItem>(form, "mFileArchivizationOn").Checked);
                    Assert.False(Get<ToolStripMenuItem>(form, "mFileArchivizationOff").Checked);
                    Assert.True(Get<ToolStripMenuItem>(form, "mFileLanguageEnglish").Checked);
                });
            }
            finally
            {
                if (kept != null) File.WriteAllBytes(settings, kept); else File.Delete(settings);
            }
        }

        [Fact]
        public void LanguageSwitchRelabelsTheMenus()
        {
            Run(form =>
            {
                var file = Get<ToolStripMenuItem>(form, "mFile");
                file.Text = "";
                Click(form, "mFileLanguagePolish");
                Assert.True(Get<ToolStripMenuItem>(form, "mFileLanguagePolish").Checked);
                Assert.Equal("File", file.Text);
                Assert.Equal("Open", Get<ToolStripMenuItem>(form, "mFileOpen").Text);
            });
        }
    }
}
