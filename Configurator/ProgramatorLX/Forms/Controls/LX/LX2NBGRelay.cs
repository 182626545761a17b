/*
 * A user control that edits the relay settings of a device. It moves them between its controls and
 * a Memory.Device, one parameter object per setting. Init resets every control to its defaults.
 * PopulateGui copies whatever parameters the device returns into the controls, and CreateMemory
 * writes the current control state back. The whitelist of caller numbers lives in a BindingList
 * shown by list_Users. The add, find, delete and CSV load/save buttons act on that list.
 * CheckedChanged and ValueChanged handlers keep the close-duration, toggle and periodic fields
 * consistent, and those fields also feed each other.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Memory;


namespace ProgramatorLX.Forms.Controls.LX
{
    public partial class LX2NBGRelay : UserControl
    {
        /// <summary>
        /// Backing store for list_Users. PopulateGui and the CSV loader replace it with a new
        /// instance, so list_Users.DataSource must be rebound after every replacement or the list
        /// box keeps showing the old one.
        /// </summary>
        BindingList<string> userList = new BindingList<string>();
        BindingSource bindingSource = new BindingSource();
        /// <summary>
        /// Directory of the last CSV opened or saved, shared by both dialogs; while empty, they
        /// start in the user's Personal folder.
        /// </summary>
        private string lastPath = string.Empty;

        public LX2NBGRelay()
        {
            InitializeComponent();
            list_Users.DataSource = userList;
        }

        /// <summary>
        /// Setting Checked to false raises CheckedChanged only when the value actually changes, so
        /// the day and hour fields are disabled and zeroed here directly rather than relying on
        /// cbPeriodic_CheckedChanged.
        /// </summary>
        public void Init()
        {
            userList.Clear();
            cb_allowAny.Checked = false;

            tb_admin1.Clear();
            tb_admin2.Clear();
            tb_admin3.Clear();
            tb_admin4.Clear();
            tb_admin5.Clear();
            tb_accBalanceCode.Clear();
            tb_password.Text = "0000";
            tb_UserNumber.Clear();
            cbToggle.Checked = false;
            cb_callbackEnable.Checked = false;

            // Set after cbToggle, so if unchecking cbToggle fires its handler, this still leaves
            // the duration at 10.
            numCloseDuration.Value = 10;
            cbPeriodic.Checked = false;
            numDays.Enabled = false;
            numDays.Value = 0;
            numHour.Enabled = false;
            numHour.Value = 0;
        }

        public void CreateMemory(Memory.Device device)
        {
            // Toggle mode is stored as 0; otherwise the spinner value is multiplied by 100, e.g.
            // 10 becomes 1000, which PopulateGui divides back down.
            device.SetParam(new LXGATE_CLOSEPULSE(cbToggle.Checked ? 0 : (uint)(numCloseDuration.Value * 100)));
            device.SetParam(new LXGATE_INFO_PERIOD((uint)numDays.Value));
            device.SetParam(new LXGATE_INFO_HOUR((uint)numHour.Value));
            device.SetParam(new LXGATE_ACCOUNTBALANCE(tb_accBalanceCode.Text));

            // Bit 1 holds allow-any and bit 0 holds callback, so both checked gives 3 and only
            // callback gives 1; PopulateGui decodes the same bits.
            byte options = 0;
            if (cb_allowAny.Checked) options |= (1 << 1);
            if (cb_callbackEnable.Checked) options |= (1 << 0);
            device.SetParam(new LXGATE_OPTIONS(options));

            LXGATE_USERS users = new LXGATE_USERS();
            // Truncates the bound list itself to its first 500 entries, so anything beyond that
            // also disappears from the list box.
            while (userList.Count > 500)
                userList.RemoveAt(500);
            string[] numberList = new string[userList.Count];
            userList.CopyTo(numberList, 0);
            users.SetUsers(new List<string>(numberList));
            device.SetParam(users);

            // The admins object is filled in order: reset, the five admin numbers, the password,
            // then SetData. Only after that is it handed to the device. PopulateGui mirrors this
            // by calling GetData before reading.
            LXGATE_ADMINS admins = new LXGATE_ADMINS();
            admins.Reset();
            List<string> numberStringList2 = new List<string>();
            numberStringList2.Add(tb_admin1.Text);
            numberStringList2.Add(tb_admin2.Text);
            numberStringList2.Add(tb_admin3.Text);
            numberStringList2.Add(tb_admin4.Text);
            numberStringList2.Add(tb_admin5.Text);
            admins.SetAdmins(numberStringList2);
            admins.SetPassword(tb_password.Text);
            admins.SetData();
            device.SetParam(admins);
        }

        /// <summary>
        /// Each braced block reads one parameter into a fresh placeholder object. When GetParam
        /// returns false, the matching controls keep their current values, so a partial device
        /// still fills in what it can.
        /// </summary>
        public void PopulateGui(Memory.Device device)
        {
            {
                LXGATE_CLOSEPULSE closePulse = new LXGATE_CLOSEPULSE(0);
                if (device.GetParam(closePulse))
                {
                    UInt32 value = closePulse.Get();
                    // A stored 0 means toggle mode. cbToggle is set before numCloseDuration so
                    // that the value written by the cbToggle handler is overwritten by the value
                    // from the device.
                    if (value == 0)
                    {
                        cbToggle.Checked = true;
                        numCloseDuration.Value = 0;
                    }
                    else
                    {
                        cbToggle.Checked = false;
                        // Integer division drops the remainder, so 1050 shows as 10. Any stored
                        // value from 1 to 99 shows as 0, and numCloseDuration_ValueChanged then
                        // switches to toggle mode.
                        numCloseDuration.Value = value / 100;
                    }
                }
            }
            {
                LXGATE_INFO_PERIOD infoPeriod = new LXGATE_INFO_PERIOD(0);
                if (device.GetParam(infoPeriod))
                {
                    UInt32 value = infoPeriod.Get();
                    // Checking cbPeriodic runs its handler, which enables the fields and sets
                    // defaults of 1 day and hour 10; the assignments below and the hour block then
                    // replace those defaults.
                    if(value > 0)
                    {
                        cbPeriodic.Checked = true;
                    }

                    // Clamps into the spinner's range instead of letting NumericUpDown throw; e.g.
                    // a stored 1500 shows as the maximum of 1000.
                    if (value > numDays.Maximum)
                    {
                        numDays.Value = numDays.Maximum;
                    }
                    else if (value < numDays.Minimum)
                    {
                        numDays.Value = numDays.Minimum;
                    }
                    else
                    {
                        numDays.Value = value;
                    }
                    
                }
            }
            {
                LXGATE_INFO_HOUR infoHour = new LXGATE_INFO_HOUR(0);
                if (device.GetParam(infoHour))
                {
                    UInt32 value = infoHour.Get();
                    // Same clamping for the hour, whose maximum is 23, so a stored 30 shows as 23.
                    if (value > numHour.Maximum)
                    {
                        numHour.Value = numHour.Maximum;
                    }
                    else if (value < numHour.Minimum)
                    {
                        numHour.Value = numHour.Minimum;
                    }
                    else
                    {
                        numHour.Value = value;
                    }
                }
            }
            {
                LXGATE_ACCOUNTBALANCE accountBalance = new LXGATE_ACCOUNTBALANCE("");
                if (device.GetParam(accountBalance))
                {
                    tb_accBalanceCode.Text = accountBalance.Get();
                }
            }
            {
                LXGATE_OPTIONS options = new LXGATE_OPTIONS(0);
                if (device.GetParam(options))
                {
                    byte option = options.Get();
                    // Setting cb_allowAny runs its handler, which enables or disables the whole
                    // users group to match.
                    cb_allowAny.Checked = 0 != (option & (1 << 1));
                    cb_callbackEnable.Checked = 0 != (option & (1 << 0));
                }
            }
            {
                LXGATE_ADMINS admins = new LXGATE_ADMINS();
                if (device.GetParam(admins))
                {
                    admins.GetData();
                    List<string> numberStringList3 = admins.GetAdmins();
                    // Indexes 0 to 4 are read without a check, so GetAdmins must return at least
                    // five entries here.
                    tb_admin1.Text = numberStringList3[0];
                    tb_admin2.Text = numberStringList3[1];
                    tb_admin3.Text = numberStringList3[2];
                    tb_admin4.Text = numberStringList3[3];
                    tb_admin5.Text = numberStringList3[4];
                    tb_password.Text = admins.GetPassword();
                }
            }
            {
                LXGATE_USERS users = new LXGATE_USERS();
                if (device.GetParam(users))
                {
                    // Clearing DataSource before assigning the new list forces the list box to
                    // rebind to the new instance.
                    userList = new BindingList<string>(users.GetUsers());
                    list_Users.DataSource = null;
                    list_Users.DataSource = userList;
                }
            }
        }


        /// <summary>
        /// Re-applies localized resources for the given culture to the control itself, the text of
        /// its parent and every control one level inside each group box. This requires Parent to be
        /// non-null. It covers the whole designer layout because every leaf control sits directly
        /// inside one of the four group boxes.
        /// </summary>
        public void SetLocale(CultureInfo cul)
        {
            ComponentResourceManager resources = new ComponentResourceManager(GetType());
            SuspendLayout();
            resources.ApplyResources(this, "$this", cul);
            Parent.Text = resources.GetString("relayTab", cul);
            foreach (Control c in Controls)
            {
                resources.ApplyResources(c, c.Name, cul);
            }
            foreach (Control c in gb_admins.Controls)
            {
                resources.ApplyResources(c, c.Name, cul);
            }
            foreach (Control c in gb_auth.Controls)
            {
                resources.ApplyResources(c, c.Name, cul);
            }
            foreach (Control c in gb_options.Controls)
            {
                resources.ApplyResources(c, c.Name, cul);
            }
            foreach (Control c in gb_Users.Controls)
            {
                resources.ApplyResources(c, c.Name, cul);
            }
            ResumeLayout();
        }

        /// <summary>
        /// Adds the typed number at the top of the list, or as its only entry when the list is
        /// empty, as long as it matches the pattern and fewer than 500 numbers are stored. The text
        /// box is cleared whether or not the number was added, and a number already in the list is
        /// added again.
        /// </summary>
        private void buttonAddUser_Click(object sender, EventArgs e)
        {
            list_Users.SelectedIndex = -1;
            // Accepts an optional leading plus followed by digits only.
            System.Text.RegularExpressions.Regex ex = new System.Text.RegularExpressions.Regex("^\\+?(\\d{1,30})+$");
            if (ex.IsMatch(tb_UserNumber.Text) && userList.Count < 500)
            {
                // DataSource is detached during the insert and reattached afterwards, so the list
                // box reloads its items from userList.
                list_Users.DataSource = null;
                if (userList.Count > 0)
                {
                    userList.Insert(0, tb_UserNumber.Text);
                }
                else
                {
                    userList.Add(tb_UserNumber.Text);
                }
                list_Users.DataSource = userList;
            }
            tb_UserNumber.Clear();
        }

        /// <summary>
        /// Selects every entry that starts with the typed text; e.g. "386" selects both "38641..."
        /// and "38651...". MultiExtended selection lets several entries stay selected at once.
        /// Empty text only clears the selection.
        /// </summary>
        private void buttonFindUser_Click(object sender, EventArgs e)
        {
            list_Users.SelectedIndex = -1;
            if (tb_UserNumber.Text.Length > 0)
            {
                for (int i = 0; i < userList.Count; i++)
                {
                    if (userList[i].StartsWith(tb_UserNumber.Text))
                    {
                        list_Users.SetSelected(i, true);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a CSV that may span several lines and splits each line on ';'. Every piece from 1
        /// to 31 characters long is accepted without a digit check. Empty pieces are counted but
        /// skipped, so "111;222;" yields two numbers. A file with more than 500 numbers is rejected
        /// and leaves the current list unchanged.
        /// </summary>
        private void buttonLoadUserFile_Click(object sender, EventArgs e)
        {
            var resources = new System.ComponentModel.ComponentResourceManager(GetType());
            CultureInfo cul = Thread.CurrentThread.CurrentCulture;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = lastPath.Length > 0 ? lastPath : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            ofd.DefaultExt = "csv";
            ofd.Filter = "CSV *.csv|*.csv";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (ofd.FileNames.Length > 0)
                {
                    lastPath = System.IO.Path.GetDirectoryName(ofd.FileNames[0]);
                }
                
                if (ofd.FileName != null && System.IO.File.Exists(ofd.FileName))
                {
                    System.IO.StreamReader sr;
                    try
                    {
                        // Only the open is guarded; an access or I/O failure is shown in a message
                        // box and the list is left as it was.
                        sr = new System.IO.StreamReader(System.IO.File.OpenRead(ofd.FileName));
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    catch (System.IO.IOException ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    List<string> users = new List<string>();
                    int numberOfBadNumbers = 0;
                    while (!sr.EndOfStream)
                    {
                        String line = sr.ReadLine();
                        String[] split = line.Split(';');
                        foreach (String number in split)
                        {
                            if (number.Length > 31 || number.Length < 1)
                            {
                                numberOfBadNumbers++;
                            }
                            else
                            {
                                users.Add(number);
                            }
                        }
                    }
                    sr.Close();
                    if (users.Count == 0)
                    {
                        MessageBox.Show(resources.GetString("noUsersFound", cul));
                    }
                    else if (users.Count > 500)
                    {
                        MessageBox.Show(resources.GetString("tooMuchUsers", cul));
                    }
                    else
                    {
                        MessageBox.Show(resources.GetString("usersFound", cul) + users.Count.ToString());
                        {
                            // The old instance is emptied before userList is pointed at a new list
                            // built from the file.
                            userList.Clear();

                            userList = new BindingList<string>(users);
                            list_Users.DataSource = null;
                            list_Users.DataSource = userList;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selected strings are copied first because removing items from userList changes
        /// SelectedItems while it is being walked. Remove deletes the first matching string, so
        /// with duplicates, each selected copy removes one occurrence, not necessarily the selected
        /// one.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (userList.Count > 0)
            {
                if (list_Users.SelectedIndex!= -1 && list_Users.SelectedItems.Count > 0)
                {
                    List<string> numbersToDelete = new List<string>();
                    foreach (var item in list_Users.SelectedItems)
                    {
                        numbersToDelete.Add(item.ToString());
                    }
                    for (int i = numbersToDelete.Count - 1; i >= 0; i--)
                    {
                        userList.Remove(numbersToDelete[i]);
                    }
                    list_Users.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Empties the list only after the user confirms with Yes. BindingList notifies the list
        /// box, so no rebinding is needed here.
        /// </summary>
        private void buttonDeleteAll_Click(object sender, EventArgs e)
        {
            var resources = new System.ComponentModel.ComponentResourceManager(GetType());
            CultureInfo cul = Thread.CurrentThread.CurrentCulture;

            DialogResult result = MessageBox.Show(
                resources.GetString("sure", cul),
                resources.GetString("deleteAllWindow", cul),
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                userList.Clear();
            }
        }

        /// <summary>
        /// Toggle mode disables the duration and forces it to 0, and leaving toggle mode restores
        /// 10. Setting 0 fires numCloseDuration_ValueChanged, which re-checks cbToggle; that is
        /// already checked, so no further event follows.
        /// </summary>
        private void cbToggle_CheckedChanged(object sender, EventArgs e)
        {
            numCloseDuration.Enabled = !cbToggle.Checked;
            if (!cbToggle.Checked)
            {
                numCloseDuration.Value = 10;
            }
            else
            {
                numCloseDuration.Value = 0;
            }
        }

        private void cb_allowAny_CheckedChanged(object sender, EventArgs e)
        {
            gb_Users.Enabled = !cb_allowAny.Checked;
        }

        /// <summary>
        /// Writes every list item onto a single line, each followed by ';', e.g. "111;222;", which
        /// the loader reads back with one skipped empty piece. Only UnauthorizedAccessException
        /// from opening the file is caught. An empty list produces an empty file.
        /// </summary>
        private void buttonSaveUserFile_Click(object sender, EventArgs e)
        {
            var resources = new System.ComponentModel.ComponentResourceManager(GetType());
            CultureInfo cul = Thread.CurrentThread.CurrentCulture;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = lastPath.Length > 0 ? lastPath : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            sfd.DefaultExt = "csv";
            sfd.Filter = "CSV *.csv|*.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (sfd.FileNames.Length > 0)
                {
                    lastPath = System.IO.Path.GetDirectoryName(sfd.FileNames[0]);
                }
                if (sfd.FileName != null)
                {
                    System.IO.StreamWriter sw;
                    try
                    {
                        sw = new System.IO.StreamWriter(sfd.FileName);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    foreach (string item in list_Users.Items)
                    {
                        sw.Write(item + ";");
                    }
                    sw.Close();
                    MessageBox.Show(resources.GetString("savedUsers", cul) + list_Users.Items.Count.ToString());
                }
            }
        }

        /// <summary>
        /// Reaching 0, whether typed or set in code, switches to toggle mode, whose handler then
        /// disables this spinner.
        /// </summary>
        private void numCloseDuration_ValueChanged(object sender, EventArgs e)
        {
            if (numCloseDuration.Value == 0)
            {
                cbToggle.Checked = true;
            }
        }

        /// <summary>
        /// When unchecked, days and hour are zeroed and disabled, so CreateMemory writes a period
        /// of 0, which PopulateGui reads back as not periodic. When checked, the fields start at 1
        /// day and hour 10.
        /// </summary>
        private void cbPeriodic_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbPeriodic.Checked)
            {
                numDays.Enabled = false;
                numDays.Value = 0;
                numHour.Enabled = false;
                numHour.Value = 0;
            }
            else
            {
                numDays.Enabled = true;
                numDays.Value = 1;
                numHour.Enabled = true;
                numHour.Value = 10;
            }
        }
        
        
    }
}
