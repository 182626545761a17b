/*
 * Shows the nine user slots (0–8) of a CPX device as a grid, and copies them between the screen
 * and a Memory.CPXUsers table. Each slot has a code box and two permission check boxes.
 * PopulateGUI fills the controls and the userCodes cache from the device, and CreateMemory builds
 * a new nine-entry table from the controls and stores it on the device. TextChanged handlers set
 * the shared codeChanged flag, and Leave handlers run ValidateCode against userCodes, so format
 * and uniqueness are checked one field at a time. Slot 0's code serves as the admin code that
 * AdminAuthForm checks before editing. Controls are found by built names inside user0Label's
 * parent, so these rely on the designer names.
 */
using FocusChanger = Configurator.Common.FocusChanger;
using IConfigurationTab = Configurator.Tabs.IConfigurationTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ProgramatorLX.Common;
using ProgramatorLX.Localization;

namespace ProgramatorLX.Tabs.Cpx
{
    /// <summary>
    /// Zakładka konfiguracji użytkowników centrali CPX
    /// </summary>
    public class Users : UserControl,IConfigurationTab
    {
        #region Global Variables

        /// <summary>
        /// Table last loaded by PopulateGUI, or the placeholder made in ClearUserList; CreateMemory
        /// builds its own table and does not read this one.
        /// </summary>
        private Memory.CPXUsers usersData;
        /// <summary>
        /// Accepted codes indexed by slot Id 0–8, used for duplicate checks; ClearUserList always
        /// refills it to exactly nine entries, since the capacity alone creates none.
        /// </summary>
        private List<string> userCodes=new List<string>(9);
        /// <summary>
        /// Set only through EnableEdit; decides whether the edit button asks for authorization or
        /// locks the fields again.
        /// </summary>
        private bool editMode = false;
        /// <summary>
        /// Single flag shared by all code boxes: the latest text change decides it, and
        /// ValidateCode checks the format only while it is true, clearing it afterwards.
        /// </summary>
        private bool codeChanged = false;
        /// <summary>
        /// When true, ValidateCode also rejects codes whose last digit is one step away, with wrap,
        /// from another slot's code.
        /// </summary>
        private bool duressMode = false;
        private FocusChanger focusChanger;
        private List<Control> controls;        

        #endregion

        #region Constructors

        public Users()
        {
            InitializeComponent();

            // Ordered row by row, three controls per row, slots 1–8 then slot 0, matching the
            // table layout so FocusChanger can step through it as a grid.
            controls = new List<Control>()
            {
                tbU1_CODE,tbU1_P1A,tbU1_P2A,
                tbU2_CODE,tbU2_P1A,tbU2_P2A,
                tbU3_CODE,tbU3_P1A,tbU3_P2A,
                tbU4_CODE,tbU4_P1A,tbU4_P2A,
                tbU5_CODE,tbU5_P1A,tbU5_P2A,
                tbU6_CODE,tbU6_P1A,tbU6_P2A,
                tbU7_CODE,tbU7_P1A,tbU7_P2A,
                tbU8_CODE,tbU8_P1A,tbU8_P2A,
                tbU0_CODE,tbU0_P1A,tbU0_P2A
            };

            // 3 is the number of controls in each row of the list above.
            focusChanger = new FocusChanger(controls, 3);
        }

        #endregion


        #region IConfigurationTab implementation

        /// <summary>
        /// Inicjalizuje zakładkę
        /// </summary>
        public void InitTab(bool enableDuressMode)
        {
            // Must be set before ClearUserList so later validation uses the chosen duress rule.
            duressMode = enableDuressMode;
            ClearUserList();
        }

        /// <summary>
        /// Inicjalizuje zakładkę
        /// </summary>
        public void InitTab(Configurator.Logic.Device.IDeviceModel deviceModel = null)
        {
            // The device model is ignored; this overload always turns the duress rule off.
            InitTab(false);
        }

        /// <summary>
        /// Inicjalizacja lokalizacji
        /// </summary>
        /// <param name="cu">Obiekt kultury.</param>
        /// <see cref="System.Globalization.CultureInfo"/>
        public void InitLocale(System.Globalization.CultureInfo cu)
        {
            LocalizationUtils.ApplyResources(this, cu);
        }

        /// <summary>
        /// Czyszczenie tabeli użytkowników
        /// </summary>
        private void ClearUserList()
        {
            // Rebuilds nine empty entries so indexes 0–8 stay valid for ValidateCode and
            // PopulateGUI.
            userCodes.Clear();
            for (int i = 0; i < 9; ++i)
            {
                userCodes.Add("");
            }

            // Only boxes 1–8 are emptied here; slot 0 gets its default below, and no check box is
            // changed. Emptying a box raises TextChanged, which sets codeChanged to false.
            for (int i = 1; i < 9; i++)
            {
                (user0Label.Parent.Controls["tbU" + i.ToString() + "_CODE"] as TextBox).Text=string.Empty;
            }

            EnableEdit(false);

            // Placeholder table built from null; PopulateGUI reads it when no device is given.
            usersData = new Memory.CPXUsers(null);
            // Slot 0 starts with the default code in both the box and the cache, so the admin
            // check and the duplicate check agree.
            tbU0_CODE.Text = "1111";
            userCodes[0] = "1111";
            codeChanged = false;
        }

        #region Data Transfer

