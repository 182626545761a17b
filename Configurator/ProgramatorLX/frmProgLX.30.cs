/*
 * Handles user actions on the configuration tabs of the main form: the SMS forwarding and
 * authorized-call phone grids, the restriction defaults, the accelerometer settings, a few menu
 * and link actions, and command-line processing when the form is first shown. The authorized-call
 * grid holds at most 8 phone and ring rows, and every add, remove and clear calls
 * RefreshPhoneNumberAndRings so the Add and Remove buttons follow the row count. Cell edits are
 * checked in two steps that share the _LastPhoneAndRing field: the begin-edit handler saves the
 * row's values, and the end-edit handler writes them back when the new values fail validation. The
 * accelerometer controls are chained so that each prealarm value stays between zero and its
 * period, and a zero prealarm clears its checkbox.
 */
using Functions = Configurator.Functions;
namespace ProgramatorLX
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Resources;
    using System.Windows.Forms;
    using System.Data;
    using System.Globalization;
    using System.IO.Ports;
    using System.Management;
    using System.Security.Permissions;
    using System.Xml.Schema;

    using ZedGraph;

    using ProgramatorLX.Common;
    using ProgramatorLX.forms;
    using Memory;
    using ProgramatorLX.Settings;
    using ProgramatorLX.Forms;
    using System.Net.Sockets;

    public partial class frmProgLX : Form
    {
        
        /* *********************************
         * *********************************
         * * Actions SMSForwarded To Another User
         * *********************************
         * ********************************* */
        private void btnAGSMSForwardRemove_Click(object sender, EventArgs e)
        {
            // Delegates to a shared helper, passing the configuration's forwarding list, the grid,
            // its source and destination columns and all three buttons.
            RemoveSelectedPhonesSMSForward(_lxConfiguration.PhoneNumberSMSForward, ref dgvAGColSMSForwardSrc, ref dgvAGColSMSForwardDst, ref btnAGSMSForwardAdd, ref btnAGSMSForwardRemove, ref btnAGSMSForwardRemoveAll,ref dgvAGSMSForward);
        }

        private void btnAGSMSForwardRemoveAll_Click(object sender, EventArgs e)
        {
            // Uses the same arguments as the single removal, but passes them to the helper that
            // removes every forwarding entry.
            RemoveAllPhonesSMSForward(_lxConfiguration.PhoneNumberSMSForward, ref dgvAGColSMSForwardSrc, ref dgvAGColSMSForwardDst, ref btnAGSMSForwardAdd, ref btnAGSMSForwardRemove, ref btnAGSMSForwardRemoveAll,ref dgvAGSMSForward);
        }

        private void dgvAGSMSForward_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PhoneCellBegindEdit(ref dgvAGSMSForward, ref e);
        }

        private void dgvAGSMSForward_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The forwarding list is passed by reference, so the end-edit helper can replace the
            // list object as well as change its contents.
            PhoneCellEndEditSMSForward(ref _lxConfiguration.PhoneNumberSMSForward, ref dgvAGSMSForward, e);
        }

        /// <summary>
        /// Rebuilds the six items of the tilt combo from localized resources, using device-specific
        /// texts for the last two, and keeps the user's selection.
        /// </summary>
        private void prepareAGDeviceParamsAkcelerometrTILT()
        {
            // The index is saved before Clear, because clearing the items resets SelectedIndex to
            // -1.
            int iCurrIndex = cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex;
            cmbAGDeviceParamsAkcelerometrTILT.Items.Clear();
            // Items 0 to 3 use the same resource key for every device type; for example, the third
            // item always reads the key ending in 2.
            for (int i = 0; i < 4; i++)
            {
                cmbAGDeviceParamsAkcelerometrTILT.Items.Add(_ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT" + i, CultureInfo.CurrentCulture));
            }
            // Items 4 and 5 each have two resource variants: FPX and RPX devices get the "_1"
            // keys, and all other device types get the "_0" keys.
            for (int i = 4; i < 6; i++)
            {
                if ((_currentDeviceType == ENDeviceType.FPX) || (_currentDeviceType == ENDeviceType.RPX))
                {
                    cmbAGDeviceParamsAkcelerometrTILT.Items.Add(_ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT" + i + "_1", CultureInfo.CurrentCulture));
                }
                else
                {
                    cmbAGDeviceParamsAkcelerometrTILT.Items.Add(_ResourceManager.GetString("cmbAGDeviceParamsAkcelerometrTILT" + i + "_0", CultureInfo.CurrentCulture));
                }
            }
            //since we might have changed some Items, restore the previous index ...
            cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex = iCurrIndex;
        }


        /// <summary>
        /// Resets the restriction and authorized-phone controls to their defaults, then rebuilds
        /// the tilt combo so its texts match the current device type.
        /// </summary>
        private void PrepareAGTabRestrictions()
        {
            // Starts with a limit of 10 messages and the counter at zero, clears all restriction
            // checkboxes and disables the three dependent ones.
            nudAGRestMaxSMS.Value = 10;
            nudAGRestResetCounter.Value = 0;
            chkAGRestMaxSMS.Checked = false;
            chkAGRestEventsSendToServer.Checked = false;
            chkAGSMSTest.Checked = false;
            chkAGRespForCommands.Checked = false;
            chkAGRestEventsSendToServer.Enabled = false;
            chkAGRespForCommands.Enabled = false;
            chkAGSMSTest.Enabled = false;
            populateSMSValidyPeriodCombo(cmbAGSMSValidityPeriodServerTests);
            populateSMSValidyPeriodCombo(cmbAGSMSValidityPeriodServerEvents);
            populateSMSValidyPeriodCombo(cmbAGSMSValidityPeriodCommandAnswers);
            // Each validity-period combo starts on its last entry, whatever
            // populateSMSValidyPeriodCombo put into it.
            cmbAGSMSValidityPeriodServerTests.SelectedIndex = cmbAGSMSValidityPeriodServerTests.Items.Count - 1;
            cmbAGSMSValidityPeriodServerEvents.SelectedIndex = cmbAGSMSValidityPeriodServerEvents.Items.Count - 1;
            cmbAGSMSValidityPeriodCommandAnswers.SelectedIndex = cmbAGSMSValidityPeriodCommandAnswers.Items.Count - 1;
            txtAGPhonesAutorizedSMSNumber.Text = "";
            rdoAGPhonesPhonesToReceivedAutCall_AllowAll.Checked = true;
            txtAGPhonesPhonesToReceivedAutCall.Text = "";
            // The chained assignment sets both ring counters to 3.
            nudAGPhonesPhonesToReceivedAutCall_AllowAll.Value = nudAGPhonesPhonesToReceivedAutCall.Value = 3;
            // Only FPX and RPX devices get the phone textbox and its label enabled here. The
            // AllowChosen radio handler sets both from its own state whenever that radio changes.
            if ((_currentDeviceType == ENDeviceType.FPX) || (_currentDeviceType == ENDeviceType.RPX))
            {
                txtAGPhonesPhonesToReceivedAutCall.Enabled = true;
                lblAGPhonesPhonesToReceivedAutCall.Enabled = true;
            }
            else
            {
                txtAGPhonesPhonesToReceivedAutCall.Enabled = false;
                lblAGPhonesPhonesToReceivedAutCall.Enabled = false;
            }
            // Disables the grid and all its buttons. The refresh after Clear then enables Add
            // again, because an empty grid has 0 rows, which is below 8; Remove and RemoveAll stay
            // disabled.
            dgvAGPhonesPhonesToReceivedAutCall.Enabled = nudAGPhonesPhonesToReceivedAutCall.Enabled = btnAGPhonesPhonesToReceivedAutCall_Remove.Enabled = btnAGPhonesPhonesToReceivedAutCall_Add.Enabled = btnAGPhonesPhonesToReceivedAutCall_RemoveAll.Enabled = false;
            dgvAGPhonesPhonesToReceivedAutCall.Rows.Clear();
            RefreshPhoneNumberAndRings(btnAGPhonesPhonesToReceivedAutCall_Add, btnAGPhonesPhonesToReceivedAutCall_Remove, btnAGPhonesPhonesToReceivedAutCall_RemoveAll, dgvAGPhonesPhonesToReceivedAutCall);
            prepareAGDeviceParamsAkcelerometrTILT();
        }

        /// <summary>
        /// Enables the add\remove buttons depending on a rows to be displayed 
        /// </summary>
        private void RefreshPhoneNumberAndRings(Button btnAdd, Button btnRemove, Button btnRemoveAll, DataGridView dgvAGPhonesPhonesToReceivedAutCall)
        {
            // For example, with 8 rows Add is disabled and both remove buttons are enabled; with 0
            // rows only Add is enabled.
            int iPhoneNr = dgvAGPhonesPhonesToReceivedAutCall.Rows.Count;
            btnAdd.Enabled = iPhoneNr < 8;
            btnRemove.Enabled = btnRemoveAll.Enabled = iPhoneNr > 0;
        }
        private void btnAGPhonesPhonesToReceivedAutCall_Add_Click(object sender, EventArgs e)
        {
            // Passes the typed phone, the ring count from the counter, and a limit of 8 rows.
            AddNewPhoneAndRingToArray(txtAGPhonesPhonesToReceivedAutCall.Text, (int)nudAGPhonesPhonesToReceivedAutCall.Value, 8, btnAGPhonesPhonesToReceivedAutCall_Add, btnAGPhonesPhonesToReceivedAutCall_Remove, btnAGPhonesPhonesToReceivedAutCall_RemoveAll, dgvAGPhonesPhonesToReceivedAutCall);
        }

        /// <summary>
        /// Appends a phone and ring row, unless the phone is empty after trimming, the grid already
        /// holds iMaxPhoneAndRings rows, or the same phone is already listed.
        /// </summary>
        private void AddNewPhoneAndRingToArray(string strPhone, int iRings, int iMaxPhoneAndRings, Button btnAdd, Button btnRemove, Button btnRemoveAll, DataGridView dgvGrid)
        {
            strPhone = strPhone.Trim();
            if ((strPhone.Length == 0) || (dgvGrid.Rows.Count >= iMaxPhoneAndRings))
                return;

            new LxConfiguration.SPhoneRing(strPhone, iRings);

            // Duplicates are found by comparing the trimmed display text of the first column, so "
            // 123" and "123" count as the same number.
            foreach (DataGridViewRow row in dgvGrid.Rows)
            {
                if (row.Cells[0].FormattedValue.ToString().Trim().Equals(strPhone))
                    return; //it will not add				
            }
            // FPX and RPX devices store no ring count: the value is forced to 0 and the rings
            // column is hidden. Any other device type shows the column.
            if ((_currentDeviceType == ENDeviceType.FPX) || (_currentDeviceType == ENDeviceType.RPX))
            {
                iRings = 0;
                dgvGrid.Columns[1].Visible = false;
            }
            else
                dgvGrid.Columns[1].Visible = true;

            dgvGrid.Rows.Add(new object[] { strPhone, iRings });
            // Button states are recomputed from the row count of the authorized-call grid.
            RefreshPhoneNumberAndRings(btnAGPhonesPhonesToReceivedAutCall_Add, btnAGPhonesPhonesToReceivedAutCall_Remove, btnAGPhonesPhonesToReceivedAutCall_RemoveAll, dgvAGPhonesPhonesToReceivedAutCall);
        }
        private void btnAGPhonesPhonesToReceivedAutCall_Remove_Click(object sender, EventArgs e)
        {
            RemoveSelectedPhoneAndRings(btnAGPhonesPhonesToReceivedAutCall_Add, btnAGPhonesPhonesToReceivedAutCall_Remove, btnAGPhonesPhonesToReceivedAutCall_RemoveAll, dgvAGPhonesPhonesToReceivedAutCall);
        }

        /// <summary>
        /// Removes every selected row and refreshes the buttons; with no selection, nothing
        /// changes.
        /// </summary>
        private int RemoveSelectedPhoneAndRings(Button btnAdd, Button btnRemove, Button btnRemoveAll, DataGridView dgvGrid)
        {
            if (dgvGrid.SelectedRows.Count > 0)
            {
                // Walks the selection from its end, because removing a row shrinks SelectedRows
                // and would shift the later positions in a forward walk.
                for (int i = dgvGrid.SelectedRows.Count - 1; i >= 0; i--)
                {
                    DataGridViewRow r = dgvGrid.SelectedRows[i];
                    dgvGrid.Rows.Remove(r);
                }
                RefreshPhoneNumberAndRings(btnAGPhonesPhonesToReceivedAutCall_Add, btnAGPhonesPhonesToReceivedAutCall_Remove, btnAGPhonesPhonesToReceivedAutCall_RemoveAll, dgvAGPhonesPhonesToReceivedAutCall);
            }
            return -1;
        }

        private void btnAGPhonesPhonesToReceivedAutCall_RemoveAll_Click(object sender, EventArgs e)
        {
            RemoveAllPhonesAndRings(btnAGPhonesPhonesToReceivedAutCall_Add, btnAGPhonesPhonesToReceivedAutCall_Remove, btnAGPhonesPhonesToReceivedAutCall_RemoveAll, dgvAGPhonesPhonesToReceivedAutCall);
        }

        /// <summary>
        /// Clears the grid only after the user answers Yes. Returns true when the grid was cleared
        /// and false when the user declined.
        /// </summary>
        private bool RemoveAllPhonesAndRings(Button btnAGPhonesPhonesToReceivedAutCall_Add, Button btnAGPhonesPhonesToReceivedAutCall_Remove, Button btnAGPhonesPhonesToReceivedAutCall_RemoveAll, DataGridView dgvAGPhonesPhonesToReceivedAutCall)
        {
            if (MessageBox.Show(ResourceConstans.ARRAY_REMOVE_ALL_PHONES, ResourceConstans.ARRAY_REMOVE_ALL_PHONES_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                dgvAGPhonesPhonesToReceivedAutCall.Rows.Clear();
                RefreshPhoneNumberAndRings(btnAGPhonesPhonesToReceivedAutCall_Add, btnAGPhonesPhonesToReceivedAutCall_Remove, btnAGPhonesPhonesToReceivedAutCall_RemoveAll, dgvAGPhonesPhonesToReceivedAutCall);
                return true;
            }
            return false;
        }
        /* *********************************
		 * ********************************* 
         *  DataGrid PhonesPhonesToReceivedAutCall Number Event
		 * *********************************
		 * ********************************* */

        /// <summary>
        /// Enables/Disables the button's AddPhone, DeletePhone and DeleteAllPhones,
        /// depending on the a selected radio. It also enables/disables the textbox
        /// where we can add a new number of the PhonePhonesToReceivedAutCall. 
        /// </summary>
        private void rdoAGPhonesPhonesToReceivedAutCall_AllowChosen_CheckedChanged(object sender, EventArgs e)
        {
            // One chained assignment makes the textbox, ring counter, grid, label and all three
            // buttons follow the checked state of the AllowChosen radio.
            txtAGPhonesPhonesToReceivedAutCall.Enabled = nudAGPhonesPhonesToReceivedAutCall.Enabled =
            btnAGPhonesPhonesToReceivedAutCall_Add.Enabled =
            dgvAGPhonesPhonesToReceivedAutCall.Enabled =
            btnAGPhonesPhonesToReceivedAutCall_Remove.Enabled =
            btnAGPhonesPhonesToReceivedAutCall_RemoveAll.Enabled =
            lblAGPhonesPhonesToReceivedAutCall.Enabled = rdoAGPhonesPhonesToReceivedAutCall_AllowChosen.Checked;
        }

        /// <summary>
        /// Format <code>PhonePhonesToReceivedAutCall</code> column of the 
        /// <code>dgvAGPhonesPhonesToReceivedAutCall</code> grid.
        /// </summary>
        private void dgvAGPhonesPhonesToReceivedAutCall_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;
            dgvAGPhonesPhonesToReceivedAutCall.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Functions.TextFormatPhone(dgvAGPhonesPhonesToReceivedAutCall.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
        }

        /// <summary>
        /// Remembers the last value column of the <code>dgvAGPhonesPhonesToReceivedAutCall</code> grid.
        /// </summary>
        private void dgvAGPhonesPhonesToReceivedAutCall_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The values saved here are what the end-edit handler restores if the edit is
            // rejected.
            PhoneAndRingsBeginEdit(ref dgvAGPhonesPhonesToReceivedAutCall, ref e);
        }

        /// <summary>
        /// Restores the remembered phone and rings of the edited row 
        /// of the <code>PhonesToReceivedAutCall</code> grid when the new values are invalid.
        /// </summary>
        private void dgvAGPhonesPhonesToReceivedAutCall_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PhoneAndRingsCellEndEdit(dgvAGPhonesPhonesToReceivedAutCall, e);
        }
        /// <summary>
        /// Saves the row's phone and parsed ring count in _LastPhoneAndRing before editing starts.
        /// This shared field holds one row at a time, so an end-edit can only restore the row whose
        /// edit began last.
        /// </summary>
        private void PhoneAndRingsBeginEdit(ref DataGridView dataGrid, ref DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            string sPhone = dataGrid.Rows[e.RowIndex].Cells[(int)ColumnsDataGridPhonesPhonesToReceivedAutCall.PHONE].Value.ToString();
            if (sPhone != null)
            {
                _LastPhoneAndRing.strPhone = sPhone;
                _LastPhoneAndRing.iRing = int.Parse(dataGrid.Rows[e.RowIndex].Cells[(int)ColumnsDataGridPhonesPhonesToReceivedAutCall.RINGS].Value.ToString());
                e.Cancel = false;
            }
            else
                e.Cancel = true;
        }


        /// <summary>
        /// Validates the edited row. It writes back both saved values when the phone is blank, the
        /// ring count lies outside the ring counter's Minimum to Maximum range, or another row
        /// already has the same phone.
        /// </summary>
        private void PhoneAndRingsCellEndEdit(DataGridView dataGrid, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            string sPhone = dataGrid.Rows[e.RowIndex].Cells[(int)ColumnsDataGridPhonesPhonesToReceivedAutCall.PHONE].Value.ToString();
            try
            {
                // A ring cell that does not parse, such as "abc", throws here, and the catch below
                // restores the saved values as well.
                int iRings = int.Parse(dataGrid.Rows[e.RowIndex].Cells[(int)ColumnsDataGridPhonesPhonesToReceivedAutCall.RINGS].Value.ToString());
                // For example, if the counter's Maximum were 5, typing 7 rings restores both the
                // previous phone and the previous ring count, not only the rings.
                if ((sPhone == null) || ((sPhone != null) && (sPhone.Trim().Length == 0)) || 
                    (iRings < nudAGPhonesPhonesToReceivedAutCall.Minimum) || (iRings > nudAGPhonesPhonesToReceivedAutCall.Maximum) || 
                    valueAlreadyExists(dataGrid, (int)ColumnsDataGridPhonesPhonesToReceivedAutCall.PHONE, e.RowIndex, sPhone))
                {
                    dataGrid.Rows[e.RowIndex].Cells[(int)ColumnsDataGridPhonesPhonesToReceivedAutCall.PHONE].Value =
                                                                            _LastPhoneAndRing.strPhone;
                    dataGrid.Rows[e.RowIndex].Cells[(int)ColumnsDataGridPhonesPhonesToReceivedAutCall.RINGS].Value =
                                                                            _LastPhoneAndRing.iRing;
                }
            }
            catch (Exception )
            {
                dataGrid.Rows[e.RowIndex].Cells[(int)ColumnsDataGridPhonesPhonesToReceivedAutCall.PHONE].Value =
                                                                        _LastPhoneAndRing.strPhone;
                dataGrid.Rows[e.RowIndex].Cells[(int)ColumnsDataGridPhonesPhonesToReceivedAutCall.RINGS].Value =
                                                                        _LastPhoneAndRing.iRing;
            }


        }

        /// <summary>
        /// Returns true when any row other than skipRow shows value in column colIdx. The
        /// comparison is exact and case-sensitive on the display text, with no trimming.
        /// </summary>
        private bool valueAlreadyExists(DataGridView dataGrid, int colIdx, int skipRow, string value)
        {
            for (int row = 0; row < dataGrid.Rows.Count; ++row)
            {
                // Skipping the edited row stops a value from matching itself.
                if (row == skipRow)
                    continue; //skip
                if (value.Equals(dataGrid.Rows[row].Cells[colIdx].FormattedValue))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Formats the phone number entered in the <code>dgvSMSForward</code> grid.
        /// </summary>
        private void dgvSMSForward_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Formats from the display text of the cell, unlike the other grid handlers here,
            // which use the stored value.
            dgvSMSForward.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Functions.TextFormatPhone(dgvSMSForward.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString());
        }

        private void dgvAGSMSForward_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            dgvAGSMSForward.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Functions.TextFormatPhone(dgvAGSMSForward.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
        }
        /* *********************************
		 * *********************************
		 * * Tab Accelerometer Events
		 * *********************************
		 * ********************************* */
        private void chkAGDeviceParamsAkcelerometrMANDOWN_CheckedChanged(object sender, EventArgs e)
        {
            // Every control in the sensitivity group except the MANDOWN checkbox follows its
            // checked state, so the checkbox itself stays usable and can be turned back on.
            foreach (Control grpCtrl in grpAGDeviceParamsAkcelerometrSensitivity.Controls)
            {
                if (chkAGDeviceParamsAkcelerometrMANDOWN != grpCtrl)
                    grpCtrl.Enabled = chkAGDeviceParamsAkcelerometrMANDOWN.Checked;
            }
            // The prealarm counter needs both checkboxes checked; for example, MANDOWN on with
            // prealarm off leaves the counter disabled.
            nudAGDeviceParamsAkcelerometrMandownPrealarm.Enabled = chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked && chkAGDeviceParamsAkcelerometrMANDOWN.Checked;
        }
        private void chkAGDeviceParamsAkcelerometrTILT_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control grpCtrl in grpAGDeviceParamsAkcelerometrDeviation.Controls)
            {
                if (chkAGDeviceParamsAkcelerometrTILT != grpCtrl)
                    grpCtrl.Enabled = chkAGDeviceParamsAkcelerometrTILT.Checked;
            }
            nudAGDeviceParamsAkcelerometrTiltPrealarm.Enabled = chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked && chkAGDeviceParamsAkcelerometrTILT.Checked;
            // The position fields are recomputed only while TILT is checked, and then only the
            // last combo entry enables them.
            if (chkAGDeviceParamsAkcelerometrTILT.Checked)
                lblAGDeviceParamsAkcelerometrDeviationPositionInfo.Enabled =
                lblAGDeviceParamsAkcelerometrDeviationPositionX.Enabled = nudAGDeviceParamsAkcelerometrDeviationPositionX.Enabled =
                lblAGDeviceParamsAkcelerometrDeviationPositionY.Enabled = nudAGDeviceParamsAkcelerometrDeviationPositionY.Enabled =
                lblAGDeviceParamsAkcelerometrDeviationPositionZ.Enabled = nudAGDeviceParamsAkcelerometrDeviationPositionZ.Enabled =
                cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex == (cmbAGDeviceParamsAkcelerometrTILT.Items.Count - 1);
        }
        /// <summary>
        /// Enables manual position entry only for the last combo entry, then loads the X, Y and Z
        /// fields with the values of the chosen entry.
        /// </summary>
        private void cmbAGDeviceParamsAkcelerometrTILT_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblAGDeviceParamsAkcelerometrDeviationPositionInfo.Enabled =
            lblAGDeviceParamsAkcelerometrDeviationPositionX.Enabled = nudAGDeviceParamsAkcelerometrDeviationPositionX.Enabled =
            lblAGDeviceParamsAkcelerometrDeviationPositionY.Enabled = nudAGDeviceParamsAkcelerometrDeviationPositionY.Enabled =
            lblAGDeviceParamsAkcelerometrDeviationPositionZ.Enabled = nudAGDeviceParamsAkcelerometrDeviationPositionZ.Enabled =
            cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex == (cmbAGDeviceParamsAkcelerometrTILT.Items.Count - 1);
            Int16 iX, iY, iZ;
            // Values are held as Int16 thousandths: case 1 gives Z = -1000, which becomes -1 in
            // the Z field, and case 0's 32767 becomes 32.767.
            switch (cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex)
            { //short.MaxValue:   -32768 – 32767:
                case 0:
                    iX = 32767;
                    iY = 0;
                    iZ = 32767;
                    break;
                case 1:
                    iX = 0;
                    iY = 0;
                    iZ = -1000;
                    break;
                case 2:
                    iX = 0;
                    iY = 0;
                    iZ = 1000;
                    break;
                case 3:
                    iX = 0;
                    iY = 32767;
                    iZ = 0;
                    break;
                case 4:
                    iX = 0;
                    iY = 1000;
                    iZ = 0;
                    break;
                case 5:
                    iX = 0;
                    iY = -1000;
                    iZ = 0;
                    break;
                // Any other index, including -1 when nothing is selected, keeps the values typed
                // in the fields. The cast to Int16 drops digits beyond thousandths, so 1.2345
                // becomes 1234 and then 1.234. A product outside -32768 to 32767 throws
                // OverflowException.
                default:
                    iX = (Int16)(nudAGDeviceParamsAkcelerometrDeviationPositionX.Value * 1000);
                    iY = (Int16)(nudAGDeviceParamsAkcelerometrDeviationPositionY.Value * 1000);
                    iZ = (Int16)(nudAGDeviceParamsAkcelerometrDeviationPositionZ.Value * 1000);
                    break;
            }
            // Each field must accept the written value within its Minimum and Maximum; otherwise
            // NumericUpDown throws ArgumentOutOfRangeException.
            nudAGDeviceParamsAkcelerometrDeviationPositionX.Value = ((decimal)iX) / 1000;
            nudAGDeviceParamsAkcelerometrDeviationPositionY.Value = ((decimal)iY) / 1000;
            nudAGDeviceParamsAkcelerometrDeviationPositionZ.Value = ((decimal)iZ) / 1000;
        }
        private void rdoAGPhonesPhonesToReceivedAutCall_AllowAll_CheckedChanged(object sender, EventArgs e)
        {
            // The ring counter for the AllowAll option is active only while that radio is checked.
            nudAGPhonesPhonesToReceivedAutCall_AllowAll.Enabled = rdoAGPhonesPhonesToReceivedAutCall_AllowAll.Checked;
        }
        private void chkAGDeviceParamsAkcelerometrMandownPrealarm_CheckedChanged(object sender, EventArgs e)
        {
            // When the counter becomes usable while still at zero, it gets 5, or the current
            // Maximum if that is lower; for example, an immobility period of 3 gives 3.
            nudAGDeviceParamsAkcelerometrMandownPrealarm.Enabled = chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked && chkAGDeviceParamsAkcelerometrMANDOWN.Checked;
            if (nudAGDeviceParamsAkcelerometrMandownPrealarm.Enabled && nudAGDeviceParamsAkcelerometrMandownPrealarm.Value == 0)
                nudAGDeviceParamsAkcelerometrMandownPrealarm.Value = Math.Min(5m, nudAGDeviceParamsAkcelerometrMandownPrealarm.Maximum);
        }

        /// <summary>
        /// Keeps the prealarm no larger than the immobility period. The value is clamped first,
        /// then the Maximum follows the period; for example, a period of 4 with a prealarm of 6
        /// leaves a prealarm of 4 and a Maximum of 4.
        /// </summary>
        private void nudAGDeviceParamsAkcelerometrImmobilityPerid_ValueChanged(object sender, EventArgs e)
        {
            if (nudAGDeviceParamsAkcelerometrMandownPrealarm.Value > nudAGDeviceParamsAkcelerometrImmobilityPerid.Value)
                nudAGDeviceParamsAkcelerometrMandownPrealarm.Value = nudAGDeviceParamsAkcelerometrImmobilityPerid.Value;
            nudAGDeviceParamsAkcelerometrMandownPrealarm.Maximum = nudAGDeviceParamsAkcelerometrImmobilityPerid.Value;
        }

        private void nudAGDeviceParamsAkcelerometrMandownPrealarm_ValueChanged(object sender, EventArgs e)
        {
            // A zero prealarm clears its checkbox, whose handler then disables this counter.
            // Lowering the period to 0 also reaches this point through the period handler's clamp.
            if (nudAGDeviceParamsAkcelerometrMandownPrealarm.Value == 0)
                chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked = false;
        }

        private void chkAGDeviceParamsAkcelerometrTiltPrealarm_CheckedChanged(object sender, EventArgs e)
        {
            // Follows the same rule as the MANDOWN prealarm, but tied to the TILT checkbox and the
            // tilt prealarm counter.
            nudAGDeviceParamsAkcelerometrTiltPrealarm.Enabled = chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked && chkAGDeviceParamsAkcelerometrTILT.Checked;
            if (nudAGDeviceParamsAkcelerometrTiltPrealarm.Enabled && nudAGDeviceParamsAkcelerometrTiltPrealarm.Value == 0)
                nudAGDeviceParamsAkcelerometrTiltPrealarm.Value = Math.Min(5m, nudAGDeviceParamsAkcelerometrTiltPrealarm.Maximum);
        }

        private void nudAGDeviceParamsAkcelerometrDeviationDeviationTime_ValueChanged(object sender, EventArgs e)
        {
            // Uses the same clamping as the immobility period, with the deviation time as the tilt
            // prealarm's upper bound.
            if (nudAGDeviceParamsAkcelerometrTiltPrealarm.Value > nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Value)
                nudAGDeviceParamsAkcelerometrTiltPrealarm.Value = nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Value;
            nudAGDeviceParamsAkcelerometrTiltPrealarm.Maximum = nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Value;
        }

        private void nudAGDeviceParamsAkcelerometrTiltPrealarm_ValueChanged(object sender, EventArgs e)
        {
            // A zero tilt prealarm clears its checkbox, which disables the counter again.
            if (nudAGDeviceParamsAkcelerometrTiltPrealarm.Value == 0)
                chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked = false;
        }

        private void btnAGMonitEventHighPriorityClearOn_Click(object sender, EventArgs e)
        {
            // Passes column 3 and false to the checkbox helper for the monitoring grid.
            SetAGValueInCheckBoxInDgv(dgvAGMonitoring, 3, false);
        }

        /// <summary>
		/// Shows the <code>frmServiceSettings</code> form.
		/// </summary>
		private void serviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the service settings dialog modally; nothing from it is read back here.
            new ProgramatorLX.Forms.frmServiceSettings().ShowDialog();
        }

        /// <summary>
        /// Selects event MANDOWN in Monitoring tab when user clicks the link
        /// </summary>
        private void linkAGDeviceParamsAkcelerometrMANDOWN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Switches to the monitoring events sub-tab first, so the grid is visible when its
            // current cell moves.
            tabControl.SelectedTab = tabAGMonitoring;
            tabControlAGMonitoring.SelectedTab = tabSubTabAGMonitoringEvents;
            int iRow, iColumn;
            // If no row matches the pair 20 and 6, the tabs are still switched but the current
            // cell is unchanged.
            if (EventOptions.GetIndexByTypeAndNumber(dgvAGMonitoring, 20, 6, out iRow, out iColumn))
                dgvAGMonitoring.CurrentCell = dgvAGMonitoring.Rows[iRow].Cells[0];
        }
        /// <summary>
        /// Selects event TILT in Monitoring tab when user clicks the link
        /// </summary>
        private void linkAGDeviceParamsAkcelerometrTILT_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tabControl.SelectedTab = tabAGMonitoring;
            tabControlAGMonitoring.SelectedTab = tabSubTabAGMonitoringEvents;
            int iRow, iColumn;
            // Uses the same lookup as the MANDOWN link, with 7 instead of 6 as the second number.
            if (EventOptions.GetIndexByTypeAndNumber(dgvAGMonitoring, 20, 7, out iRow, out iColumn))
                dgvAGMonitoring.CurrentCell = dgvAGMonitoring.Rows[iRow].Cells[0];
        }

        /// <summary>
        /// Shows the <code>frmNewsViewer</code> form.
        /// </summary>
        private void aktualizacjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The news viewer receives the application settings and is shown modally.
            new ProgramatorLX.Forms.frmNewsViewer(this._appSettings).ShowDialog();
        }
        private void rbtAccStaticEX20_CheckedChanged(object sender, EventArgs e)
        {
            // The address, mask and gateway fields, with their labels, are editable only while the
            // static option is checked.
            lblAccAddressEX20.Enabled = txtAccAddressEX20.Enabled = lblAccMaskEX20.Enabled = txtAccMaskEX20.Enabled =
            lblAccGateEX20.Enabled = txtAccGateEX20.Enabled = rbtAccStaticEX20.Checked;
        }
        private void txtAccIPSecEX20_TextChanged(object sender, EventArgs e)
        {
            // Works on whichever textbox raised the event, and the formatter receives that box by
            // reference.
            TextBox txtBox = (TextBox)sender;
            Functions.TextFormatHostIP(ref txtBox);
            // The secondary-server port, timing, repeat and disconnect controls are enabled only
            // while the formatted text is not blank.
            bool bIsEnabled = txtBox.Text.Trim().Length > 0;
            lblAccServerPortSecEX20.Enabled = txtAccServerPortSecEX20.Enabled =
            chkAccTryFromFirstIPEX20.Enabled =
            lblAccTimeModeSecEX20.Enabled = nudAccTimeModeSecEX20.Enabled =
            lblAccIPRepeatEX20.Enabled = nudAccIPRepeatEX20.Enabled =
            lblAccIPRepeatSecEX20.Enabled = nudAccIPRepeatSecEX20.Enabled =
            nudDisconnectSecAfterEX20.Enabled = chkDisconnectSecAfterEX20.Enabled = bIsEnabled;
        }

        private void linkAGSpeakRestoreDefaults_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Calls PrepareAGTabDeviceParametersMicSpk with true for ActiveGuard devices, or when
            // RFID is not disabled.
            PrepareAGTabDeviceParametersMicSpk(_lxConfiguration.DeviceType == ENDeviceType.ActiveGuard || !this._lxConfiguration.hasRFIDDisabled);
        }

        private void linkAGMonitoringRestoreDefaults_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reinitializes the monitoring grid from the event options selected for the device
            // type and the RFID flag.
            AGDevice.getEventOptions(_appSettings._AGAllEvents, _lxConfiguration.DeviceType, _lxConfiguration.hasRFIDDisabled).Initialize_Grid_GUI(dgvAGMonitoring, _ResourceManager,GetCultureInfo());
        }

        private void frmProgLX_Shown(object sender, EventArgs e)
        {
            // GetCommandLineArgs puts the program path at index 0, so a length above 1 means there
            // is at least one user argument.
            string[] args = System.Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                String arg1 = args[1];
                // The file branch takes a .emi path only when it is the sole argument, and a .cmi
                // or .efi path whenever it is the first argument. Everything else is parsed as
                // key=value switches.
                if ((args.Length == 2 && arg1.EndsWith(".emi", StringComparison.InvariantCultureIgnoreCase)) ||
                        arg1.EndsWith(".cmi", StringComparison.InvariantCultureIgnoreCase) ||
                        arg1.EndsWith(".efi", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (arg1.EndsWith(".emi", StringComparison.InvariantCultureIgnoreCase) || arg1.EndsWith(".cmi", StringComparison.InvariantCultureIgnoreCase))
                    {//Open the library ExtendedLibrary (*.emi)
                        // ReadFromFile returns null on success, and only then are the last opened
                        // file and folder remembered; otherwise its text is shown as a warning.
                        string error = this.ReadFromFile(arg1);
                        if (error == null)
                        {//ok
                            this._appSettings.LastOpenedFile = arg1;
                            this._appSettings.LastUsedPath = Path.GetDirectoryName(arg1);
                        }
                        else
                            Functions.ShowWarningMessage(error, ResourceConstans.Read);
                    }
                    else if (arg1.EndsWith(".efi", StringComparison.InvariantCultureIgnoreCase))
                    {///set Firmware file *.efi path
                        // A firmware file only preselects the firmware tab and path and enables
                        // the start button; nothing starts by itself.
                        this.tabControl.SelectedTab = this.tabFirmware;
                        this.txtFirmwareFile.Text = this._FirmwareFile = arg1;
                        this.btnFirmStart.Enabled = true;
                    }
                }
                else
                {
                    string eMode = null;
                    string strCode = null;
                    string strConn = null;
                    string strMode = null;
                    string strPhone = null;
                    // Keys match case-insensitively but values keep their case, and a repeated key
                    // keeps its last value; for example, -CODE=Ab1 gives Ab1.
                    for (int i = 1; i < args.Length; ++i)
                    {
                        string arg = args[i];
                        string argLower = arg.ToLower();
                        if (argLower.StartsWith("-device="))
                            eMode = arg.Substring("-device=".Length);
                        else if (argLower.StartsWith("-code="))
                            strCode = arg.Substring("-code=".Length);
                        else if (argLower.StartsWith("-conn="))
                            strConn = arg.Substring("-conn=".Length);
                        else if (argLower.StartsWith("-mode="))
                            strMode = arg.Substring("-mode=".Length);
                        else if (argLower.StartsWith("-phone="))
                            strPhone = arg.Substring("-phone=".Length);
                        else if (argLower.Equals("-askforclose=false"))
                            this._bAskForClose = false;
                    }
                    // The collected values are passed to frmReadWrite before any read starts. A
                    // connection setting takes precedence, and a mode is ignored when -conn is
                    // present.
                    if (strCode != null)
                        frmReadWrite.setLastCode(strCode);
                    if (strPhone != null)
                        frmReadWrite.setLastPhone(strPhone);
                    if (strConn != null)
                        frmReadWrite.setConn(strConn);
                    else if (strMode != null)
                        frmReadWrite.setMode(strMode);

                    // A device switch must split on '#' into exactly two parts: a known device
                    // type and a whole number. For example, A#17 gives "A" and 17. Anything else
                    // is ignored and no read starts, even when other switches were given.
                    if ((eMode != null) && (eMode.Trim().Length > 0))
                    {//[RFM4, rev2.0_1224]
                        string[] arrMode = eMode.Split(new char[] { '#' });
                        if (arrMode.Length == 2)
                        {
                            ENDeviceType type = ENDeviceTypeConverter.ToDeviceType(arrMode[0]);
                            if (type != ENDeviceType.NONE)
                            {
                                long l;
                                if (long.TryParse(arrMode[1], out l))
                                {
                                    frmReadWrite.setLastDeviceType(type, l);
                                    ActionRead(null, null);
                                }
                            }
                        }//else invalid arg mode
                    }
                    else
                    {
                        // Without a device switch, a phone alone starts a read and selects
                        // "[MODEM]" when no connection was given; a code, connection or mode alone
                        // also starts a read.
                        if (strPhone != null)
                        {
                            if (strConn == null)
                                frmReadWrite.setMode("[MODEM]");
                            ActionRead(null, null);
                        }
                        else if ((strCode != null) || (strConn != null) || (strMode != null))
                            ActionRead(null, null);
                    }
                }
            }
        }
    }
}
