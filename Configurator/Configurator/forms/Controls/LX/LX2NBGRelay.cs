/*
 * Edits one device's gate settings (pulse length or bistable mode, periodic report day and hour,
 * balance code, option bits, up to five admins with a password, and a phone-number user list) and
 * converts them to and from the device's parameter objects. Init loads defaults, PopulateGui
 * copies values out of a Memory.Device, and CreateMemory writes the current controls back into
 * one. The user list lives in a BindingList bound to the list box. The buttons edit it directly or
 * swap it for a list loaded from a semicolon-separated file. Check-box and spinner handlers keep
 * the pulse and periodic fields consistent with each other.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.LX;
using System.Globalization;
using Configurator.Resources;
using System.Threading;
using System.IO;
using Configurator.Localization;

namespace Configurator.Forms.Controls.LX
{
    public partial class LX2NBGRelay : UserControl, ILocalizableControl
    {
        /// <summary>
        /// Backing store for list_Users. Handlers that replace this instance must reset the list
        /// box DataSource so the list box shows the new object.
        /// </summary>
        BindingList<string> userList = new BindingList<string>();
        BindingSource bindingSource = new BindingSource();
        /// <summary>
        /// Folder of the last file opened or saved, shared by both file dialogs. While empty, the
        /// dialogs open in the user's Personal folder.
        /// </summary>
        string lastPath = String.Empty;
        public LX2NBGRelay()
        {
            InitializeComponent();
            list_Users.DataSource = userList;
        }

        /// <summary>
        /// Restores defaults: password "0000", 10 s output time, periodic reports off with day and
        /// hour zeroed and disabled.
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
            numCloseDuration.Value = 10;
            cbPeriodic.Checked = false;
            numDays.Enabled = false;
            numDays.Value = 0;
            numHour.Enabled = false;
            numHour.Value = 0;
        }

        /// <summary>
        /// Writes each setting as a separate device parameter. The output time is stored in
        /// hundredths of a second, so 10 s becomes 1000, and bistable mode is stored as 0.
        /// </summary>
        public void CreateMemory(Memory.Device device)
        {
			// CLOSEPULSE
            device.SetParam(new LXGATE_CLOSEPULSE(cbToggle.Checked?0:(uint)(numCloseDuration.Value*100)));

			//INFO_PERIOD
			device.SetParam(new LXGATE_INFO_PERIOD((uint)numDays.Value));

			//INFO_HOUR
			device.SetParam(new LXGATE_INFO_HOUR((uint)numHour.Value));

			// ACCOUNT BALANCE
            device.SetParam(new LXGATE_ACCOUNTBALANCE(tb_accBalanceCode.Text));

            // OPTIONS
            byte optsByte = 0;
            // Option bit 0x02 means any number is allowed and bit 0x01 enables call back. Both
            // checked gives 0x03.
            if (cb_allowAny.Checked)
                optsByte |= 0x02;
            if (cb_callbackEnable.Checked)
                optsByte |= 0x01;
            device.SetParam(new LXGATE_OPTIONS(optsByte));

            // USERS
            LXGATE_USERS param = new LXGATE_USERS();

            // obcięcie listy, jeżeli jest zbyt duża
            while (userList.Count > 500)
                userList.RemoveAt(500);

            // Truncation above removes entries from userList itself, so the list box also loses
            // everything past entry 500.
            string[] users = new string[userList.Count];
            userList.CopyTo(users, 0);
            param.SetUsers(new List<string>(users));

            device.SetParam(param, null);

            // ADMINS
            LXGATE_ADMINS admins = new LXGATE_ADMINS();
            // The admin parameter is reset, filled with the five admin fields in order plus the
            // password, and only then packed by SetData before it is stored.
            admins.Reset();
            List<string> adminsList = new List<string>();
            adminsList.Add(tb_admin1.Text);
            adminsList.Add(tb_admin2.Text);
            adminsList.Add(tb_admin3.Text);
            adminsList.Add(tb_admin4.Text);
            adminsList.Add(tb_admin5.Text);
            admins.SetAdmins(adminsList);
            admins.SetPassword(tb_password.Text);
            admins.SetData();
            device.SetParam(admins, null);
        }

        /// <summary>
        /// Each setting is read into a parameter object built with neutral defaults. A control
        /// changes only when GetParam reports that the device holds that parameter.
        /// </summary>
        public void PopulateGui(Memory.Device device)
        {
            // CLOSEPULSE
            LXGATE_CLOSEPULSE closeTime = new LXGATE_CLOSEPULSE(0);

			// INFO_PERIOD
			LXGATE_INFO_PERIOD infoPeriod = new LXGATE_INFO_PERIOD(0);

			// INFO_HOUR
			LXGATE_INFO_HOUR infoHour = new LXGATE_INFO_HOUR(0);

			// ACCOUNT BALANCE
			LXGATE_ACCOUNTBALANCE accBalance = new LXGATE_ACCOUNTBALANCE("");

			// OPTIONS
			LXGATE_OPTIONS options = new LXGATE_OPTIONS(0);

			// USERSLIST
			LXGATE_USERS users = new LXGATE_USERS();

			// ADMINS
			LXGATE_ADMINS admins = new LXGATE_ADMINS();

			// A stored value of 0 means bistable. Any other value is converted back from
			// hundredths by integer division, so 1050 shows as 10 s.
			if (device.GetParam(closeTime))
			{
				uint close = closeTime.Get();
				if (close == 0)
				{
					// The checkbox is set before the value because its change handler writes its
					// own default (0 or 10). The stored value assigned afterwards replaces that
					// default.
					cbToggle.Checked = true;
					numCloseDuration.Value = 0;
				}
				else
				{
					cbToggle.Checked = false;
					numCloseDuration.Value = (decimal)(close / 100);
				}
			}

			// Checking cbPeriodic fires its handler, which sets the day to 1 and the hour to 10.
			// The stored day and hour read afterwards overwrite those defaults, so this block must
			// run before the hour block.
			if (device.GetParam(infoPeriod))
			{
				uint infoDays = infoPeriod.Get();
				if (infoDays > 0)
					cbPeriodic.Checked = true;
				// Out-of-range values are clamped to the spinner limits rather than rejected,
				// because assigning a value outside Minimum..Maximum throws. Days range from 0 to
				// 1000 and hours from 0 to 23, so a stored day count of 5000 shows as 1000.
				if ((decimal)infoDays > numDays.Maximum)
				{
					numDays.Value = numDays.Maximum;
				}
				else if ((decimal)infoDays < numDays.Minimum)
				{
					numDays.Value = numDays.Minimum;
				}
				else
				{
					numDays.Value = infoDays;
				}
			}

			if (device.GetParam(infoHour))
			{
				uint infoHr = infoHour.Get();
				if ((decimal)infoHr > numHour.Maximum)
				{
					numHour.Value = numHour.Maximum;
				}
				else if ((decimal)infoHr < numHour.Minimum)
				{
					numHour.Value = numHour.Minimum;
				}
				else
				{
					numHour.Value = infoHr;
				}
			}

			if (device.GetParam(accBalance))
            {
                tb_accBalanceCode.Text = accBalance.Get();
            }

            if (device.GetParam(options))
            {
                byte value = options.Get();
                // Decodes the same bits CreateMemory sets.
                cb_allowAny.Checked = (value & 0x02) == 0x02;
                cb_callbackEnable.Checked = (value & 0x01) == 0x01;
            }

            if (device.GetParam(admins))
            {
                // The admin list must be unpacked with GetData first. The code then expects at
                // least five entries, indexed 0 to 4 in field order.
                admins.GetData();
                List<string> adms = admins.GetAdmins();
                tb_admin1.Text = adms[0];
                tb_admin2.Text = adms[1];
                tb_admin3.Text = adms[2];
                tb_admin4.Text = adms[3];
                tb_admin5.Text = adms[4];
                tb_password.Text = admins.GetPassword();
            }

            if (device.GetParam(users))
            {
                // The field is replaced with a new list, so the list box is unbound and then
                // rebound to show it.
                userList = new BindingList<string>(users.GetUsers());
                    
                list_Users.DataSource = null;
                list_Users.DataSource = userList;
            }
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);
        }

        #region Callbacks

        /// <summary>
        /// Clears any selection first. The number is added only if it is an optional '+' followed
        /// by digits only and fewer than 500 entries exist. For example "+48123" is accepted and
        /// "12-34" is not. Duplicates are not checked.
        /// </summary>
        private void buttonAddUser_Click(object sender, EventArgs e)
        {
            list_Users.SelectedIndex = -1;
            // sprawdzanie czy użytkownik dostepny

            Regex r = new Regex(@"^\+?(\d{1,30})+$");
            if (r.IsMatch(tb_UserNumber.Text) && !(userList.Count >= 500))
            {
                list_Users.DataSource = null;
                // New numbers go to the top of the list.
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
            // The input box is cleared whether or not the number was added.
            tb_UserNumber.Clear();
        }

        /// <summary>
        /// Selects every entry that starts with the typed text, so typing "48" selects all numbers
        /// beginning with 48. The list box allows multiple selection, so several entries can be
        /// highlighted at once.
        /// </summary>
        private void buttonFindUser_Click(object sender, EventArgs e)
        {
            list_Users.SelectedIndex = -1;
            if (tb_UserNumber.Text.Length > 0)
            {
                for (int i = 0; i < userList.Count; i++)
                {
                    if (userList[i].StartsWith(tb_UserNumber.Text))
                        list_Users.SetSelected(i, true);
                }
            }
        }

        /// <summary>
        /// Reads a CSV file of numbers separated by ';' on any number of lines. The file replaces
        /// the whole user list only if it yields between 1 and 500 valid entries; otherwise the
        /// current list is kept.
        /// </summary>
        private void buttonLoadUserFile_Click(object sender, EventArgs e)
        {
            OtherDefaultCultureComponentResourceManager Dr = new OtherDefaultCultureComponentResourceManager(GetType());
            CultureInfo PolishCulture = Thread.CurrentThread.CurrentCulture;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = (lastPath.Length > 0) ? lastPath : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.DefaultExt = "csv";
            openFileDialog.Filter = "CSV *.csv|*.csv";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog.FileNames.Length > 0)
                    lastPath = Path.GetDirectoryName(openFileDialog.FileNames[0]);

                // Only the two exception types caught below are handled when opening the file.
                // Either one shows its message and leaves the list unchanged.
                if ((openFileDialog.FileName != null) && System.IO.File.Exists(openFileDialog.FileName))
                {
                    StreamReader streamReader;
                    try
                    {
                        streamReader = new StreamReader(System.IO.File.OpenRead(openFileDialog.FileName));
                    }
                    catch (System.UnauthorizedAccessException UAe)
                    {
                        MessageBox.Show(UAe.Message);
                        return;
                    }
                    catch (IOException IOe)
                    {
                        MessageBox.Show(IOe.Message);
                        return;
                    }

                    List<string> localUserList = new List<string>();

                    //Usunięcie błędnych numerów
                    int delete_users = 0;
                    //Wykrycie błędnych numerów
                    while (!streamReader.EndOfStream)
                    {
                        string[] row = streamReader.ReadLine().Split(';');
                        foreach (string user in row)
                        {
                            // Length is the only filter here: each field must be 1 to 31
                            // characters, matching the text box MaxLength. Fields are not checked
                            // against the Add pattern. The empty field after a trailing ';', as
                            // written by Save, is skipped and only counted.
                            if (user.Length > 31 || user.Length < 1)
                            {
                                delete_users++;
                            }
                            else
                            {
                                localUserList.Add(user);
                            }
                        }
                    }
                    streamReader.Close();

                    if (localUserList.Count == 0)
                    {
                        MessageBox.Show(Dr.GetString("noUsersFound", PolishCulture));
                        return;
                    }
                    else if (localUserList.Count > 500)
                    {
                        MessageBox.Show(Dr.GetString("tooMuchUsers", PolishCulture));
                        return;
                    }
                    else
                    {
                        MessageBox.Show(Dr.GetString("usersFound", PolishCulture) + localUserList.Count);
                        userList.Clear();
                        userList = new BindingList<string>(localUserList);

                        list_Users.DataSource = null;
                        list_Users.DataSource = userList;
                    }
                }

            }
        }

        /// <summary>
        /// Selected strings are copied out before removal, because removing from the bound list
        /// changes SelectedItems during enumeration. Remove deletes the first entry equal to each
        /// string, so with duplicates an earlier copy may go instead of the selected one.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (userList.Count > 0 && list_Users.SelectedIndex != -1 && list_Users.SelectedItems.Count > 0)
            {
                List<string> selectedUsersList = new List<string>();

                foreach (object selected in list_Users.SelectedItems)
                    selectedUsersList.Add(selected.ToString());

                for (int i = selectedUsersList.Count - 1; i >= 0; i--)
                {
                    userList.Remove(selectedUsersList[i]);
                }
                list_Users.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Empties the list only after the user answers Yes to a warning prompt.
        /// </summary>
        private void buttonDeleteAll_Click(object sender, EventArgs e)
        {
            OtherDefaultCultureComponentResourceManager Dr = new OtherDefaultCultureComponentResourceManager(GetType());
            CultureInfo PolishCulture = Thread.CurrentThread.CurrentCulture;

            if (MessageBox.Show(Dr.GetString("sure", PolishCulture), Dr.GetString("deleteAllWindow", PolishCulture), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                userList.Clear();
		}

		/// <summary>
		/// Bistable mode has no activation time, so the spinner is disabled and set to 0. Leaving
		/// bistable mode restores the 10 s default.
		/// </summary>
		private void cbToggle_CheckedChanged(object sender, EventArgs e)
		{
			numCloseDuration.Enabled = !cbToggle.Checked;
			if (cbToggle.Checked)
				numCloseDuration.Value = 0;
			else
				numCloseDuration.Value = 10;
		}

		/// <summary>
		/// When any number is allowed, the whole user group is disabled, but its entries are kept
		/// and still written by CreateMemory.
		/// </summary>
		private void cb_allowAny_CheckedChanged(object sender, EventArgs e)
		{
			gb_Users.Enabled = !cb_allowAny.Checked;
		}

		/// <summary>
		/// Writes every list entry followed by ';' on a single line, so "a" and "b" become "a;b;".
		/// Load reads that back as two users. Only UnauthorizedAccessException is handled when
		/// creating the file.
		/// </summary>
		private void buttonSaveUserFile_Click(object sender, EventArgs e)
		{
            OtherDefaultCultureComponentResourceManager Dr = new OtherDefaultCultureComponentResourceManager(GetType());
            CultureInfo PolishCulture = Thread.CurrentThread.CurrentCulture;

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = (lastPath.Length > 0) ? lastPath : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.DefaultExt = "csv";
            saveFileDialog.Filter = "CSV *.csv|*.csv";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog.FileNames.Length > 0)
                    lastPath = Path.GetDirectoryName(saveFileDialog.FileNames[0]);

                if (saveFileDialog.FileName != null)
                {
                    StreamWriter streamWriter;
                    try
                    {
                        streamWriter = new StreamWriter(saveFileDialog.FileName);
                    }
                    catch (System.UnauthorizedAccessException UAe)
                    {
                        MessageBox.Show(UAe.Message);
                        return;
                    }

                    foreach (object user in list_Users.Items)
                    {
                        streamWriter.Write(user + ";");
                    }

                    streamWriter.Close();
                    MessageBox.Show(Dr.GetString("savedUsers", PolishCulture) + list_Users.Items.Count);
                }
            }
		}

		/// <summary>
		/// Entering 0 switches to bistable mode, which in turn disables this spinner through
		/// cbToggle_CheckedChanged.
		/// </summary>
		private void numCloseDuration_ValueChanged(object sender, EventArgs e)
		{
			if (numCloseDuration.Value == 0)
				cbToggle.Checked = true;
		}

		/// <summary>
		/// Turning periodic reports off zeroes and disables day and hour, so CreateMemory then
		/// writes 0 for both. Turning them on enables both with defaults of every 1 day at 10
		/// o'clock.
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
		#endregion
	}
}