        /// <summary>
        /// Wypełnia zakładkę danymi z urządzenia
        /// </summary>
        /// <param name="device">Obiekt urządzenia.</param>
        /// <see cref="Memory.Device"/>
        /// <remarks>Jeżeli urządzeni jest pustym urządzeniem (no-device), użytkownicy
        /// zostaną zainicjalizowani domyślnie.</remarks>
        public void PopulateGUI(Memory.Device device)
        {
            // Starts from the cleared state, so a slot that is not active in the device ends up
            // empty.
            ClearUserList();
            if(device!=null)
            {
                // A null device keeps the placeholder from ClearUserList as the source.
                usersData = device.CpxUsersData;
            }
            
            // A device without user data leaves the tab in its cleared state.
            if (usersData == null)
            {
                return;
            }

            Memory.CPXUsers.CPXUSER[] users = usersData.users_table;

            // Reads nine entries, but places each one by its Id rather than its array position, so
            // every Id must be 0–8 or the name lookup finds no control.
            for (int i = 0; i < 9; ++i)
            {
                Memory.CPXUsers.CPXUSER User = users[i];
                if (User.active)
                {
                    TextBox tbCode = (user0Label.Parent.Controls["tbU" + User.Id.ToString() + "_CODE"] as TextBox);
                    string code= User.getCode();
                    tbCode.Text = code;
                    // Stores the loaded code in the cache so later entries in other slots are
                    // checked against it.
                    userCodes[(int)User.Id] = code;

                    CheckBox chP1A = (user0Label.Parent.Controls["tbU" + User.Id.ToString() + "_P1A"] as CheckBox);
                    // Bit 0x1 maps to the first check box and 0x2 to the second; for example 0x303
                    // checks both and 0x101 checks only the first. Higher bits are ignored here.
                    chP1A.Checked = ((User.PartPermissions & 0x1) != 0) ? true : false;

                    CheckBox chP2A = (user0Label.Parent.Controls["tbU" + User.Id.ToString() + "_P2A"] as CheckBox);
                    chP2A.Checked = ((User.PartPermissions & 0x2) != 0) ? true : false;

                }
                else
                {
                    TextBox tbCode = (user0Label.Parent.Controls["tbU" + User.Id.ToString() + "_CODE"] as TextBox);
                    tbCode.Text = "";

                    CheckBox chP1A = (user0Label.Parent.Controls["tbU" + User.Id.ToString() + "_P1A"] as CheckBox);
                    chP1A.Checked = false;

                    CheckBox chP2A = (user0Label.Parent.Controls["tbU" + User.Id.ToString() + "_P2A"] as CheckBox);
                    chP2A.Checked = false;
                }
            }

            // The fallback is used only when both the box and the cache are shorter than 4. For
            // example, an inactive slot 0 leaves the box "" but the cache "1111" from
            // ClearUserList, so the else branch shows "1111". An active code "12" leaves both at
            // length 2, so "1111" is shown.
            if (tbU0_CODE.Text.Length < 4 && userCodes[0].Length < 4)
            {
                tbU0_CODE.Text = "1111";
                // Both branches check both permissions, so slot 0 always shows full permissions
                // whatever bits were stored.
                tbU0_P1A.Checked = true;
                tbU0_P2A.Checked = true;
            }
            else
            {
                tbU0_CODE.Text = userCodes[0];
                tbU0_P1A.Checked = true;
                tbU0_P2A.Checked = true;
            }
                        
            // Loading raised TextChanged on the code boxes; resetting stops the next Leave from
            // treating loaded codes as user edits.
            codeChanged = false;
        }

        /// <summary>
        /// Tworzy pamięć na podstawie danych z GUI
        /// </summary>
        /// <param name="device">Obiekt urządzenia.</param>
        /// <see cref="Memory.Device"/>
        public void CreateMemory(Memory.Device device)
        {
            // A fresh table built from an empty byte array, whose users_table is replaced below.
            Memory.CPXUsers usr = new Memory.CPXUsers(new byte[0]);
            Memory.CPXUsers.CPXUSER[] users = new Memory.CPXUsers.CPXUSER[9];
            for (int i = 0; i < 9; ++i)
            {
                Memory.CPXUsers.CPXUSER User = new Memory.CPXUsers.CPXUSER();
                TextBox tbCode = (user0Label.Parent.Controls["tbU" + i.ToString() + "_CODE"] as TextBox);

                // A slot counts as active only when its box has text; the text, even when empty,
                // is still passed to setCode.
                if (tbCode.Text.Length>0)
                {
                    User.active = true;
                }
                else
                {
                    User.active = false;
                }

                User.setCode(tbCode.Text);
                uint UserPer=0;
                CheckBox chP1A = (user0Label.Parent.Controls["tbU" + i.ToString() + "_P1A"] as CheckBox);
                // Each checked box sets two bits: the first sets 0x1 and 0x100, the second sets
                // 0x2 and 0x200. Both checked gives 0x303, only the second gives 0x202.
                // PopulateGUI reads back only the low two bits.
                UserPer = (chP1A.Checked) ? UserPer | 0x1 | 0x100 : UserPer;
                CheckBox chP2A = (user0Label.Parent.Controls["tbU" + i.ToString() + "_P2A"] as CheckBox);
                UserPer = (chP2A.Checked) ? UserPer | 0x2 | 0x200 : UserPer;
                User.PartPermissions = UserPer;

                // The Id comes from the row position, which matches how PopulateGUI places entries
                // by Id.
                User.Id = (uint)i;
                users[i] = User;
            }
            usr.users_table = users;
            // Replaces the device's user table entirely; usersData in this tab is not updated.
            device.CpxUsersData = usr;
        }
       
        /// <summary>
        /// Zwraca informację o poprawnosci danych wprowadzonych przez uzytkownika
        /// </summary>
        public bool ValidateConfig()
        {
            // Always reports valid; codes are checked field by field in the Leave handlers
            // instead.
            return true;
        }

        #endregion
        #endregion

