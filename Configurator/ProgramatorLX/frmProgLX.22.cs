/*
 * Event handlers for the configuration form's counter, Texecom, SMS forwarding, dialer, input
 * block, output and SMS status tabs, which mainly switch dependent controls on or off and copy
 * edits into the shared _lxConfiguration object through the form's phone-list helpers. The dialer
 * part builds event codes in dgvDialerEvents1 and dgvDialerEvents2 and keeps a single hex checksum
 * digit next to each code. The digit is found by convertCID2Value and getCRCForContactID, and the
 * inDialerEventCellValueChanged flag stops the handlers' own cell writes from running the checksum
 * step again. Both dialer grids use the same column layout: codes in columns 1 and 3, checksums in
 * 2 and 4, and sources in 7 to 10.
 */
using Functions = Configurator.Functions;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Drawing.Printing;
using System.Management;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        #region Counters
        /// <summary>
        /// Adds the byte chosen in the drop-down, given by its SelectedIndex, to the send test
        /// message. The message is stored as a byte array in the text box's Tag and can grow to at
        /// most 32 bytes.
        /// </summary>
        private void tscbCustomCountersSendTestMessageAddChar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null Tag means no characters have been added yet.
            byte[] buffer = (byte[])txtCustomCounterSendTestMessage.Tag;

            // Once the message holds 32 bytes, the choice is ignored, but the menu below is still
            // hidden.
            if (buffer == null || buffer.Length < 32)
            {
                // Makes an array one byte longer and copies the old bytes into it. Example: with a
                // 3-byte Tag the new array has 4 bytes and the chosen index goes at position 3.
                // With a null Tag a 1-byte array is made.
                byte[] dest = new byte[buffer == null ? 1 : buffer.Length + 1];
                for (int i = 0; buffer != null && i < buffer.Length; i++)
                    dest[i] = buffer[i];
                dest[dest.Length - 1] = (byte)tscbCustomCountersSendTestMessageAddChar.SelectedIndex;
                
                // Puts the new array back into Tag before the display is redrawn, because
                // updateCountersTestMessage is given the text box and not the bytes.
                txtCustomCounterSendTestMessage.Tag = dest;
                this.updateCountersTestMessage(txtCustomCounterSendTestMessage);
            }
            // Hides the context menu that holds the drop-down, whether or not a byte was added.
            cmnCustomCounterSendTestMessage.Visible = false;
        }

        /// <summary>
        /// Same as the send version, but it works on the check test message and its own drop-down
        /// and menu. The 32-byte limit is the same.
        /// </summary>
        private void tscbCustomCheckTestMessageAddChar_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte[] buffer = (byte[])txtCustomCounterCheckTestMessage.Tag;

            if (buffer == null || buffer.Length < 32)
            {
                byte[] dest = new byte[buffer == null ? 1 : buffer.Length + 1];
                for (int i = 0; buffer != null && i < buffer.Length; i++)
                    dest[i] = buffer[i];
                dest[dest.Length - 1] = (byte)tscbCustomCountersCheckTestMessageAddChar.SelectedIndex;
                
                txtCustomCounterCheckTestMessage.Tag = dest;
                this.updateCountersTestMessage(txtCustomCounterCheckTestMessage);
            }
            cmnCustomCounterCheckTestMessage.Visible = false;
        }

        /// <summary>
        /// For each serial number row, fills the send and check test message columns from
        /// generateCountersMessageString. The second argument chooses send (true) or check (false),
        /// and the third is true only when the counter type combo has index 1.
        /// </summary>
        private void btnCustomCountersGenerateAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvCustomCounterSerialNumbers.Rows.Count; i++)
            {
                // The serial number cell is cast straight to string, so the cell's value must be a
                // string or null.
                dgvCustomCounterSerialNumbers.Rows[i].Cells["LicznikiTestWysylaj"].Value = generateCountersMessageString((string)dgvCustomCounterSerialNumbers.Rows[i].Cells["LicznikiNrSeryjny"].Value, true, cmbCustomCounterType.SelectedIndex == 1);
                dgvCustomCounterSerialNumbers.Rows[i].Cells["LicznikiTestSprawdzaj"].Value = generateCountersMessageString((string)dgvCustomCounterSerialNumbers.Rows[i].Cells["LicznikiNrSeryjny"].Value, false, cmbCustomCounterType.SelectedIndex == 1);
            }
        }

        /// <summary>
        /// Selects the first row again after a column is resized, if the grid has any rows.
        /// </summary>
        private void dgvCustomCounterSerialNumbers_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (dgvCustomCounterSerialNumbers.Rows.Count > 0)
                dgvCustomCounterSerialNumbers.Rows[0].Selected = true;
        }
        #endregion

        #region Texecom
        /// <summary>
        /// Adds the typed number to the Texecom allow list in _lxConfiguration. The list is limited
        /// to 5 entries and has no second column, hence the null. The three buttons and the grid
        /// are passed so the helper can update their state.
        /// </summary>
        private void btnTexRestPhoneAllowAdd_Click(object sender, EventArgs e)
        {
            AddNewPhoneToArray(txtTexRestPhoneAllow.Text, "", _lxConfiguration.PhoneNumberTexecomAllow, colTexPhoneAllow, null, 5,
                                btnTexRestPhoneAllowAdd, btnTexRestRemoveChoosen, btnTexRestRemoveAll, dgvTexPhoneAllow);
        }

        private void dgvTexPhoneAllow_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PhoneCellBegindEdit(ref dgvTexPhoneAllow, ref e);
        }

        private void dgvTexPhoneAllow_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Writes the edited cell back into _lxConfiguration.PhoneNumberTexecomAllow. The
            // arguments follow the same layout as the add call above.
            PhoneCellEndEdit(ref _lxConfiguration.PhoneNumberTexecomAllow, ref dgvTexPhoneAllow, colTexPhoneAllow, null, e);
        }

        private void dgvTexPhoneAllow_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which has no value to format.
            if (e.RowIndex < 0)
                return;
            // Runs the cell's text through Functions.TextFormatPhone and stores the result in the
            // same cell.
            dgvTexPhoneAllow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Functions.TextFormatPhone(dgvTexPhoneAllow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
        }

        private void btnTexRestRemoveChoosen_Click(object sender, EventArgs e)
        {
            // Removes the selected rows from the Texecom allow list, using the same limit of 5 and
            // the same controls as the add button.
            RemoveSelectedPhones(5, _lxConfiguration.PhoneNumberTexecomAllow, colTexPhoneAllow, null,
                                btnTexRestPhoneAllowAdd, btnTexRestRemoveChoosen, btnTexRestRemoveAll, dgvTexPhoneAllow);
        }

        private void btnTexRestRemoveAll_Click(object sender, EventArgs e)
        {
            RemoveAllPhones(_lxConfiguration.PhoneNumberTexecomAllow, colTexPhoneAllow, null, btnTexRestPhoneAllowAdd,
                            btnTexRestRemoveChoosen, btnTexRestRemoveAll, dgvTexPhoneAllow);
        }

        /// <summary>
        /// Rebuilds the Texecom allow grid and its buttons from _lxConfiguration, using the same
        /// limit of 5.
        /// </summary>
        private void RefreshPhoneTexecomAllowTable()
        {
            RefreshPhoneTable(5, _lxConfiguration.PhoneNumberTexecomAllow, colTexPhoneAllow, null,
                                btnTexRestPhoneAllowAdd, btnTexRestRemoveChoosen, btnTexRestRemoveAll, dgvTexPhoneAllow);
        }

        private void chkTexTimeoutEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The timeout label, unit and value are enabled only while the timeout check box is
            // checked.
            lblTexTimeout.Enabled = lblTexTimeoutUnit.Enabled = nudTexTimeout.Enabled = chkTexTimeoutEnable.Checked;
        }

        /// <summary>
        /// Clears the single serial number view whenever the counters tab changes, so it does not
        /// show values from another tab. Tag is cleared together with the Text.
        /// </summary>
        private void tabCounters_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtCustomCounterSN.Tag = null;
            txtCustomCounterSN.Text = "";
            txtCustomCounterSendTestMessage.Text = "";
            txtCustomCounterCheckTestMessage.Text = "";
            // Also removes the selection from the first serial number row.
            if (dgvCustomCounterSerialNumbers.Rows.Count > 0)
                dgvCustomCounterSerialNumbers.Rows[0].Selected = false;
        }
        #endregion

        #region SMS Forward
        private void btnSMSForwardAdd_Click(object sender, EventArgs e)
        {
            // Adds a source and destination pair to the SMS forward list, with a limit of 5. The
            // list and controls are passed by ref, as the helper's signature requires.
            this.AddNewSMSForwardPhoneToArray(this.txtSMSForwardSrc.Text, this.txtSMSForwardDst.Text, ref _lxConfiguration.PhoneNumberSMSForward, ref this.dgvColSMSForwardSrc, ref this.dgvColSMSForwardDst, 5, ref this.btnSMSForwardAdd, ref this.btnSMSForwardRemove, ref this.btnSMSForwardRemoveAll, ref this.dgvSMSForward);
        }

        private void btnSMSForwardRemove_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedPhonesSMSForward(_lxConfiguration.PhoneNumberSMSForward, ref this.dgvColSMSForwardSrc, ref this.dgvColSMSForwardDst, ref this.btnSMSForwardAdd, ref this.btnSMSForwardRemove, ref this.btnSMSForwardRemoveAll, ref this.dgvSMSForward);
        }

        private void btnSMSForwardRemoveAll_Click(object sender, EventArgs e)
        {
            this.RemoveAllPhonesSMSForward(_lxConfiguration.PhoneNumberSMSForward, ref this.dgvColSMSForwardSrc, ref this.dgvColSMSForwardDst, ref this.btnSMSForwardAdd, ref this.btnSMSForwardRemove, ref this.btnSMSForwardRemoveAll, ref this.dgvSMSForward);
        }

        private void dgvSMSForward_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PhoneCellBegindEdit(ref dgvSMSForward, ref e);
        }

        private void dgvSMSForward_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Writes an edited source or destination cell back into
            // _lxConfiguration.PhoneNumberSMSForward.
            PhoneCellEndEditSMSForward(ref _lxConfiguration.PhoneNumberSMSForward, ref dgvSMSForward, e);
        }
        #endregion 

        #region Dialer
        /// <summary>
        /// When "don't use" is selected, turns off both number groups and tab pages 1 and 2 of the
        /// dialer tab control. Selecting any other option turns them back on.
        /// </summary>
        private void rbtDialerDontUse_CheckedChanged(object sender, EventArgs e)
        {
            grpDialerNumber1.Enabled = grpDialerNumber2.Enabled = (!this.rbtDialerDontUse.Checked);
            tabControlDialer.TabPages[1].Enabled = !this.rbtDialerDontUse.Checked;
            tabControlDialer.TabPages[2].Enabled = !this.rbtDialerDontUse.Checked;
            // Setting ScrollBars to None and then back to Both makes each event grid set up its
            // scroll bars again after its enabled state changes.
            dgvDialerEvents1.ScrollBars = ScrollBars.None;
            dgvDialerEvents1.ScrollBars = ScrollBars.Both;
            dgvDialerEvents2.ScrollBars = ScrollBars.None;
            dgvDialerEvents2.ScrollBars = ScrollBars.Both;
        }
        #endregion

        #region IOLX20 Blokady tymczasowe
        /// <summary>
        /// The time and violation count fields for input 1 are enabled only while its temporary
        /// block check box is checked. The handlers below follow the same pattern for inputs 2 to 8
        /// and T.
        /// </summary>
        private void chkIOInput1BlokadaTymcz_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput1BlokadaCzas.Enabled = nudIOInput1BlokadaNaruszenia.Enabled = chkIOInput1BlokadaTymcz.Checked;
        }

        private void chkIOInput2BlokadaTymcz_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput2BlokadaCzas.Enabled = nudIOInput2BlokadaNaruszenia.Enabled = chkIOInput2BlokadaTymcz.Checked;
        }

        private void chkIOInput3BlokadaTymcz_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput3BlokadaCzas.Enabled = nudIOInput3BlokadaNaruszenia.Enabled = chkIOInput3BlokadaTymcz.Checked;
        }

        private void chkIOInput4BlokadaTymcz_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput4BlokadaCzas.Enabled = nudIOInput4BlokadaNaruszenia.Enabled = chkIOInput4BlokadaTymcz.Checked;
        }

        private void chkIOInput5BlokadaTymcz_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput5BlokadaCzas.Enabled = nudIOInput5BlokadaNaruszenia.Enabled = chkIOInput5BlokadaTymcz.Checked;
        }

        private void chkIOInput6BlokadaTymcz_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput6BlokadaCzas.Enabled = nudIOInput6BlokadaNaruszenia.Enabled = chkIOInput6BlokadaTymcz.Checked;
        }

        private void chkIOInput7BlokadaTymcz_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput7BlokadaCzas.Enabled = nudIOInput7BlokadaNaruszenia.Enabled = chkIOInput7BlokadaTymcz.Checked;
        }

        private void chkIOInput8BlokadaTymcz_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput8BlokadaCzas.Enabled = nudIOInput8BlokadaNaruszenia.Enabled = chkIOInput8BlokadaTymcz.Checked;
        }

        private void chkIOInputTBlokadaTymcz_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInputTBlokadaCzas.Enabled = nudIOInputTBlokadaNaruszenia.Enabled = chkIOInputTBlokadaTymcz.Checked;
        }
        #endregion

        #region IOLX20 Blokady
        /// <summary>
        /// The LX20 panel for input 1 works the other way round: it is disabled while the block
        /// check box is checked. Inputs 2 to 4 and T follow the same pattern.
        /// </summary>
        private void chkIOInput1BlokadaLX20_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInput1LX20.Enabled = !chkIOInput1BlokadaLX20.Checked;
        }

        private void chkIOInput2BlokadaLX20_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInput2LX20.Enabled = !chkIOInput2BlokadaLX20.Checked;
        }

        private void chkIOInput3BlokadaLX20_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInput3LX20.Enabled = !chkIOInput3BlokadaLX20.Checked;
        }

        private void chkIOInput4BlokadaLX20_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInput4LX20.Enabled = !chkIOInput4BlokadaLX20.Checked;
        }

        private void chkIOInputTBlokadaLX20_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInputTLX20.Enabled = !chkIOInputTBlokadaLX20.Checked;
        }
        #endregion

        #region IOLX20 Blokady tymczasowe LX20

        /// <summary>
        /// LX20 version of the temporary block handlers. The time and violation fields follow the
        /// check box, as they do for the other inputs.
        /// </summary>
        private void chkIOInput1BlokadaTymczasowaLX20_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput1BlokadaCzasLX20.Enabled = nudIOInput1BlokadaNaruszeniaLX20.Enabled = chkIOInput1BlokadaTymczLX20.Checked;
        }

        private void chkIOInput2BlokadaTymczasowaLX20_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput2BlokadaCzasLX20.Enabled = nudIOInput2BlokadaNaruszeniaLX20.Enabled = chkIOInput2BlokadaTymczLX20.Checked;
        }

        private void chkIOInput3BlokadaTymczasowaLX20_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput3BlokadaCzasLX20.Enabled = nudIOInput3BlokadaNaruszeniaLX20.Enabled = chkIOInput3BlokadaTymczLX20.Checked;
        }

        private void chkIOInput4BlokadaTymczasowaLX20_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInput4BlokadaCzasLX20.Enabled = nudIOInput4BlokadaNaruszeniaLX20.Enabled = chkIOInput4BlokadaTymczLX20.Checked;
        }

        private void chkIOInputTBlokadaTymczasowaLX20_CheckedChanged(object sender, EventArgs e)
        {
            nudIOInputTBlokadaCzasLX20.Enabled = nudIOInputTBlokadaNaruszeniaLX20.Enabled = chkIOInputTBlokadaTymczLX20.Checked;
        }
        #endregion

        #region Dialer
        /// <summary>
        /// The test interval value can be edited only while its check box is checked.
        /// </summary>
        private void chkDialerTestInterval1_CheckedChanged(object sender, EventArgs e)
        {
            nudDialerTestInterval1.Enabled = chkDialerTestInterval1.Checked;
        }

        private void chkDialerTestInterval2_CheckedChanged(object sender, EventArgs e)
        {
            nudDialerTestInterval2.Enabled = chkDialerTestInterval2.Checked;
        }

        /// <summary>
        /// Formats the first dialer phone number in place, then enables that number's settings only
        /// while it is not empty.
        /// </summary>
        private void txtDialerNumber1_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // TextFormatPhone takes the text box by ref and can change its text, so the length
            // check below reads the formatted text.
            Functions.TextFormatPhone(ref textBox);
            bool enable = textBox.Text.Length > 0;
            chkDialerTestInterval1.Enabled = enable;
            // The test interval field needs both a number and its check box to be checked, so it
            // matches chkDialerTestInterval1_CheckedChanged.
            nudDialerTestInterval1.Enabled = enable && chkDialerTestInterval1.Checked;
            nudDialerAttempts1.Enabled = enable;
            nudDialerDelay1.Enabled = enable;
            nudDialerPause1.Enabled = enable;
            grpDialerEvents1.Enabled = enable;
            // Sets up the event grid's scroll bars again after its group box has been enabled.
            if (enable)
            {
                dgvDialerEvents1.ScrollBars = ScrollBars.None;
                dgvDialerEvents1.ScrollBars = ScrollBars.Both;
            }
        }

        /// <summary>
        /// Same as txtDialerNumber1_TextChanged, for the second number and its controls.
        /// </summary>
        private void txtDialerNumber2_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            Functions.TextFormatPhone(ref textBox);
            bool enable = textBox.Text.Length > 0;
            chkDialerTestInterval2.Enabled = enable;
            nudDialerTestInterval2.Enabled = enable && chkDialerTestInterval2.Checked;
            nudDialerAttempts2.Enabled = enable;
            nudDialerDelay2.Enabled = enable;
            nudDialerPause2.Enabled = enable;
            grpDialerEvents2.Enabled = enable;
            if (enable)
            {
                dgvDialerEvents2.ScrollBars = ScrollBars.None;
                dgvDialerEvents2.ScrollBars = ScrollBars.Both;
            }
        }

        /// <summary>
        /// Changes the first dialer's input limits and tools to suit the chosen protocol. Any index
        /// other than 0 or 1 leaves everything as it was.
        /// </summary>
        private void cmbDialerProto1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbDialerProto1.SelectedIndex)
            {
                // Protocol 0: 4-character account and 15-character codes. The checksum columns are
                // shown, "generate with time" is off and "change account number" is on.
                case 0:
                    // Lowering MaxLength does not shorten text that is already in the box, and the
                    // new MaxInputLength applies only to later edits.
                    txtDialerAcctNum1.MaxLength = 4;
                    foreach (DataGridViewRow item in dgvDialerEvents1.Rows)
                    {
                        ((DataGridViewTextBoxCell)item.Cells[1]).MaxInputLength = 15;
                        ((DataGridViewTextBoxCell)item.Cells[3]).MaxInputLength = 15;
                    }
                    colDialerEvents1AlarmCRC.Visible = true;
                    colDialerEvents1NormalCRC.Visible = true;
                    tscbDialerGenerateWithTime1.Enabled = false;
                    tscbDialerChangeAccNumber1.Enabled = true;
                    break;

                // Protocol 1: 16-character account and 40-character codes. The checksum columns
                // are hidden, and the two menu items are switched the other way round.
                case 1:
                    txtDialerAcctNum1.MaxLength = 16;
                    foreach (DataGridViewRow item in dgvDialerEvents1.Rows)
                    {
                        ((DataGridViewTextBoxCell)item.Cells[1]).MaxInputLength = 40;
                        ((DataGridViewTextBoxCell)item.Cells[3]).MaxInputLength = 40;
                    }
                    colDialerEvents1AlarmCRC.Visible = false;
                    colDialerEvents1NormalCRC.Visible = false;
                    tscbDialerGenerateWithTime1.Enabled = true;
                    tscbDialerChangeAccNumber1.Enabled = false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Filters the account number through TextFormatDTMF. Assigning Text raises this event
        /// again, so the text must stop changing when it is filtered a second time. Generating
        /// events is allowed only when an account number is present.
        /// </summary>
        private void txtDialerAcctNum1_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = Functions.TextFormatDTMF(((TextBox)sender).Text);
            this.btnDialerEventsGenerate1.Enabled = ((TextBox)sender).Text.Length > 0;
        }

        /// <summary>
        /// After an alarm code (column 1) or restore code (column 3) changes, the checksum in the
        /// next column (2 or 4) is recalculated.
        /// </summary>
        private void dgvDialerEvents1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewTextBoxCell cell = (sender as DataGridView).Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewTextBoxCell;
                // inDialerEventCellValueChanged is set while this handler writes cells, so the
                // CellValueChanged events raised by those writes return here without doing
                // anything. The flag is shared with the second grid's handler.
                if (cell != null && !inDialerEventCellValueChanged)
                {
                    if (cell.ColumnIndex == 1 || cell.ColumnIndex == 3)
                    {
                        inDialerEventCellValueChanged = true;
                        // The DTMF filter is used only for protocol 0. Protocol 1 codes are kept
                        // exactly as typed.
                        if (cmbDialerProto1.SelectedIndex == 0)
                            cell.Value = Functions.TextFormatDTMF((string)cell.FormattedValue);
                        // An empty code gets an empty checksum. Otherwise getCRCForContactID adds
                        // one hex digit.
                        cell.OwningRow.Cells[cell.ColumnIndex + 1].Value = ((string)cell.FormattedValue).Length > 0 ? getCRCForContactID((string)cell.FormattedValue) : "";
                        // Only this first grid sets the checksum cell's background back to white.
                        // The second grid's handler does not.
                        cell.OwningRow.Cells[cell.ColumnIndex + 1].Style.BackColor = System.Drawing.Color.White;
                        inDialerEventCellValueChanged = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the checksum weight of one code character. Digits 1 to 9 count as themselves, and
        /// '0' counts as 10. Letters B to F, in either case, count as 11 to 15. Any other
        /// character, 'A' included, falls to the default of 10.
        /// </summary>
        private int convertCID2Value(char input)
        {
            if (Char.IsDigit(input))
                if (input.Equals('0'))
                    return 0xA;
                else
                    return (input - 48);
            switch (Char.ToUpper(input))
            {
                case 'B': return 0xB;
                case 'C': return 0xC;
                case 'D': return 0xD;
                case 'E': return 0xE;
                case 'F': return 0xF;
                default: 
                    return 10;
            }
        }

        /// <summary>
        /// Returns the one hex digit that makes the total of all weights a multiple of 15. The
        /// result is an empty string for null or empty input.
        /// </summary>
        private string getCRCForContactID(string input)
        {
            if (input == null || input.Length == 0)
                return "";
            int sum = 0;
            foreach (char item in input)
                sum += convertCID2Value(item);
            // Gives the distance up to the next multiple of 15, from 0 to 14. Example: "1234" adds
            // up to 10, ceil(10/15)*15 = 15, so the result is 5 and the method returns "5". "1000"
            // adds up to 31, and 45 - 31 = 14, which gives "E".
            sum = ((int)Math.Ceiling((double)sum / 15.0)) * 15 - sum;
            switch (sum)
            {
                // A needed value of 10 is written as "0", because '0' weighs 10. A value of 0 is
                // written as "F", because F weighs 15 and so keeps the total a multiple of 15.
                // Example: "F" alone adds up to 15, the distance is 0, and the method returns "F".
                case 10: return "0";
                case 0: return "F";
                default:
                    return sum.ToString("X");
            }
        }

        /// <summary>
        /// Searches depth first, checking the container before its children. It returns the first
        /// control whose Name matches, or null if none does.
        /// </summary>
        public Control FindControlRecursive(Control container, string name)
        {
            if (container.Name == name)
                return container;

            foreach (Control ctrl in container.Controls)
            {
                Control foundCtrl = FindControlRecursive(ctrl, name);
                if (foundCtrl != null) return foundCtrl;
            }
            return null;
        }

        /// <summary>
        /// Fills the first dialer's alarm column (1) and restore column (3) from the source columns
        /// for the current protocol. An empty source clears the target. Restore cells that are
        /// read-only are not changed.
        /// </summary>
        private void generujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string AccNum, AcSys;
            switch (cmbDialerProto1.SelectedIndex)
            {
                case 0:
                    // The account number is padded on the left with zeros and cut to 4 characters.
                    // Example: "12" becomes "0012", so a source code "ABC" gives "001218ABC".
                    AccNum = txtDialerAcctNum1.Text.PadLeft(4, '0').Substring(0, 4);
                    // The fixed "18" is placed between the account number and the code from column
                    // 7 or 8.
                    AcSys = "18";
                    foreach (DataGridViewRow item in dgvDialerEvents1.Rows)
                    {
                        // Each write to column 1 or 3 raises CellValueChanged, and the handler
                        // above then refreshes the checksum next to it.
                        if (((string)item.Cells[7].FormattedValue).Length > 0)
                            item.Cells[1].Value = AccNum + AcSys + item.Cells[7].FormattedValue;
                        else
                            item.Cells[1].Value = "";
                        if (!item.Cells[3].ReadOnly)
                            if (((string)item.Cells[8].FormattedValue).Length > 0)
                                item.Cells[3].Value = AccNum + AcSys + item.Cells[8].FormattedValue;
                            else
                                item.Cells[3].Value = "";
                    }
                    break;
                // Protocol 1 copies columns 9 and 10 unchanged, without adding an account number.
                case 1:
                    foreach (DataGridViewRow item in dgvDialerEvents1.Rows)
                    {
                        if (((string)item.Cells[9].FormattedValue).Length > 0)
                            item.Cells[1].Value = item.Cells[9].FormattedValue;
                        else
                            item.Cells[1].Value = "";
                        if (!item.Cells[3].ReadOnly)
                            if (((string)item.Cells[10].FormattedValue).Length > 0)
                                item.Cells[3].Value = item.Cells[10].FormattedValue;
                            else
                                item.Cells[3].Value = "";
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs the normal generation first, then puts "ti/da/" in front of every non-empty alarm
        /// and restore cell.
        /// </summary>
        private void generujZCzasemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generujToolStripMenuItem_Click(sender, e);
            foreach (DataGridViewRow item in dgvDialerEvents1.Rows)
            {
                if (((string)item.Cells[1].FormattedValue).Length > 0)
                    item.Cells[1].Value = "ti/da/" + item.Cells[1].FormattedValue;
                // This prefix step does not check ReadOnly, so a non-empty read-only restore cell
                // also gets the prefix.
                if (((string)item.Cells[3].FormattedValue).Length > 0)
                    item.Cells[3].Value = "ti/da/" + item.Cells[3].FormattedValue;
            }
        }

        /// <summary>
        /// Replaces the first four characters of each alarm and restore code with the padded
        /// account number and keeps the rest. Codes shorter than 4 characters are left alone.
        /// Example: account "7" and code "001218ABC" give "000718ABC".
        /// </summary>
        private void changeAccNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string AccNum = txtDialerAcctNum1.Text.PadLeft(4, '0').Substring(0, 4);
            foreach (DataGridViewRow item in dgvDialerEvents1.Rows)
            {
                if (((string)item.Cells[1].FormattedValue).Length >= 4)
                    item.Cells[1].Value = AccNum + ((string)item.Cells[1].FormattedValue).Substring(4);
                if (((string)item.Cells[3].FormattedValue).Length >= 4)
                    item.Cells[3].Value = AccNum + ((string)item.Cells[3].FormattedValue).Substring(4);
            }
        }
        /// <summary>
        /// Same as cmbDialerProto1_SelectedIndexChanged, for the second dialer's controls. The
        /// limits are the same: 4 or 16 for the account and 15 or 40 for the codes.
        /// </summary>
        private void cmbDialerProto2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbDialerProto2.SelectedIndex)
            {
                case 0:
                    txtDialerAcctNum2.MaxLength = 4;
                    foreach (DataGridViewRow item in dgvDialerEvents2.Rows)
                    {
                        ((DataGridViewTextBoxCell)item.Cells[1]).MaxInputLength = 15;
                        ((DataGridViewTextBoxCell)item.Cells[3]).MaxInputLength = 15;
                    }
                    colDialerEvents2AlarmCRC.Visible = true;
                    colDialerEvents2NormalCRC.Visible = true;
                    tscbDialerGenerateWithTime2.Enabled = false;
                    tscbDialerChangeAccNumber2.Enabled = true;
                    break;

                case 1:
                    txtDialerAcctNum2.MaxLength = 16;
                    foreach (DataGridViewRow item in dgvDialerEvents2.Rows)
                    {
                        ((DataGridViewTextBoxCell)item.Cells[1]).MaxInputLength = 40;
                        ((DataGridViewTextBoxCell)item.Cells[3]).MaxInputLength = 40;
                    }
                    colDialerEvents2AlarmCRC.Visible = false;
                    colDialerEvents2NormalCRC.Visible = false;
                    tscbDialerGenerateWithTime2.Enabled = true;
                    tscbDialerChangeAccNumber2.Enabled = false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Filters the second account number in the same way as the first, and enables that
        /// dialer's generate button.
        /// </summary>
        private void txtDialerAcctNum2_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = Functions.TextFormatDTMF(((TextBox)sender).Text);
            this.btnDialerEventsGenerate2.Enabled = ((TextBox)sender).Text.Length > 0;
        }

        /// <summary>
        /// Checksum update for the second grid. It uses the same shared reentrancy flag and the
        /// same column pairs, and it does not reset the cell's background colour.
        /// </summary>
        private void dgvDialerEvents2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewTextBoxCell cell = (sender as DataGridView).Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewTextBoxCell;
                if (cell != null && !inDialerEventCellValueChanged)
                {
                    if (cell.ColumnIndex == 1 || cell.ColumnIndex == 3)
                    {
                        inDialerEventCellValueChanged = true;
                        if (cmbDialerProto2.SelectedIndex == 0)
                            cell.Value = Functions.TextFormatDTMF((string)cell.FormattedValue);
                        cell.OwningRow.Cells[cell.ColumnIndex + 1].Value = ((string)cell.FormattedValue).Length > 0 ? getCRCForContactID((string)cell.FormattedValue) : "";
                        inDialerEventCellValueChanged = false;
                    }
                }
            }
        }

        /// <summary>
        /// Second dialer version of generujToolStripMenuItem_Click. It uses the same source columns
        /// and the fixed "18".
        /// </summary>
        private void tscbDialerGenerate2_Click(object sender, EventArgs e)
        {
            string AccNum, AcSys;
            switch (cmbDialerProto2.SelectedIndex)
            {
                case 0:
                    AccNum = txtDialerAcctNum2.Text.PadLeft(4, '0').Substring(0, 4);
                    AcSys = "18";
                    foreach (DataGridViewRow item in dgvDialerEvents2.Rows)
                    {
                        if (((string)item.Cells[7].FormattedValue).Length > 0)
                            item.Cells[1].Value = AccNum + AcSys + item.Cells[7].FormattedValue;
                        else
                            item.Cells[1].Value = "";
                        if (!item.Cells[3].ReadOnly)
                            if (((string)item.Cells[8].FormattedValue).Length > 0)
                                item.Cells[3].Value = AccNum + AcSys + item.Cells[8].FormattedValue;
                            else
                                item.Cells[3].Value = "";
                    }
                    break;
                case 1:
                    foreach (DataGridViewRow item in dgvDialerEvents2.Rows)
                    {
                        if (((string)item.Cells[9].FormattedValue).Length > 0)
                            item.Cells[1].Value = item.Cells[9].FormattedValue;
                        else
                            item.Cells[1].Value = "";
                        if (!item.Cells[3].ReadOnly)
                            if (((string)item.Cells[10].FormattedValue).Length > 0)
                                item.Cells[3].Value = item.Cells[10].FormattedValue;
                            else
                                item.Cells[3].Value = "";
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Second dialer version of generation with the "ti/da/" prefix. It also runs the plain
        /// generation first.
        /// </summary>
        private void tscbDialerGenerateWithTime2_Click(object sender, EventArgs e)
        {
            tscbDialerGenerate2_Click(sender, e);
            foreach (DataGridViewRow item in dgvDialerEvents2.Rows)
            {
                if (((string)item.Cells[1].FormattedValue).Length > 0)
                    item.Cells[1].Value = "ti/da/" + item.Cells[1].FormattedValue;
                if (((string)item.Cells[3].FormattedValue).Length > 0)
                    item.Cells[3].Value = "ti/da/" + item.Cells[3].FormattedValue;
            }
        }

        /// <summary>
        /// Second dialer version of the account number replacement. It uses the same 4-character
        /// rule.
        /// </summary>
        private void tscbDialerChangeAccNumber2_Click(object sender, EventArgs e)
        {
            string AccNum = txtDialerAcctNum2.Text.PadLeft(4, '0').Substring(0, 4);
            foreach (DataGridViewRow item in dgvDialerEvents2.Rows)
            {
                if (((string)item.Cells[1].FormattedValue).Length >= 4)
                    item.Cells[1].Value = AccNum + ((string)item.Cells[1].FormattedValue).Substring(4);
                if (((string)item.Cells[3].FormattedValue).Length >= 4)
                    item.Cells[3].Value = AccNum + ((string)item.Cells[3].FormattedValue).Substring(4);
            }
        }
        #endregion

        #region CIO clip
        /// <summary>
        /// The CLIP rows text box is enabled only while its CLIP check box is checked. The Aux1 and
        /// Aux2 handlers follow the same pattern.
        /// </summary>
        private void chkIOOutputSabCLIP_CheckedChanged(object sender, EventArgs e)
        {
            txtRowsIOOutputSabCLIP.Enabled = chkIOOutputSabCLIP.Checked;
        }

        /// <summary>
        /// The Sab output input grid is enabled only while its inputs check box is checked, and its
        /// text turns gray when the grid is disabled.
        /// </summary>
        private void chkIOOutputSabInputs_CheckedChanged(object sender, EventArgs e)
        {
            disableEnableDGV(dgvIOOutputSab, chkIOOutputSabInputs.Checked);
        }

        private void chkIOOutputAux1CLIP_CheckedChanged(object sender, EventArgs e)
        {
            txtRowsIOOutputAux1CLIP.Enabled = chkIOOutputAux1CLIP.Checked;
        }

        private void chkIOOutputAux1Inputs_CheckedChanged(object sender, EventArgs e)
        {
            disableEnableDGV(dgvIOOutputAux1, chkIOOutputAux1Inputs.Checked);
        }

        private void chkIOOutputAux2Inputs_CheckedChanged(object sender, EventArgs e)
        {
            disableEnableDGV(dgvIOOutputAux2, chkIOOutputAux2Inputs.Checked);
        }

        /// <summary>
        /// Sets Enabled and shows the state through the text colour. The header colour is changed
        /// too, because column headers use their own default style.
        /// </summary>
        private void disableEnableDGV(DataGridView dgv, bool enable)
        {
            dgv.Enabled = enable;
            if (enable)
            {
                dgv.ForeColor = System.Drawing.SystemColors.WindowText;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            else
            {
                dgv.ForeColor = System.Drawing.Color.Gray;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Applies the same gray or normal colouring to whichever grid raised the event, so it can
        /// handle either grid. Senders that are not grids are ignored.
        /// </summary>
        private void dgvDialerEvents1_EnabledChanged(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv != null)
            {
                if (dgv.Enabled)
                {
                    dgv.ForeColor = System.Drawing.SystemColors.WindowText;
                    dgv.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                }
                else
                {
                    dgv.ForeColor = System.Drawing.Color.Gray;
                    dgv.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
                }
            }
        }

        private void chkIOOutputAux2CLIP_CheckedChanged(object sender, EventArgs e)
        {
            txtRowsIOOutputAux2CLIP.Enabled = chkIOOutputAux2CLIP.Checked;
        }
        #endregion

        #region SMSStatus
        /// <summary>
        /// Unhooks the text change handler and drops the stored editing control. DataGridView
        /// reuses its editing control, so without this the handler would be attached again at each
        /// edit and run more than once.
        /// </summary>
        private void dgvSMSStatus_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            editingControl.TextChanged -= new EventHandler(dgvSMSStatusEditingControl_TextChanged);
            editingControl = null;
        }

        /// <summary>
        /// Saves the current editing control and listens to its text changes while the cell is
        /// being edited. CellEndEdit above relies on this having run for the same edit.
        /// </summary>
        private void dgvSMSStatus_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            editingControl = (DataGridViewTextBoxEditingControl)e.Control;
            editingControl.TextChanged += new EventHandler(dgvSMSStatusEditingControl_TextChanged);
        }
        #endregion
    }
}
