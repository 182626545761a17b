/*
 * Shows one row per user slot of the device and moves user data between those rows and a device's
 * user collection. PopulateGUI rebuilds the rows through InitEntries and fills each row from the
 * user with the matching Id, while CreateMemory reads the rows back into a new UsersCollection.
 * The Edit button toggles edit mode, asking for the first row's code when it is set; entering edit
 * mode saves every row so Cancel can restore it. Each row checks new codes through ValidateCode,
 * which compares them against every row's code after ChangeCodeLength brings it to the shared
 * codeLength.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Configurator.Common;
using Configurator.Localization;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Users;

namespace Configurator.Forms.Controls.Users
{
    /// <summary>
    /// Represent control in "Users" Tab
    /// </summary>
    public partial class UsersControl : UserControl, ILocalizableControl
    {
        /// <summary>
        /// Number of focusable controls per row; FocusChanger uses it to treat the flat control
        /// list as a grid, so the third row's first control sits at index 10.
        /// </summary>
        private const int ControlInLine = 5;

        /// <summary>
        /// One entry per user slot, kept in panel row order; the PopulateGUI overloads use a user's
        /// Id as the index into this list.
        /// </summary>
        private readonly List<UsersEntry> usersEntries;

        /// <summary>
        /// Collection most recently loaded by PopulateGUI.
        /// </summary>
        private UsersCollection users;

        private FocusChanger focusChanger;

        private bool editMode = false;

        /// <summary>
        /// Target length that ChangeCodeLength pads or truncates codes to before they are compared
        /// or shown.
        /// </summary>
        private int codeLength;
        /// <summary>
        /// Setting this directly only stores the number; ValidateCodeLength or SetCodeLength also
        /// push the new length to the rows.
        /// </summary>
        public int CodeLength { get { return codeLength; } set { codeLength = value; } }

        public UsersControl()
        {
            InitializeComponent();
            usersEntries = new List<UsersEntry>();
        }

        public void InitTab()
        {
            // Only the column header for categories depends on the device type; the rows
            // themselves are left as they are.
            if (!DeviceHas.UserCategories(Memory.Device.ActiveInstance.getDeviceType()))
            {
                lblCategory.Visible = false;
            }
            else
            {
                lblCategory.Visible = true;
            }
            ClearUserList();
            editMode = false;
            this.SetLocale();
        }

        /// <summary>
        /// The callback receives each entry's IsAdministrator flag and returns the category list
        /// for that kind of user.
        /// </summary>
        public void RefreshCategoriesNames(Func<bool, ICollection<Model.UserModels.CategoryModel>> getCatrgories)
        {
            foreach (UsersEntry entry in usersEntries)
            {
                entry.RefreshCategoriesNames(getCatrgories(entry.IsAdministrator));
            }
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);
            // The category header and button texts are assigned after the generic localization
            // pass, so these values overwrite whatever that pass set on those controls.
            lblCategory.Text = Configurator.Resources.LocalResource.newsViewerCategory;
            SetButtonsProperties();
        }

        public void PopulateGUI(Memory.Device device, Func<bool, ICollection<Model.UserModels.CategoryModel>> getCatrgories)
        {
            ClearUserList();
            // InitEntries disposes and recreates every row, so the rows cleared just above are
            // replaced.
            InitEntries(device.Model.Caps.UsersCount, device.getDeviceType());
            RefreshCategoriesNames(getCatrgories);

            if (device != null)
            {
                users = device.Users;
            }

            // A user is placed only when its Id is below the slot count and not below its own
            // position in the list; for example users[2] with Id 1 is skipped.
            for (int i = 0; i < users.Count && i < device.Model.Caps.UsersCount; i++)
            {
                if (users[i].Id < device.Model.Caps.UsersCount && users[i].Id >= i)
                {
                    usersEntries[(int)users[i].Id].SetUser(users[i]);
                }
            }
        }

        public void PopulateGUI(IDeviceModel device)
        {
            ClearUserList();
            InitEntries(device.Caps.UsersCount, device.DeviceType);

            if (device != null)
            {
                users = device.Users;
            }

            if (users == null)
            {
                return;
            }

            // Each user lands in the row given by its Id, so every Id must be below
            // Caps.UsersCount.
            for (int i = 0; i < users.Count; i++)
            {
                usersEntries[(int)users[i].Id].SetUser(users[i]);
            }
        }

        public void CreateMemory(Memory.Device device)
        {
            device.Users = new UsersCollection(null, device.getDeviceType());
            device.Users.Clear();

            // Every row is written, whatever its state; the IDeviceModel overload below keeps only
            // active users.
            foreach (UsersEntry entry in usersEntries)
            {
                device.Users.Add(entry.UserModel);
            }
        }

        public void CreateMemory(IDeviceModel device)
        {
            device.Users = new UsersCollection(null, device.DeviceType);
            device.Users.Clear();

            foreach (UsersEntry entry in usersEntries)
            {
                var user = entry.UserModel;

                // Rows without a model or with an inactive user are left out of the new
                // collection.
                if (user != null && user.Active)
                {
                    device.Users.Add(entry.UserModel);
                }
            }
        }

        public bool ValidateConfig()
        {
            // Always succeeds; codes are checked per row through ValidateCode as they are entered.
            return true;
        }

        private void InitEntries(int entriesCount, DeviceType deviceType)
        {
            // Advanced or basic row layout is chosen once for all rows from the device type.
            UserType userType = DeviceHas.AdvancedUserOptions(deviceType) ? UserType.Advanced : UserType.Basic;

            foreach (var item in usersEntries)
            {
                Functions.DisposeControl(item);
            }
            usersEntries.Clear();
            tableLayoutPanel.Controls.Clear();
            // The new rows are shown from the top.
            tableLayoutPanel.VerticalScroll.Value = 0;

            bool numerationA1D8 = DeviceHas.UserNumerationA1D8(deviceType);
            // Fixed at false and captured by every row's validator, so IsCodeLengthOk applies the
            // 4 to 7 digit range rather than the exact codeLength.
            bool exactCodeLengthFromSystemOptions = false;
            
            for (int i = 0; i < entriesCount; i++)
            {
                UsersEntry entry = new UsersEntry((byte)i, str => { return ValidateCode(str, exactCodeLengthFromSystemOptions); }, userType, numerationA1D8);
                usersEntries.Add(entry);
                tableLayoutPanel.Controls.Add(entry);
            }

            tableLayoutPanel.RowCount = entriesCount;
            tableLayoutPanel.AutoScroll = false;
            tableLayoutPanel.AutoScroll = true;
            // Right padding equal to the vertical scrollbar width keeps that space free beside the
            // rows.
            tableLayoutPanel.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
            tableLayoutPanel.HorizontalScroll.Visible = false;

            this.SetLocale();

            // Must run after the rows exist, because it gathers their controls.
            InitFocusChanger();
        }

        private void ClearUserList()
        {
            foreach (UsersEntry item in usersEntries)
            {
                item.Clear();
            }
        }

        private void InitFocusChanger()
        {
            List<Control> controlsInFocusChanger = new List<Control>();

            foreach (UsersEntry entry in usersEntries)
            {
                controlsInFocusChanger.AddRange(entry.GetControls());
            }

            // One FocusChanger spans all rows and is shared by every entry, so focus can move
            // between rows.
            focusChanger = new FocusChanger(controlsInFocusChanger, ControlInLine);

            foreach (UsersEntry entry in usersEntries)
            {
                entry.SetFocusChanger(focusChanger);
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (!editMode)
            {
                // switch to edit mode
                if (usersEntries[0].Code.Length > 0)
                {
                    ProgramatorLX.Tabs.Cpx.AdminAuthForm authForm = new ProgramatorLX.Tabs.Cpx.AdminAuthForm(ChangeCodeLength(usersEntries[0].Code, this.codeLength));
                    authForm.ShowDialog();
                    if (authForm.authOK)
                    {
                        EnableEdit(true);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(Configurator.Resources.LocalResource.badAccessCode, Configurator.Resources.LocalResource.error);
                    }
                }
                else
                {
                    EnableEdit(true);
                }
            }
            else
            {
                // switch to view mode
                if (usersEntries[0].Code.Length == 0)  // edit mode cannot be left while the administrator code is empty
                {
                    System.Windows.Forms.MessageBox.Show(Configurator.Resources.LocalResource.noAdminCode, Configurator.Resources.LocalResource.error);
                }
                else
                {
                    EnableEdit(false);
                }
            }
        }

        private void EnableEdit(bool enabled)
        {
            editMode = enabled;

            SetButtonsProperties();
            // Reapplies the current length so every row with a code picks up the new editMode
            // value.
            SetCodeLength(codeLength);

            foreach (UsersEntry entry in usersEntries)
            {
                entry.SetEnable(editMode);

                if (enabled)
                {
                    // Each row is saved on entering edit mode; CancelChanges_click later calls
                    // RestoreUser to return to this saved state.
                    entry.SaveUser();
                }
            }
        }

        private void CancelChanges_click(object sender, EventArgs e)
        {
            if (editMode)
            {
                bool restoreUsers = false;
                bool userDataChanged = false;
                foreach (UsersEntry entry in usersEntries)
                {
                    if (entry.DataChanged())
                    {
                        userDataChanged = true;
                        break;
                    }
                }
                // Changed data needs a confirmed question before it is discarded; declining leaves
                // the control in edit mode.
                if (userDataChanged)
                {
                    Configurator.Resources.OtherDefaultCultureComponentResourceManager resources
                        = new Configurator.Resources.OtherDefaultCultureComponentResourceManager(this.GetType());
                    if (Functions.Question(resources.GetString("cancelChanges"),
                        resources.GetString("userDataChanged"),
                        MessageBoxIcon.Question))
                    {
                        restoreUsers = true;
                    }
                }
                else
                {
                    restoreUsers = true;
                }
                if (restoreUsers)
                {
                    editMode = false;
                    foreach (UsersEntry entry in usersEntries)
                    {
                        // With no changes, rows are only disabled, not restored.
                        if (userDataChanged)
                        {
                            entry.RestoreUser();
                        }
                        entry.SetEnable(editMode);
                    }
                    this.SetButtonsProperties();
                }
            }
        }

        private void SetButtonsProperties()
        {
            Configurator.Resources.OtherDefaultCultureComponentResourceManager resources
                = new Configurator.Resources.OtherDefaultCultureComponentResourceManager(this.GetType());
            // In edit mode the button reads as finishing the edit; otherwise it gets its designer
            // text.
            buttonEdit.Text = resources.GetString(editMode ? "doneEdit" : "buttonEdit.Text");

            buttonCancel.Text = Configurator.Resources.LocalResource.Cancel;
            buttonCancel.Visible = editMode;
        }

        private bool ValidateCode(string code, bool exactLengthFromSystemOptions)
        {
            // The literal "error" is a reserved value that shows the bad-code message and fails
            // validation.
            if (code == "error")
            {
                System.Windows.Forms.MessageBox.Show(Configurator.Resources.LocalResource.badUserCode, Configurator.Resources.LocalResource.error);

                return false;
            }
            bool result = true;
            // An empty code is accepted.
            if (code.Length > 0)
            {
                List<string> codes = new List<string>();

                foreach (UsersEntry entry in usersEntries)
                {
                    if (code.Length > 0)
                    {
                        codes.Add(ChangeCodeLength(entry.Code, this.codeLength));
                    }
                }

                if (code.Length != 0)
                {
                    string forward = string.Empty;
                    string backward = string.Empty;

                    // ForwardString and BackwardString throw when the last character is not a
                    // digit; the catch turns that into a failed check.
                    try
                    {
                        forward = ForwardString(code);
                        backward = BackwardString(code);
                    }
                    catch
                    {
                        result = false;
                    }

                    if (!IsCodeLengthOk(code.Length, exactLengthFromSystemOptions)
                        || !code.All(ch => ch >= '0' && ch <= '9') //instead of int.TryParse, because NumberFormatOffset "+1"...
                        || codes.FindAll(x => x == code).Count > 1
                        || codes.FindAll(x => x == forward).Count > 0
                        || codes.FindAll(x => x == backward).Count > 0)
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        private bool IsCodeLengthOk(int lengthOfCode, bool exactLength)
        {
            if (exactLength)
            {
                return lengthOfCode == this.codeLength;
            }
            else
            {
                // Without an exact length, 4 to 7 digits pass: 3 fails, 7 passes.
                return lengthOfCode >= 4 && lengthOfCode <= 7;
            }            
        }

        private string ForwardString(string code)
        {
            // Only the last digit is stepped, wrapping 9 to 0, so "0459" becomes "0450". A
            // non-digit last character makes Int32.Parse throw, and an empty code makes Substring
            // throw.
            int lastChar = Int32.Parse(code.Substring(code.Length - 1));
            if (lastChar == 9)
            {
                return code.Remove(code.Length - 1) + "0";
            }
            else
            {
                return code.Remove(code.Length - 1) + (lastChar + 1).ToString();
            }
        }

        private string BackwardString(string code)
        {
            // Steps the last digit down, wrapping 0 to 9, so "1230" becomes "1239"; it throws on
            // the same inputs as ForwardString.
            int lastChar = Int32.Parse(code.Substring(code.Length - 1));
            if (lastChar == 0)
            {
                return code.Remove(code.Length - 1) + "9";
            }
            else
            {
                return code.Remove(code.Length - 1) + (lastChar - 1).ToString();
            }
        }

        private bool SetCodeLength(int newCodeLength)
        {
            this.codeLength = newCodeLength;
            foreach (var entry in usersEntries)
            {
                // Rows with no code keep their old length settings.
                if (entry.Code != null && entry.Code.Length > 0)
                {
                    // SuppressTextChanged is raised before and lowered after the updates, so the
                    // pair must stay balanced.
                    entry.SuppressTextChanged++;
                    entry.IsEditMode = this.editMode;
                    entry.CodeLength = newCodeLength;
                    entry.SetVisibleCode();
                    entry.SuppressTextChanged--;
                }
            }
            // Always returns true.
            return true;
        }

        public bool ValidateCodeLength(int newCodeLength)
        {
            bool result = true;
            // Holds every normalized code and each one's forward neighbour, so a later code
            // clashes with an equal or adjacent earlier one. For 1235 then 1234, the first adds
            // 1235 and 1236; the second's forward 1235 is found and the change fails.
            Dictionary<String, bool> codes = new Dictionary<string, bool>();
            foreach (var entry in usersEntries)
            {
                if (entry.Code != null && entry.Code.Length > 0)
                {
                    // Codes are normalized first, so 12345 and 12346 both become 1234 at length 4
                    // and clash.
                    string code = ChangeCodeLength(entry.Code, newCodeLength);
                    if (codes.ContainsKey(code))
                    {
                        result = false;
                        break;
                    }
                    codes[code] = true;
                    string forward = ForwardString(code);
                    if (codes.ContainsKey(forward))
                    {
                        result = false;
                        break;
                    }
                    codes[forward] = true;
                }
            }
            if (result)
            {
                // The new length is stored and pushed to the rows only when no clash was found;
                // otherwise codeLength keeps its old value.
                SetCodeLength(newCodeLength);
            }
            return result;
        }

        public static string ChangeCodeLength(string code, int length)
        {
            // Uses the active device instance, not any device passed to the caller; devices
            // without an adjustable code length get codes back unchanged.
            if (!DeviceHas.AccessCodeLength(Memory.Device.ActiveInstance.getDeviceType()))
            {
                return code;
            }

            if (code.Length == 0)
            {
                code = string.Empty;

                return code;
            }

            // Positive means pad with zeros on the right, negative means cut from the right: "123"
            // at length 5 becomes "12300", and "123456" at length 4 becomes "1234".
            int num = length - code.Length;

            if (num > 0)
            {
                code = code + new string('0', num);
            }
            else if (num < 0)
            {
                code = code.Substring(0, length);
            }
            return code;
        }
    }
}