        #region GUI EVENTS
       /// <summary>
        /// metoda uruchamiana podczas wcisniecia przycisku edit user list
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            ResourceManager rm = new ResourceManager(GetType());
            // Unlocking needs the admin code checked by AdminAuthForm against slot 0's current
            // text, while locking again needs no check.
            if (!editMode)
            {
               AdminAuthForm form=new AdminAuthForm(tbU0_CODE.Text);
               form.ShowDialog();
               if(form.authOK)
               {
                   EnableEdit(true); 
               }
               else
               {
                   System.Windows.Forms.MessageBox.Show(rm.GetString("badAccessCode",Thread.CurrentThread.CurrentCulture),rm.GetString("error",Thread.CurrentThread.CurrentCulture));
               }                
            }
            else
            {
                EnableEdit(false);
            }           
        }

        /// <summary>
        /// metoda ustawia pole edit i text przeksza w zaleznosci od stanu true/false
        /// </summary>
        /// <param name="enabled">
        /// jezeli true - wlacza pole edit i zmienia napis przycisku na done"
        /// jezeli false - wylacza pole edit i zmienia napis przycisku na "edit"
        /// </param>
        private void EnableEdit(bool enabled)
        {
            // Button captions come from this control's localized resources in the current thread
            // culture.
            ResourceManager rm = new ResourceManager(GetType());
            editMode = enabled;
            buttonEdit.Text = enabled ? rm.GetString("doneEdit",Thread.CurrentThread.CurrentCulture) : rm.GetString("edit",Thread.CurrentThread.CurrentCulture);
            // Slots 1–8 toggle their box, label and both check boxes. Slot 0 toggles only its box
            // and label, so its check boxes keep their state. The name "user1label" finds
            // user1Label because the Controls string indexer ignores case.
            for (int i = 1; i < 9; ++i)
            {
                (user0Label.Parent.Controls["tbU" + i.ToString() + "_CODE"] as TextBox).Enabled = enabled;
                (user0Label.Parent.Controls["user" + i.ToString() + "label"] as Label).Enabled = enabled;
                (user0Label.Parent.Controls["tbU" + i.ToString() + "_P1A"] as CheckBox).Enabled = enabled;
                (user0Label.Parent.Controls["tbU" + i.ToString() + "_P2A"] as CheckBox).Enabled = enabled;
            }
            tbU0_CODE.Enabled = enabled;
            user0Label.Enabled = enabled;
        }

        private bool ValidateCode(string code, int id)
        {
            // The slot's own entry is cleared first so its previous code does not count as a
            // duplicate of itself, and a rejected code leaves the entry empty.
            userCodes[id] = "";
            if (codeChanged)
            {
                codeChanged = false;
                // Accepts 4 to 7 digits only; "12345" passes, while "123" and "12a4" fail.
                Regex newCode = new Regex(@"^[0-9]{4,7}$");
                if (newCode.IsMatch(code))
                {
                    // Rejects a code that any other slot already uses, including slot 0's admin
                    // code.
                    if (userCodes.Exists(x => x == code)) return false;
                    // With duress on and "1234" stored, "1233" is rejected because its forward
                    // neighbour is "1234", and "1235" is rejected because its backward neighbour
                    // is "1234".
                    if (userCodes.Exists(x => x == ForwardRestricted(code)) && duressMode) return false;
                    if (userCodes.Exists(x => x == BackwardRestricted(code)) && duressMode) return false;
                    else
                    {
                        userCodes[id] = code;
                        return true;
                    }
                }
                else if (code.Length == 0) return true;
                else return false;                                              
            }
            // With no pending text change the current text goes into the cache unchecked, for
            // example when focus passes through a box that was not edited.
            userCodes[id] = code;
            return true;
        }

        /// <summary>
        /// Replaces the last digit with the next one, wrapping 9 to 0: "1239" becomes "1230". It
        /// needs a non-empty string ending in a digit, which the regex has already ensured.
        /// </summary>
        private string ForwardRestricted(string code)
        {
            int number = Int32.Parse(code.Substring(code.Length - 1));
            if (number == 9)
                return code.Remove(code.Length - 1) + "0";
            else
                return code.Remove(code.Length - 1) + (number + 1).ToString();
        }

        /// <summary>
        /// Replaces the last digit with the previous one, wrapping 0 to 9: "1230" becomes "1239"
        /// and "1235" becomes "1234".
        /// </summary>
        private string BackwardRestricted(string code)
        {
            int number = Int32.Parse(code.Substring(code.Length - 1));
            if (number == 0)
                return code.Remove(code.Length - 1) + "9";
            else
                return code.Remove(code.Length - 1) + (number - 1).ToString();
        }

        #region Field Validators

        /// <summary>
        /// On a rejected code the error is shown and the box cleared. Clearing raises TextChanged
        /// and resets codeChanged, and the cache entry is already empty.
        /// </summary>
        private void tbU1_CODE_Leave(object sender, EventArgs e)
        {
            if (!ValidateCode(tbU1_CODE.Text, 1))
            {
                ResourceManager rm = new ResourceManager(GetType());
                MessageBox.Show(rm.GetString("badUserCode", Thread.CurrentThread.CurrentCulture), rm.GetString("error",Thread.CurrentThread.CurrentCulture));
                tbU1_CODE.Clear();
            }
        }

        /// <summary>
        /// Same as slot 1; the index passed must match the box's slot, or another slot's cache
        /// entry would be overwritten.
        /// </summary>
        private void tbU2_CODE_Leave(object sender, EventArgs e)
        {
            if (!ValidateCode(tbU2_CODE.Text, 2))
            {
                ResourceManager rm = new ResourceManager(GetType());
                MessageBox.Show(rm.GetString("badUserCode", Thread.CurrentThread.CurrentCulture), rm.GetString("error", Thread.CurrentThread.CurrentCulture));
                tbU2_CODE.Clear();
            }
        }

