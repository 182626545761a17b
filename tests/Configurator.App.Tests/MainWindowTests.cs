using System.Linq;
using System.Windows.Forms;
using ProgramatorLX;
using Xunit;

namespace Configurator.App.Tests
{
    /// <summary>
    /// The main window as Program starts it (constructor, Load, Shown), and a new configuration of
    /// one model made through its File > New menu.
    /// </summary>
    public class MainWindowTests
    {
        static T Find<T>(Form form, string name) where T : class
        {
            var field = typeof(frmProgLX).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            return field.GetValue(form) as T;
        }

        // The LX20's pages, in the navigator's order.
        static readonly string[] LX20Pages = { "tabAccess", "tabSecurity", "tabInputOutput", "tabMonitoring", "tabRestriction", "tabSMS",
            "tabAdvanced", "tabRS232", "tabPhoneLine", "tabFirmware", "tabPageEmpty01" };

        /// <summary>
        /// Shows the window, with the timer standing for the user answering the messages it shows
        /// (e.g. a model's blank template not found beside the program): every other open window is closed.
        /// </summary>
        static void Show(frmProgLX form, Timer user)
        {
            user.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    open.Close();
            };
            user.Start();
            form.Show();
            Application.DoEvents();
        }

        [Fact]
        public void NewConfigurationOfAModelFillsItsTabs()
        {
            using (var form = new frmProgLX())
            using (var user = new Timer { Interval = 200 })
            {
                Show(form, user);

                Find<ToolStripMenuItem>(form, "mFileNewLX20").PerformClick();
                Application.DoEvents();

                var tabControl = Find<TabControl>(form, "tabControl");
                var pages = tabControl.TabPages.Cast<TabPage>().Select(p => p.Name).ToList();
                Assert.Equal(LX20Pages, pages.Take(11));
                Assert.True(Find<ToolStripMenuItem>(form, "mFileNewLX20").Checked);
                Assert.EndsWith("LX20", Find<ToolStripStatusLabel>(form, "tsDeviceType").Text);
                // The access tab holds the model's defaults (SMS time mode 70).
                Assert.Equal(70, Find<NumericUpDown>(form, "nudAccSMSTimeMode").Value);

                // The navigator numbers the model's tabs and hides the buttons it does not need.
                var buttons = Enumerable.Range(1, 11).Select(i => Find<Button>(form, "btnTab" + i.ToString("00"))).ToList();
                Assert.StartsWith("1. ", buttons[0].Text);
                Assert.Equal(10, buttons.Count(b => b.Visible));
                form.Close();
            }
        }

        [Fact]
        public void NewCPX200NWBFillsItsSMSStatusList()
        {
            using (var form = new frmProgLX())
            using (var user = new Timer { Interval = 200 })
            {
                Show(form, user);

                Find<ToolStripMenuItem>(form, "mFileNewCPX200NWB").PerformClick();
                Application.DoEvents();

                // The status list takes a row per status event of the model's table (a row could
                // not be added while the grid had no columns, and New stopped there).
                Assert.NotEqual(0, Find<DataGridView>(form, "dgvSMSStatus").Rows.Count);
                form.Close();
            }
        }

        /// <summary>
        /// Shows the window (see Show) and runs the user's steps on it, then closes it while the
        /// user still answers (the exit question). Returns what the window's message loop could not
        /// handle (Mono would otherwise end the program with its exit question).
        /// </summary>
        static System.Collections.Generic.List<System.Exception> RunShown(System.Action<frmProgLX, Timer> steps)
        {
            var errors = new System.Collections.Generic.List<System.Exception>();
            System.Threading.ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += onError;
            try
            {
                using (var form = new frmProgLX())
                using (var user = new Timer { Interval = 200 })
                {
                    Show(form, user);
                    try
                    {
                        steps(form, user);
                    }
                    finally
                    {
                        form.Close();
                    }
                }
            }
            finally
            {
                Application.ThreadException -= onError;
            }
            return errors;
        }

        [Fact]
        public void NewWithTheDeviceMonitorShownFillsItsTabs()
        {
            var errors = RunShown((form, user) =>
            {
                Find<ToolStripMenuItem>(form, "mFileNewCPX200N").PerformClick();
                Application.DoEvents();
                // The user clicks in the monitor's log (the last page), turns to another window,
                // then comes back to File > New: the log is still the window's active control, but
                // the window has no focus.
                Find<ToolStripMenuItem>(form, "mConnectionDeviceMonitor").PerformClick();
                Application.DoEvents();
                form.Activate();
                form.currentDeviceMonitor.getLogGroupBox().Focus();
                user.Stop();
                using (var other = new Form())
                {
                    other.Show();
                    other.Activate();
                    Application.DoEvents();
                    user.Start();
                    Find<ToolStripMenuItem>(form, "mFileNewLX20").PerformClick();
                    Application.DoEvents();
                }

                Assert.Equal(LX20Pages, Find<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(p => p.Name).Take(11));
                Assert.EndsWith("LX20", Find<ToolStripStatusLabel>(form, "tsDeviceType").Text);
            });
            Assert.Empty(errors);
        }

        [Fact]
        public void NewLX20AfterNewGD30v2FillsItsTabs()
        {
            string[] pages = null;
            string deviceType = null;
            decimal smsTimeMode = 0;
            var errors = RunShown((form, user) =>
            {
                // GD30.2's access page asks for the IP address, which puts the focus on that page.
                Find<ToolStripMenuItem>(form, "mFileNewGD30v2").PerformClick();
                Application.DoEvents();
                Find<ToolStripMenuItem>(form, "mFileNewLX20").PerformClick();
                Application.DoEvents();

                pages = Find<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(p => p.Name).Take(11).ToArray();
                deviceType = Find<ToolStripStatusLabel>(form, "tsDeviceType").Text;
                smsTimeMode = Find<NumericUpDown>(form, "nudAccSMSTimeMode").Value;
            });
            Assert.Empty(errors);
            // The LX20's pages and defaults, as after a first New LX20.
            Assert.Equal(LX20Pages, pages);
            Assert.EndsWith("LX20", deviceType);
            Assert.Equal(70, smsTimeMode);
        }
    }
}
