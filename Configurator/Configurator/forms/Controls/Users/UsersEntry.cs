/*
 * Shows and edits one user row: a number label, a name box, a masked code box, two partition
 * checkboxes and an optional category list. The real digits live in Code while txtCode shows
 * bullets, and txtCode_TextChanged rebuilds Code from the edited text and then re-masks the box.
 * CodeValid holds the last accepted code. Leaving the box, or pressing a focus-move key, runs
 * ValidateCode, which asks the injected validateCode callback and reverts the code on rejection.
 * SaveUser, DataChanged and RestoreUser work on a snapshot, and SetEnable(false) commits the row
 * into a fresh UserModel.
 */
namespace Configurator.Forms.Controls.Users
{
    using Configurator.Logic.Common;
    using Configurator.Logic.Device;
    using Configurator.Logic.Device.Users;
    using Configurator.Localization;
    using Configurator.Model.UserModels;
    using Configurator.Resources;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public class UsersEntry : UserControl, ILocalizableControl
    {
        /// <summary>
        /// Code given to the administrator row at construction and by Clear.
        /// </summary>
        private const string DefaultPassword = "1111";

        /// <summary>
        /// Real digits of the code; txtCode normally shows bullets instead.
        /// </summary>
        private string code;
        private int codeLength;
        /// <summary>
        /// Set by each unsuppressed TextChanged pass and cleared by SetUser and SetEnable;
        /// ValidateCode consults validateCode only while it is set.
        /// </summary>
        private bool codeChanged;
        /// <summary>
        /// Snapshot used by DataChanged and RestoreUser; its Code stays null until the first
        /// SaveUser, so DataChanged reports a change before then.
        /// </summary>
        private UserUIData savedUser;
        private byte entryNumber;
        /// <summary>
        /// Returns whether a code is acceptable; ValidateCode also calls it with "error" after a
        /// rejection.
        /// </summary>
        private Func<string, bool> validateCode;
        private Configurator.Common.FocusChanger focusChanger;
        private UserType userType;
        private IContainer components;
        private CheckBox chkPartition1;
        private CheckBox chkPartition2;
        private TextBox txtCode;
        private Label lblNumber;
        private TextBox txtName;
        private ComboBox comboBoxCategory;

        public bool IsAdministrator
        {
            get
            {
                return entryNumber == 0;
            }
        }

        public int CodeLength
        {
            get
            {
                return codeLength;
            }
            set 
            {
                codeLength = value;
            }
        }

        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        /// <summary>
        /// Last code that passed validation or was loaded; ValidateCode falls back to it.
        /// </summary>
        public string CodeValid
        {
            get;
            set;
        }

        public bool IsValidCode
        {
            get;
            set;
        }

        public IUser UserModel
        {
            get;
            set;
        }

        /// <summary>
        /// Nesting counter: while it is above zero, txtCode_TextChanged returns at once and
        /// SetVisibleCode fills new positions with real digits.
        /// </summary>
        public int SuppressTextChanged
        {
            get;
            set;
        }

        /// <summary>
        /// When true, SetVisibleCode pads the shown code with '0' up to CodeLength.
        /// </summary>
        public bool IsEditMode
        {
            get;
            set;
        }

        public UsersEntry()
        {
            InitializeComponent();
            Code = string.Empty;
            CodeValid = string.Empty;
            codeChanged = false;
        }

        /// <summary>
        /// The parameterless constructor runs first. Entry 0 without A1D8 numbering gets an empty
        /// label. SetEnable(false) ends in AcceptChanges, so UserModel is already built on return.
        /// </summary>
        public UsersEntry(byte entryNumber, Func<string, bool> validateCode, UserType userType, bool userNumerationA1D8)
            : this()
        {
            this.validateCode = validateCode;
            this.entryNumber = entryNumber;
            this.userType = userType;
            lblNumber.Text = userNumerationA1D8 ? Functions.ConvertNumberToA1A8StandardX2(entryNumber) : (entryNumber.ToString() + ".");
            if (userNumerationA1D8)
            {
                lblNumber.Font = Styles.Fonts.UserNumberA1D8();
            }
            if (IsAdministrator && !userNumerationA1D8)
                lblNumber.Text = ""; // Admin always has entryNumber 0;

            InitializeUser();
            SetLocale();
            SetEnable(false);

            
            // Memory.Device.ActiveInstance must be set before construction; without user
            // categories the combo stays hidden and unbound.
            if (!Logic.Device.DeviceHas.UserCategories(Memory.Device.ActiveInstance.getDeviceType()))
            {                
                comboBoxCategory.Visible = false;
                return;
            }
            comboBoxCategory.Visible = true;
            comboBoxCategory.ValueMember = "Type";
            comboBoxCategory.DisplayMember = "Name";
        }

        /// <summary>
        /// Keeps the previous index and turns -1 (nothing selected) into 0; the new collection must
        /// hold more items than that index, or setting SelectedIndex throws.
        /// </summary>
        public void RefreshCategoriesNames(ICollection<CategoryModel> collection)
        {
            var selectedindex = comboBoxCategory.SelectedIndex;
            comboBoxCategory.DataSource = collection;
            comboBoxCategory.SelectedIndex = Math.Max(selectedindex, 0);
        }

        private void InitializeUser()
        {
            if (IsAdministrator)
            {
                Code = DefaultPassword;
                CodeValid = Code;
                chkPartition1.Checked = true;
                chkPartition2.Checked = true;
            }
        }

        /// <summary>
        /// Loads a user and snapshots it; SetEnable(false) then commits it to UserModel.
        /// </summary>
        public void SetUser(IUser user)
        {
            Code = user.Code;
            CodeValid = Code;
            codeChanged = false;
            // Missing permission entries read as false; a one-item list leaves partition 2
            // unchecked.
            chkPartition1.Checked = user.PartitionPermissions.Count > 0 && user.PartitionPermissions[0];
            chkPartition2.Checked = user.PartitionPermissions.Count > 1 && user.PartitionPermissions[1];
            SetCategorySeletedItem(user);
            SaveUser();
            SetVisibleCode();
            SetEnable(false);
            txtCode_TextChanged(null, null); //odswiezenie kodu na przyciskach
        }

        /// <summary>
        /// Selects the first item whose TypeValue equals the user's category; with no match the
        /// selection is unchanged. Items must be CategoryModel objects.
        /// </summary>
        private void SetCategorySeletedItem(IUser user)
        {
            for (var i = 0; i < comboBoxCategory.Items.Count; i++)
            {
                if (((CategoryModel)comboBoxCategory.Items[i]).TypeValue != user.Category)
                {
                    continue;
                }
                comboBoxCategory.SelectedIndex = i;
                break;
            }
        }

        /// <summary>
        /// The category is not part of the snapshot, so DataChanged and RestoreUser ignore it.
        /// </summary>
        public void SaveUser()
        {
            savedUser.Code = Code;
            savedUser.P1 = chkPartition1.Checked;
            savedUser.P2 = chkPartition2.Checked;
        }

        public bool DataChanged()
        {
            return Convert.ToBoolean(savedUser.Code != Code ||
                savedUser.P1 != chkPartition1.Checked ||
                savedUser.P2 != chkPartition2.Checked);
        }

        public void RestoreUser()
        {
            chkPartition1.Checked = savedUser.P1;
            chkPartition2.Checked = savedUser.P2;
            Code = savedUser.Code;
            CodeValid = Code;
            SetVisibleCode();
            txtCode_TextChanged(null, null); //odswiezenie kodu na przyciskach
        }

        public Control[] GetControls()
        {
            return new Control[] { txtCode, txtName, chkPartition1, chkPartition2 ,comboBoxCategory};
        }

        /// <summary>
        /// Advanced users are numbered through ConvertNumberToA1A8StandardX2; other rows use the
        /// decimal entry number, and entry 0 is left blank. A blank number names the row Admin;
        /// otherwise, for example, entry 3 becomes User + " 3".
        /// </summary>
        public void SetLocale()
        {
            LocalizationManager.SetLocale(this);
            string number;
            if (userType == UserType.Advanced)
            {
                number = Functions.ConvertNumberToA1A8StandardX2(entryNumber);
            }
            else
            {
                number = entryNumber == 0 ? "" : entryNumber.ToString();
            }
            txtName.Text = number == string.Empty ? LocalResource.Admin : LocalResource.User + " " + number;
        }

        /// <summary>
        /// Resets code and partitions to the administrator defaults or to empty, but leaves txtCode
        /// and the snapshot untouched.
        /// </summary>
        public void Clear()
        {
            if (IsAdministrator)
            {
                Code = DefaultPassword;
                chkPartition1.Checked = true;
                chkPartition2.Checked = true;
            }
            else
            {
                Code = string.Empty;
                chkPartition1.Checked = false;
                chkPartition2.Checked = false;
            }
            CodeValid = Code;
        }

        /// <summary>
        /// The name box is always disabled, and the administrator's partitions and category stay
        /// locked. Disabling refreshes the shown code, then commits it through AcceptChanges.
        /// </summary>
        public void SetEnable(bool enabled)
        {
            txtName.Enabled = false;
            chkPartition1.Enabled = (enabled && !IsAdministrator);
            chkPartition2.Enabled = (enabled && !IsAdministrator);
            codeChanged = false;
            SetVisibleCode();
           
            if (!enabled)
            {
                AcceptChanges();
            }
            txtCode.Enabled = enabled;            
            comboBoxCategory.Enabled = (enabled && !IsAdministrator);
        }

        /// <summary>
        /// Re-masks the box, then builds a fresh IUser for this type and number and copies the
        /// code, both partition flags and the category into it.
        /// </summary>
        private void AcceptChanges()
        {
            txtCode_TextChanged(null, null); //odswiezenie kodu na przyciskach
            UserModel = UserFactory.GetUser(userType, entryNumber);
            UserModel.Code = Code;
            UserModel.PartitionPermissions = new List<bool> { chkPartition1.Checked, chkPartition2.Checked };
            if (DeviceHas.UserCategories(Memory.Device.ActiveInstance.getDeviceType()))
            {
                // SelectedValue comes from the "Type" member and must box an int; no selection
                // gives category 0.
                UserModel.Category = comboBoxCategory.SelectedValue == null ? (short)0 : (short) ((int)comboBoxCategory.SelectedValue);
            }
            else
            {
                UserModel.Category = 0;
            }
        }

        public void SetFocusChanger(Configurator.Common.FocusChanger focusChanger)
        {
            this.focusChanger = focusChanger;
        }

        #region KeyPreview

        /// <summary>
        /// For a key that focusChanger treats as a move, an invalid code keeps focus in place;
        /// otherwise ChangeFocus decides. The key is swallowed if validation failed or focus moved.
        /// </summary>
        private void EventKeyDown(object sender, KeyEventArgs e)
        {
            if ((focusChanger != null) && focusChanger.IfMove(e, sender))
            {
                if (!ValidateCode() || focusChanger.ChangeFocus(sender as Control, e.KeyCode))
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Marks keys that focusChanger handles as input keys so they reach KeyDown;
        /// SetFocusChanger must have been called, because focusChanger is used without a null check
        /// here.
        /// </summary>
        private void PreviewKeyDownTable(object sender, PreviewKeyDownEventArgs e)
        {
            if (focusChanger.OwnCheckBoxMove(e.KeyCode))
                e.IsInputKey = true;
        }

        #endregion

        private void txtCode_Enter(object sender, EventArgs e)
        {
            var codeLength = txtCode.Text.Length;
            Code = UsersControl.ChangeCodeLength(Code, codeLength);
        }
        
        /// <summary>
        /// An unchanged code snaps back to CodeValid. A changed code is accepted into CodeValid,
        /// replaced by CodeValid, or cleared if CodeValid now fails too. For example, with
        /// CodeValid "1234" and a rejected "12", Code returns to "1234" and the method returns
        /// false. On failure the caret moves to the end of the box.
        /// </summary>
        private bool ValidateCode()
        {
            var validate = true;

            if (!codeChanged)
            {
                Code = CodeValid;
            }
            else
            {
                validate = validateCode(Code);
                if (validate)
                {
                    CodeValid = Code;
                }
                else
                {
                    Code = CodeValid;
                    if (!validateCode(Code))
                    {
                        Code = string.Empty;
                        CodeValid = string.Empty;
                    }
                }
                SetVisibleCode();
            }

            if (!validate)
            {
                validateCode("error");

                txtCode.Focus();
                txtCode.SelectionStart = txtCode.Text.Length;
                txtCode.SelectionLength = 0;
            }
            return validate;
        }

        private void txtCode_Leave(object sender, EventArgs e)
        {
            ValidateCode();
        }
        
        /// <summary>
        /// Lets only digits and control keys such as Backspace into the code box.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Typed digits are kept as they are, and each bullet maps to the next old digit. Old
        /// digits that have no bullet were removed at the caret, so k skips them on reaching
        /// SelectionStart. For example, with Code "1234" and Backspace at position 2, the box is
        /// "•••" with the caret at 1, giving "1", then skipping "2", then "3" and "4", so Code
        /// becomes "134". Other characters are dropped. The box (MaxLength 7) is redrawn as bullets
        /// with the selection kept.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            if (SuppressTextChanged > 0)
            {
                return;
            }

            codeChanged = true;
            
            var selectionStart = txtCode.SelectionStart;
            var selectionLength = txtCode.SelectionLength;
            var normalCode = new StringBuilder();
            var dotsCount = txtCode.Text.Count(c => c == '•');
            var normalCodeCharCount = (Code.Length - dotsCount);
            var k = //uzywane do "•", ponieważ przycisk znika (wędruje na lewo)
                0;
            for (var i = 0; i < txtCode.Text.Length; i++)
            {
                if (i == selectionStart)
                {
                    k += normalCodeCharCount;
                }

                var currentChar = txtCode.Text[i];

                if (currentChar >= '0' && currentChar <= '9')
                {
                    normalCode.Append(currentChar);
                }
                else if (currentChar == '•' && k < Code.Length)
                {
                    normalCode.Append(Code[k++]);
                }
            }
            Code = normalCode.ToString();

            var visibleCode = new string('•', Code.Length);
            SuppressTextChanged++;
            txtCode.Text = visibleCode;
            txtCode.SelectionStart = selectionStart;
            txtCode.SelectionLength = selectionLength;
            SuppressTextChanged--;
        }

        /// <summary>
        /// Keeps the box's first characters up to Code's length and appends the rest as real digits
        /// while suppressed, or as bullets otherwise. For example, box "••" and Code "1234" give
        /// "••••". Longer text is cut, and an empty Code clears the box; both writes happen under
        /// SuppressTextChanged.
        /// </summary>
        public void SetVisibleCode()
        {
            if (Code.Length > 0)
            {
                var visibleCode = new StringBuilder();
                for (var i = 0; i < txtCode.Text.Length && i < code.Length; i++)
                {
                    visibleCode.Append(txtCode.Text[i]);
                }
                for (var i = visibleCode.Length; i < Code.Length; i++)
                {
                    visibleCode.Append(SuppressTextChanged > 0 ? Code[i] : '•');
                }
                if (IsEditMode)
                {
                    for (var i = Code.Length; i < codeLength; i++)
                    {
                        visibleCode.Append('0');
                    }
                }
                var visibleCodeToString = visibleCode.ToString();
                SuppressTextChanged++;
                var selectionStart = 0;
                var selectionLength = 0;
                selectionStart = txtCode.SelectionStart;
                selectionLength = txtCode.SelectionLength;
                txtCode.Text = visibleCodeToString;
                txtCode.SelectionStart = selectionStart;
                txtCode.SelectionLength = selectionLength;
                SuppressTextChanged--;
            }
            else
            {
                SuppressTextChanged++;
                txtCode.Clear();
                SuppressTextChanged--;
            }
        }

        private void txtCode_EnabledChanged(object sender, EventArgs e)
        {            
            global::Configurator.Functions.ControlRefreshBorder(sender);
        }

        private void comboBoxCategory_DropDown(object sender, EventArgs e)
        {
            global::Configurator.Functions.AdjustWidthComboBox_DropDown(sender, e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektant składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkPartition1 = new System.Windows.Forms.CheckBox();
            this.chkPartition2 = new System.Windows.Forms.CheckBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.comboBoxCategory = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // chkPartition1
            // 
            this.chkPartition1.AutoSize = true;
            this.chkPartition1.Location = new System.Drawing.Point(288, 3);
            this.chkPartition1.Name = "chkPartition1";
            this.chkPartition1.Size = new System.Drawing.Size(15, 14);
            this.chkPartition1.TabIndex = 2;
            this.chkPartition1.UseVisualStyleBackColor = true;
            this.chkPartition1.KeyDown += EventKeyDown;
            this.chkPartition1.PreviewKeyDown += PreviewKeyDownTable;
            // 
            // chkPartition2
            // 
            this.chkPartition2.AutoSize = true;
            this.chkPartition2.Location = new System.Drawing.Point(351, 3);
            this.chkPartition2.Name = "chkPartition2";
            this.chkPartition2.Size = new System.Drawing.Size(15, 14);
            this.chkPartition2.TabIndex = 3;
            this.chkPartition2.UseVisualStyleBackColor = true;
            this.chkPartition2.KeyDown += EventKeyDown;
            this.chkPartition2.PreviewKeyDown += PreviewKeyDownTable;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(150, 0);
            this.txtCode.MaxLength = 7;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 20);
            this.txtCode.TabIndex = 1;
            this.txtCode.EnabledChanged += new System.EventHandler(this.txtCode_EnabledChanged);
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.txtCode.Enter += txtCode_Enter;
            this.txtCode.KeyDown += EventKeyDown;
            this.txtCode.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.txtCode.Leave += new System.EventHandler(this.txtCode_Leave);
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(3, 3);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(29, 13);
            this.lblNumber.TabIndex = 4;
            this.lblNumber.Text = "Number";
            this.lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(39, 0);
            this.txtName.MaxLength = 7;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(100, 20);
            this.txtName.TabIndex = 5;
            // 
            // comboBoxCategory
            // 
            this.comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategory.FormattingEnabled = true;
            this.comboBoxCategory.Location = new System.Drawing.Point(416, 0);
            this.comboBoxCategory.Name = "comboBoxCategory";
            this.comboBoxCategory.Size = new System.Drawing.Size(124, 21);
            this.comboBoxCategory.TabIndex = 4;
            this.comboBoxCategory.DropDown += comboBoxCategory_DropDown;
            this.comboBoxCategory.KeyDown += EventKeyDown;
            this.comboBoxCategory.PreviewKeyDown += PreviewKeyDownTable;
            // 
            // UsersEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxCategory);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblNumber);            
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.chkPartition2);
            this.Controls.Add(this.chkPartition1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UsersEntry";
            this.Size = new System.Drawing.Size(556, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Snapshot of the code and the partition 1 and 2 check states, taken by SaveUser.
        /// </summary>
        private struct UserUIData
        {
            public String Code;
            public bool P1;
            public bool P2;
        }
    }
}