        private void tbU3_CODE_Leave(object sender, EventArgs e)
        {
            if (!ValidateCode(tbU3_CODE.Text, 3))
            {
                ResourceManager rm = new ResourceManager(GetType());
                MessageBox.Show(rm.GetString("badUserCode", Thread.CurrentThread.CurrentCulture), rm.GetString("error", Thread.CurrentThread.CurrentCulture));
                tbU3_CODE.Clear();
            }
        }

        private void tbU4_CODE_Leave(object sender, EventArgs e)
        {
            if (!ValidateCode(tbU4_CODE.Text, 4))
            {
                ResourceManager rm = new ResourceManager(GetType());
                MessageBox.Show(rm.GetString("badUserCode", Thread.CurrentThread.CurrentCulture), rm.GetString("error", Thread.CurrentThread.CurrentCulture));
                tbU4_CODE.Clear();
            }
        }

        private void tbU5_CODE_Leave(object sender, EventArgs e)
        {
            if (!ValidateCode(tbU5_CODE.Text,5))
            {
                ResourceManager rm = new ResourceManager(GetType());
                MessageBox.Show(rm.GetString("badUserCode", Thread.CurrentThread.CurrentCulture), rm.GetString("error", Thread.CurrentThread.CurrentCulture));
                tbU5_CODE.Clear();
            }
        }

        private void tbU6_CODE_Leave(object sender, EventArgs e)
        {
            if (!ValidateCode(tbU6_CODE.Text, 6))
            {
                ResourceManager rm = new ResourceManager(GetType());
                MessageBox.Show(rm.GetString("badUserCode", Thread.CurrentThread.CurrentCulture), rm.GetString("error", Thread.CurrentThread.CurrentCulture));
                tbU6_CODE.Clear();
            }
        }

        private void tbU7_CODE_Leave(object sender, EventArgs e)
        {
            if (!ValidateCode(tbU7_CODE.Text, 7))
            {
                ResourceManager rm = new ResourceManager(GetType());
                MessageBox.Show(rm.GetString("badUserCode", Thread.CurrentThread.CurrentCulture), rm.GetString("error", Thread.CurrentThread.CurrentCulture));
                tbU7_CODE.Clear();
            }
        }

        /// <summary>
        /// Last of the eight identical handlers, using index 8.
        /// </summary>
        private void tbU8_CODE_Leave(object sender, EventArgs e)
        {
            if (!ValidateCode(tbU8_CODE.Text, 8))
            {
                ResourceManager rm = new ResourceManager(GetType());
                MessageBox.Show(rm.GetString("badUserCode", Thread.CurrentThread.CurrentCulture), rm.GetString("error", Thread.CurrentThread.CurrentCulture));
                tbU8_CODE.Clear();
            }
        }
        /// <summary>
        /// All eight TextChanged handlers share one flag, so only the most recent edit in any box
        /// decides whether the next Leave validates.
        /// </summary>
        private void tbU1_CODE_TextChanged(object sender, EventArgs e)
        {
            checkCodeChange(sender);
        }

        private void tbU2_CODE_TextChanged(object sender, EventArgs e)
        {
            checkCodeChange(sender);
        }

        private void tbU3_CODE_TextChanged(object sender, EventArgs e)
        {
            checkCodeChange(sender);
        }

        private void tbU4_CODE_TextChanged(object sender, EventArgs e)
        {
            checkCodeChange(sender);
        }

        private void tbU5_CODE_TextChanged(object sender, EventArgs e)
        {
            checkCodeChange(sender);
        }

        private void tbU6_CODE_TextChanged(object sender, EventArgs e)
        {
            checkCodeChange(sender);
        }

        private void tbU7_CODE_TextChanged(object sender, EventArgs e)
        {
            checkCodeChange(sender);
        }

        private void tbU8_CODE_TextChanged(object sender, EventArgs e)
        {
            checkCodeChange(sender);
        }

        /// <summary>
        /// Autoryzacja przed edycją hasła użytkownika nr 0
        /// </summary>
        private void tbU0_CODE_Enter(object sender, EventArgs e)
        {
            // Allows up to 7 characters, the same upper limit the digit rule uses for other slots.
            tbU0_CODE.MaxLength = 7;
            ResourceManager rm = new ResourceManager(GetType());
                // Authorization runs on every entry into the box and checks the code currently
                // shown.
                AdminAuthForm form = new AdminAuthForm(tbU0_CODE.Text);
                form.ShowDialog();                 
                if(form.authOK)
                {
                    tbU0_CODE.Focus();
                }
                else
                {
                    MessageBox.Show(rm.GetString("badAccessCode", Thread.CurrentThread.CurrentCulture), rm.GetString("error", Thread.CurrentThread.CurrentCulture));
                    // On failure, focus moves to slot 1's first check box so the admin code cannot
                    // be typed into.
                    tbU1_P1A.Focus();
                }
        }

        /// <summary>
        /// Walidacja hasła użytkownika nr 0
        /// </summary>
        private void tbU0_CODE_Leave(object sender, EventArgs e)
        {
            ResourceManager rm = new ResourceManager(GetType());
            // Stays true only while the text is acceptable; it turns false when the text equals a
            // code in slots 1–8 or is not an integer.
            bool numberError = true;
            // Starts at 1 so slot 0's own cached code is not treated as a clash.
            for (int i = 1; i < userCodes.Count; ++i)
            {
                if (tbU0_CODE.Text == userCodes[i])
                {
                    numberError = false;
                }
            }
            try
            {
                // Used only as an integer test: empty text, non-digits, or values beyond the int
                // range throw and mark the text as bad.
                Convert.ToInt32(tbU0_CODE.Text);
            }
            catch (Exception)
            {
                numberError = false;
            }

            // Text shorter than 4 or flagged above is rejected, and the cached admin code is
            // restored; for example "12" brings back "1111".
            if (tbU0_CODE.TextLength < 4 || !numberError)
            {
                MessageBox.Show(rm.GetString("badAccessCode", Thread.CurrentThread.CurrentCulture),rm.GetString("error", Thread.CurrentThread.CurrentCulture));
                tbU0_CODE.Text = userCodes[0];
            }
            else if (numberError && tbU0_CODE.Text != userCodes[0])
            {
                // A valid new code is committed to the cache only after a Yes in the confirmation
                // box, which shows the new code; No restores the old one.
                DialogResult dr = MessageBox.Show("\t" + rm.GetString("label30.Text", Thread.CurrentThread.CurrentCulture) + ": " + tbU0_CODE.Text, rm.GetString("edit", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    userCodes[0] = tbU0_CODE.Text;

                }
                else if (dr == DialogResult.No)
                {
                    tbU0_CODE.Text = userCodes[0];
                }
            }
        }
        #endregion

        /// <summary>
        /// Ustawienie flagi codeChange na true jeżeli użytkownik zmienił cokolwiek w kodzie użytkownika.
        /// </summary>
        /// <remarks>Warunek ten jest sprawdzany podczas wywoływania metody walidującej</remarks>
        private void checkCodeChange(object sender)
        {
            // Only code text boxes are wired to this method, so the cast has a TextBox to work
            // with.
            TextBox tb = sender as TextBox;
            if (tb.Text.Length > 0)
            {
                codeChanged = true;
            }
            else
            {
                // An emptied box clears the flag, so leaving it empty is accepted without the
                // format check.
                codeChanged = false;
            }
        }

        /// <summary>
        /// Po wcisnięciu ENTER, zmienia kontrolkę nad którą stoi kursor.
        /// </summary>
        private void EventKeyDown(object sender, KeyEventArgs e)
        {
            // When FocusChanger reports that it used the key, Handled stops the control from
            // processing it further.
            if (focusChanger.ChangeFocus(sender as Control, e.KeyCode))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Metoda zapewniająca poprawne zachowanie klawiszy kursora nad kontrolkami CheckBox
        /// </summary>
        private void PreviewKeyDownTable(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking the key as an input key passes it to the check box's KeyDown, and so to
            // EventKeyDown, instead of leaving it to default dialog navigation.
            if (focusChanger.OwnCheckBoxMove(e.KeyCode))
            {
                e.IsInputKey = true;
            }
        }

        #endregion                

        #region Windows Forms Designer generated code

        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only when disposing from code, then lets the base class
            // free the window.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every slot control in tableUsers: column 0 holds labels, column 1 code boxes,
        /// columns 2 and 3 the two permission boxes. Rows 2–9 hold slots 1–8, row 10 slot 0, and
        /// row 1 the headers. Because they share one parent, name lookups through user0Label.Parent
        /// find them all. Slot 0's box uses Enter instead of TextChanged, and its check boxes start
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label label25;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Users));
            this.tableUsers = new System.Windows.Forms.TableLayoutPanel();
            this.tbU1_CODE = new System.Windows.Forms.TextBox();
            this.tbU2_CODE = new System.Windows.Forms.TextBox();
            this.tbU3_CODE = new System.Windows.Forms.TextBox();
            this.tbU4_CODE = new System.Windows.Forms.TextBox();
            this.tbU5_CODE = new System.Windows.Forms.TextBox();
            this.tbU6_CODE = new System.Windows.Forms.TextBox();
            this.tbU1_P1A = new System.Windows.Forms.CheckBox();
            this.tbU2_P1A = new System.Windows.Forms.CheckBox();
            this.tbU3_P1A = new System.Windows.Forms.CheckBox();
            this.tbU4_P1A = new System.Windows.Forms.CheckBox();
            this.tbU5_P1A = new System.Windows.Forms.CheckBox();
            this.tbU6_P1A = new System.Windows.Forms.CheckBox();
            this.tbU7_CODE = new System.Windows.Forms.TextBox();
            this.tbU7_P1A = new System.Windows.Forms.CheckBox();
            this.tbU1_P2A = new System.Windows.Forms.CheckBox();
            this.tbU2_P2A = new System.Windows.Forms.CheckBox();
            this.tbU3_P2A = new System.Windows.Forms.CheckBox();
            this.tbU4_P2A = new System.Windows.Forms.CheckBox();
            this.tbU5_P2A = new System.Windows.Forms.CheckBox();
            this.tbU6_P2A = new System.Windows.Forms.CheckBox();
            this.tbU7_P2A = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.user1Label = new System.Windows.Forms.Label();
            this.user2Label = new System.Windows.Forms.Label();
            this.user3Label = new System.Windows.Forms.Label();
            this.user4Label = new System.Windows.Forms.Label();
            this.user5Label = new System.Windows.Forms.Label();
            this.user6Label = new System.Windows.Forms.Label();
            this.user7Label = new System.Windows.Forms.Label();
            this.user8Label = new System.Windows.Forms.Label();
            this.tbU8_CODE = new System.Windows.Forms.TextBox();
            this.tbU8_P1A = new System.Windows.Forms.CheckBox();
            this.tbU8_P2A = new System.Windows.Forms.CheckBox();
            this.user0Label = new System.Windows.Forms.Label();
            this.tbU0_CODE = new System.Windows.Forms.TextBox();
            this.tbU0_P1A = new System.Windows.Forms.CheckBox();
            this.tbU0_P2A = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonEdit = new System.Windows.Forms.Button();
            label25 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label24 = new System.Windows.Forms.Label();
            this.tableUsers.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label25
            // 
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            // 
            // tableUsers
            // 
            resources.ApplyResources(this.tableUsers, "tableUsers");
            this.tableUsers.Controls.Add(this.tbU1_CODE, 1, 2);
            this.tableUsers.Controls.Add(this.tbU2_CODE, 1, 3);
            this.tableUsers.Controls.Add(this.tbU3_CODE, 1, 4);
            this.tableUsers.Controls.Add(this.tbU4_CODE, 1, 5);
            this.tableUsers.Controls.Add(this.tbU5_CODE, 1, 6);
            this.tableUsers.Controls.Add(this.tbU6_CODE, 1, 7);
            this.tableUsers.Controls.Add(this.tbU1_P1A, 2, 2);
            this.tableUsers.Controls.Add(this.tbU2_P1A, 2, 3);
            this.tableUsers.Controls.Add(this.tbU3_P1A, 2, 4);
            this.tableUsers.Controls.Add(this.tbU4_P1A, 2, 5);
            this.tableUsers.Controls.Add(this.tbU5_P1A, 2, 6);
            this.tableUsers.Controls.Add(this.tbU6_P1A, 2, 7);
            this.tableUsers.Controls.Add(this.tbU7_CODE, 1, 8);
            this.tableUsers.Controls.Add(this.tbU7_P1A, 2, 8);
            this.tableUsers.Controls.Add(this.tbU1_P2A, 3, 2);
            this.tableUsers.Controls.Add(this.tbU2_P2A, 3, 3);
            this.tableUsers.Controls.Add(this.tbU3_P2A, 3, 4);
            this.tableUsers.Controls.Add(this.tbU4_P2A, 3, 5);
            this.tableUsers.Controls.Add(this.tbU5_P2A, 3, 6);
            this.tableUsers.Controls.Add(this.tbU6_P2A, 3, 7);
            this.tableUsers.Controls.Add(this.tbU7_P2A, 3, 8);
            this.tableUsers.Controls.Add(this.label30, 1, 1);
            this.tableUsers.Controls.Add(this.user1Label, 0, 2);
            this.tableUsers.Controls.Add(this.user2Label, 0, 3);
            this.tableUsers.Controls.Add(this.user3Label, 0, 4);
            this.tableUsers.Controls.Add(this.user4Label, 0, 5);
            this.tableUsers.Controls.Add(this.user5Label, 0, 6);
            this.tableUsers.Controls.Add(this.user6Label, 0, 7);
            this.tableUsers.Controls.Add(this.user7Label, 0, 8);
            this.tableUsers.Controls.Add(this.user8Label, 0, 9);
            this.tableUsers.Controls.Add(this.tbU8_CODE, 1, 9);
            this.tableUsers.Controls.Add(this.tbU8_P1A, 2, 9);
            this.tableUsers.Controls.Add(this.tbU8_P2A, 3, 9);
            this.tableUsers.Controls.Add(this.user0Label, 0, 10);
            this.tableUsers.Controls.Add(this.tbU0_CODE, 1, 10);
            this.tableUsers.Controls.Add(this.tbU0_P1A, 2, 10);
            this.tableUsers.Controls.Add(this.tbU0_P2A, 3, 10);
            this.tableUsers.Controls.Add(label24, 2, 1);
            this.tableUsers.Controls.Add(label25, 3, 1);
            this.tableUsers.Name = "tableUsers";
            // 
            // tbU1_CODE
            // 
            resources.ApplyResources(this.tbU1_CODE, "tbU1_CODE");
            this.tbU1_CODE.Name = "tbU1_CODE";
            this.tbU1_CODE.UseSystemPasswordChar = true;
            this.tbU1_CODE.TextChanged += new System.EventHandler(this.tbU1_CODE_TextChanged);
            this.tbU1_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            this.tbU1_CODE.Leave += new System.EventHandler(this.tbU1_CODE_Leave);
            // 
            // tbU2_CODE
            // 
            resources.ApplyResources(this.tbU2_CODE, "tbU2_CODE");
            this.tbU2_CODE.Name = "tbU2_CODE";
            this.tbU2_CODE.UseSystemPasswordChar = true;
            this.tbU2_CODE.TextChanged += new System.EventHandler(this.tbU2_CODE_TextChanged);
            this.tbU2_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            this.tbU2_CODE.Leave += new System.EventHandler(this.tbU2_CODE_Leave);
            // 
            // tbU3_CODE
            // 
            resources.ApplyResources(this.tbU3_CODE, "tbU3_CODE");
            this.tbU3_CODE.Name = "tbU3_CODE";
            this.tbU3_CODE.UseSystemPasswordChar = true;
            this.tbU3_CODE.TextChanged += new System.EventHandler(this.tbU3_CODE_TextChanged);
            this.tbU3_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            this.tbU3_CODE.Leave += new System.EventHandler(this.tbU3_CODE_Leave);
            // 
            // tbU4_CODE
            // 
            resources.ApplyResources(this.tbU4_CODE, "tbU4_CODE");
            this.tbU4_CODE.Name = "tbU4_CODE";
            this.tbU4_CODE.UseSystemPasswordChar = true;
            this.tbU4_CODE.TextChanged += new System.EventHandler(this.tbU4_CODE_TextChanged);
            this.tbU4_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            this.tbU4_CODE.Leave += new System.EventHandler(this.tbU4_CODE_Leave);
            // 
            // tbU5_CODE
            // 
            resources.ApplyResources(this.tbU5_CODE, "tbU5_CODE");
            this.tbU5_CODE.Name = "tbU5_CODE";
            this.tbU5_CODE.UseSystemPasswordChar = true;
            this.tbU5_CODE.TextChanged += new System.EventHandler(this.tbU5_CODE_TextChanged);
            this.tbU5_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            this.tbU5_CODE.Leave += new System.EventHandler(this.tbU5_CODE_Leave);
            // 
            // tbU6_CODE
            // 
            resources.ApplyResources(this.tbU6_CODE, "tbU6_CODE");
            this.tbU6_CODE.Name = "tbU6_CODE";
            this.tbU6_CODE.UseSystemPasswordChar = true;
            this.tbU6_CODE.TextChanged += new System.EventHandler(this.tbU6_CODE_TextChanged);
            this.tbU6_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            this.tbU6_CODE.Leave += new System.EventHandler(this.tbU6_CODE_Leave);
            // 
            // tbU1_P1A
            // 
            resources.ApplyResources(this.tbU1_P1A, "tbU1_P1A");
            this.tbU1_P1A.Name = "tbU1_P1A";
            this.tbU1_P1A.UseVisualStyleBackColor = true;
            this.tbU1_P1A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU2_P1A
            // 
            resources.ApplyResources(this.tbU2_P1A, "tbU2_P1A");
            this.tbU2_P1A.Name = "tbU2_P1A";
            this.tbU2_P1A.UseVisualStyleBackColor = true;
            this.tbU2_P1A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU3_P1A
            // 
            resources.ApplyResources(this.tbU3_P1A, "tbU3_P1A");
            this.tbU3_P1A.Name = "tbU3_P1A";
            this.tbU3_P1A.UseVisualStyleBackColor = true;
            this.tbU3_P1A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU4_P1A
            // 
            resources.ApplyResources(this.tbU4_P1A, "tbU4_P1A");
            this.tbU4_P1A.Name = "tbU4_P1A";
            this.tbU4_P1A.UseVisualStyleBackColor = true;
            this.tbU4_P1A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU5_P1A
            // 
            resources.ApplyResources(this.tbU5_P1A, "tbU5_P1A");
            this.tbU5_P1A.Name = "tbU5_P1A";
            this.tbU5_P1A.UseVisualStyleBackColor = true;
            this.tbU5_P1A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU6_P1A
            // 
            resources.ApplyResources(this.tbU6_P1A, "tbU6_P1A");
            this.tbU6_P1A.Name = "tbU6_P1A";
            this.tbU6_P1A.UseVisualStyleBackColor = true;
            this.tbU6_P1A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU7_CODE
            // 
            resources.ApplyResources(this.tbU7_CODE, "tbU7_CODE");
            this.tbU7_CODE.Name = "tbU7_CODE";
            this.tbU7_CODE.UseSystemPasswordChar = true;
            this.tbU7_CODE.TextChanged += new System.EventHandler(this.tbU7_CODE_TextChanged);
            this.tbU7_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            this.tbU7_CODE.Leave += new System.EventHandler(this.tbU7_CODE_Leave);
            // 
            // tbU7_P1A
            // 
            resources.ApplyResources(this.tbU7_P1A, "tbU7_P1A");
            this.tbU7_P1A.Name = "tbU7_P1A";
            this.tbU7_P1A.UseVisualStyleBackColor = true;
            this.tbU7_P1A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU1_P2A
            // 
            resources.ApplyResources(this.tbU1_P2A, "tbU1_P2A");
            this.tbU1_P2A.Name = "tbU1_P2A";
            this.tbU1_P2A.UseVisualStyleBackColor = true;
            this.tbU1_P2A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU2_P2A
            // 
            resources.ApplyResources(this.tbU2_P2A, "tbU2_P2A");
            this.tbU2_P2A.Name = "tbU2_P2A";
            this.tbU2_P2A.UseVisualStyleBackColor = true;
            this.tbU2_P2A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU3_P2A
            // 
            resources.ApplyResources(this.tbU3_P2A, "tbU3_P2A");
            this.tbU3_P2A.Name = "tbU3_P2A";
            this.tbU3_P2A.UseVisualStyleBackColor = true;
            this.tbU3_P2A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU4_P2A
            // 
            resources.ApplyResources(this.tbU4_P2A, "tbU4_P2A");
            this.tbU4_P2A.Name = "tbU4_P2A";
            this.tbU4_P2A.UseVisualStyleBackColor = true;
            this.tbU4_P2A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            this.tbU1_P1A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU2_P1A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU3_P1A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU4_P1A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU5_P1A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU6_P1A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU7_P1A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU8_P1A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU1_P2A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU2_P2A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU3_P2A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU4_P2A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU5_P2A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU6_P2A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU7_P2A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            this.tbU8_P2A.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownTable);
            // 
            // tbU5_P2A
            // 
            resources.ApplyResources(this.tbU5_P2A, "tbU5_P2A");
            this.tbU5_P2A.Name = "tbU5_P2A";
            this.tbU5_P2A.UseVisualStyleBackColor = true;
            this.tbU5_P2A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU6_P2A
            // 
            resources.ApplyResources(this.tbU6_P2A, "tbU6_P2A");
            this.tbU6_P2A.Name = "tbU6_P2A";
            this.tbU6_P2A.UseVisualStyleBackColor = true;
            this.tbU6_P2A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU7_P2A
            // 
            resources.ApplyResources(this.tbU7_P2A, "tbU7_P2A");
            this.tbU7_P2A.Name = "tbU7_P2A";
            this.tbU7_P2A.UseVisualStyleBackColor = true;
            this.tbU7_P2A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // user1Label
            // 
            resources.ApplyResources(this.user1Label, "user1Label");
            this.user1Label.Name = "user1Label";
            // 
            // user2Label
            // 
            resources.ApplyResources(this.user2Label, "user2Label");
            this.user2Label.Name = "user2Label";
            // 
            // user3Label
            // 
            resources.ApplyResources(this.user3Label, "user3Label");
            this.user3Label.Name = "user3Label";
            // 
            // user4Label
            // 
            resources.ApplyResources(this.user4Label, "user4Label");
            this.user4Label.Name = "user4Label";
            // 
            // user5Label
            // 
            resources.ApplyResources(this.user5Label, "user5Label");
            this.user5Label.Name = "user5Label";
            // 
            // user6Label
            // 
            resources.ApplyResources(this.user6Label, "user6Label");
            this.user6Label.Name = "user6Label";
            // 
            // user7Label
            // 
            resources.ApplyResources(this.user7Label, "user7Label");
            this.user7Label.Name = "user7Label";
            // 
            // user8Label
            // 
            resources.ApplyResources(this.user8Label, "user8Label");
            this.user8Label.Name = "user8Label";
            // 
            // tbU8_CODE
            // 
            resources.ApplyResources(this.tbU8_CODE, "tbU8_CODE");
            this.tbU8_CODE.Name = "tbU8_CODE";
            this.tbU8_CODE.UseSystemPasswordChar = true;
            this.tbU8_CODE.TextChanged += new System.EventHandler(this.tbU8_CODE_TextChanged);
            this.tbU8_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            this.tbU8_CODE.Leave += new System.EventHandler(this.tbU8_CODE_Leave);
            // 
            // tbU8_P1A
            // 
            resources.ApplyResources(this.tbU8_P1A, "tbU8_P1A");
            this.tbU8_P1A.Name = "tbU8_P1A";
            this.tbU8_P1A.UseVisualStyleBackColor = true;
            this.tbU8_P1A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU8_P2A
            // 
            resources.ApplyResources(this.tbU8_P2A, "tbU8_P2A");
            this.tbU8_P2A.Name = "tbU8_P2A";
            this.tbU8_P2A.UseVisualStyleBackColor = true;
            this.tbU8_P2A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // user0Label
            // 
            resources.ApplyResources(this.user0Label, "user0Label");
            this.user0Label.Name = "user0Label";
            // 
            // tbU0_CODE
            // 
            resources.ApplyResources(this.tbU0_CODE, "tbU0_CODE");
            this.tbU0_CODE.Name = "tbU0_CODE";
            this.tbU0_CODE.UseSystemPasswordChar = true;
            this.tbU0_CODE.Enter += new System.EventHandler(this.tbU0_CODE_Enter);
            this.tbU0_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            this.tbU0_CODE.Leave += new System.EventHandler(this.tbU0_CODE_Leave);
            // 
            // tbU0_P1A
            // 
            resources.ApplyResources(this.tbU0_P1A, "tbU0_P1A");
            this.tbU0_P1A.Checked = true;
            this.tbU0_P1A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tbU0_P1A.Name = "tbU0_P1A";
            this.tbU0_P1A.UseVisualStyleBackColor = true;
            this.tbU0_P1A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // tbU0_P2A
            // 
            resources.ApplyResources(this.tbU0_P2A, "tbU0_P2A");
            this.tbU0_P2A.Checked = true;
            this.tbU0_P2A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tbU0_P2A.Name = "tbU0_P2A";
            this.tbU0_P2A.UseVisualStyleBackColor = true;
            this.tbU0_P2A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventKeyDown);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.CausesValidation = false;
            this.groupBox1.Controls.Add(this.tableUsers);
            this.groupBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // Users
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonEdit);
            this.Name = "Users";
            this.tableUsers.ResumeLayout(false);
            this.tableUsers.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region UI elements
        /// <summary>
        /// Parent of every control that the name-based lookups search.
        /// </summary>
        private TableLayoutPanel tableUsers;
        private GroupBox groupBox1;
        /// <summary>
        /// Code boxes mask input with the system password character.
        /// </summary>
        private TextBox tbU1_CODE;
        private TextBox tbU2_CODE;
        private TextBox tbU3_CODE;
        private TextBox tbU4_CODE;
        private TextBox tbU5_CODE;
        private TextBox tbU6_CODE;
        /// <summary>
        /// Check boxes share the tbU prefix with the code boxes, which the name-built lookups
        /// depend on.
        /// </summary>
        private CheckBox tbU1_P1A;
        private CheckBox tbU2_P1A;
        private CheckBox tbU3_P1A;
        private CheckBox tbU4_P1A;
        private CheckBox tbU5_P1A;
        private CheckBox tbU6_P1A;
        private TextBox tbU7_CODE;
        private CheckBox tbU7_P1A;
        private CheckBox tbU1_P2A;
        private CheckBox tbU2_P2A;
        private CheckBox tbU3_P2A;
        private CheckBox tbU4_P2A;
        private CheckBox tbU5_P2A;
        private CheckBox tbU6_P2A;
        private CheckBox tbU7_P2A;
        private Label label30;
        private Label user1Label;
        private Label user2Label;
        private Label user3Label;
        private Label user4Label;
        private Label user5Label;
        private Label user6Label;
        private Label user7Label;
        private Label user8Label;
        private TextBox tbU8_CODE;
        private CheckBox tbU8_P1A;
        private CheckBox tbU8_P2A;
        private Label user0Label;
        /// <summary>
        /// Slot 0's code box holds the admin code passed to AdminAuthForm.
        /// </summary>
        private TextBox tbU0_CODE;
        private CheckBox tbU0_P1A;
        private CheckBox tbU0_P2A;
        /// <summary>
        /// Caption alternates between the localized edit and done texts set by EnableEdit.
        /// </summary>
        private Button buttonEdit;
        #endregion

        #endregion

    }
}
