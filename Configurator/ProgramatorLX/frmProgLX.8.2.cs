/*
 * Maintains the notification phone list, kept in step between the dgvPhoneNotifyExt grid and
 * _lxConfiguration.PhoneNumberNotify, and the per-event SMS message grid. A phone or name edit
 * passes through CellBeginEdit, CellValidating and CellEndEdit. Validation rejects empty or
 * duplicate values, and end-edit writes the grid back and renames the user in ExtGroupNotify when
 * the name changed. The add and remove buttons detach the validating handler while the shared
 * helpers change rows, reattach it afterwards, and refresh the group view. The SMS grid handler
 * blocks re-entry with a flag, copies row 0 to all rows in copy mode, and shortens text when the
 * total message budget is exceeded.
 */
using Functions = Configurator.Functions;
using System;
using System.Windows.Forms;
using System.Drawing;
using Memory;

namespace ProgramatorLX
{
    partial class frmProgLX
    {
        #region Powiadamianie telefonów
        /*
         * Powiadamianie telefonów - START
         */
        private void dgvPhoneNotifyExt_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Header events (row -1) are ignored.
            if (e.RowIndex < 0) return;
            PhoneCellBegindEdit(ref dgvPhoneNotifyExt, ref e);
        }

        private void dgvPhoneNotifyExt_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Read before PhoneCellEndEdit runs and then compared with the cell's final text. Only
            // a real change renames group members and refreshes the group view.
            String sLastValue = _LastGridStringValue;
            PhoneCellEndEdit(ref _lxConfiguration.PhoneNumberNotify, ref dgvPhoneNotifyExt, colPhoneNotifyExt, colPhoneNotifyNameExt, e);
            String newVal = dgvPhoneNotifyExt.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
            if (!sLastValue.Equals(newVal))
            {
                // Only a change in the name column renames the user in every notify group. A
                // change in the number column just refreshes the view.
                if (e.ColumnIndex == colPhoneNotifyNameExt.Index)
                {
                    _lxConfiguration.ExtGroupNotify.renameUserName(sLastValue, newVal);
                }
                RefreshExtGroupView();
            }
        }

        private void dgvPhoneNotifyExt_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // A value that is empty after trimming is rejected, and e.Cancel keeps the editor open
            // until it is corrected.
            String sVal = e.FormattedValue.ToString().Trim();
            if (sVal.Length == 0)
            {
                Functions.ShowWarningMessage(ResourceConstans.EntryCouldNotBeEmpty, ResourceConstans.EntryModify);
                e.Cancel = true;
            }
            else
            {
                // Numbers are formatted before the duplicate check, so two typings of the same
                // number that format alike count as duplicates.
                if (e.ColumnIndex == colPhoneNotifyExt.Index) sVal = Functions.TextFormatPhone(sVal);
                if (valueAlreadyExists(dgvPhoneNotifyExt, e.ColumnIndex, e.RowIndex, sVal))
                {
                    Functions.ShowWarningMessage(ResourceConstans.EntryAlreadyExists, ResourceConstans.EntryModify);
                    e.Cancel = true;
                }
            }
            // An accepted name edit is written to the configuration during validation. This is
            // done through a cell-event argument built for the same cell.
            if (e.Cancel == false && e.ColumnIndex == colPhoneNotifyNameExt.Index)
            {
                DataGridViewCellEventArgs e2names = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
                PhoneCellEndEdit(ref _lxConfiguration.PhoneNumberNotify, ref dgvPhoneNotifyExt, colPhoneNotifyExt, colPhoneNotifyNameExt, e2names);
            }
        }

        private void dgvPhoneNotifyExt_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Numbers go through TextFormatPhone, and names through TextFormatASCI with a
                // 32-character limit.
                if (e.ColumnIndex == colPhoneNotifyExt.Index) dgvPhoneNotifyExt[e.ColumnIndex, e.RowIndex].Value = Functions.TextFormatPhone(dgvPhoneNotifyExt[e.ColumnIndex, e.RowIndex].FormattedValue.ToString());
                else if (e.ColumnIndex == colPhoneNotifyNameExt.Index) dgvPhoneNotifyExt[e.ColumnIndex, e.RowIndex].Value = Functions.TextFormatASCI(dgvPhoneNotifyExt[e.ColumnIndex, e.RowIndex].FormattedValue.ToString(),32);
            }
        }

        private void btnRestPhoneNotifyAddExt_Click(object sender, EventArgs e)
        {
            // Validation is detached while AddNewPhoneToArray changes the grid, so inserting rows
            // and moving the current cell cannot raise empty or duplicate warnings. 128 is the
            // list capacity passed to the helper.
            dgvPhoneNotifyExt.CellValidating -= new System.Windows.Forms.DataGridViewCellValidatingEventHandler(dgvPhoneNotifyExt_CellValidating);
            Boolean bAdded = AddNewPhoneToArray(txtRestPhoneNotifyNumberPhoneExt.Text, txtRestPhoneNotifyNumberNameExt.Text, _lxConfiguration.PhoneNumberNotify, colPhoneNotifyExt, colPhoneNotifyNameExt, 128, btnRestPhoneNotifyAddExt, btnRestPhoneNotifyRemoveExt, btnRestPhoneNotifyRemoveAllExt, dgvPhoneNotifyExt);
            dgvPhoneNotifyExt.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(dgvPhoneNotifyExt_CellValidating);
            RefreshExtGroupView();
            // Only a successful add moves the current cell to the last row and clears the inputs.
            // After a failed add, the typed text stays in place for correction.
            if (bAdded)
            {
                dgvPhoneNotifyExt.CurrentCell = dgvPhoneNotifyExt[0, dgvPhoneNotifyExt.Rows.Count - 1];
                txtRestPhoneNotifyNumberPhoneExt.Text = "";
                txtRestPhoneNotifyNumberNameExt.Text = "";
            }
        }

        private void btnRestPhoneNotifyRemoveExt_Click(object sender, EventArgs e)
        {
            if (dgvPhoneNotifyExt.SelectedRows.Count == 0)
                return;
            // The loop removes each selected name from every group before the rows go. It also
            // brings iPrev down to the lowest selected index.
            int iPrev = dgvPhoneNotifyExt.SelectedRows[0].Index;
            foreach (DataGridViewRow row in dgvPhoneNotifyExt.SelectedRows)
            {
                String sName = row.Cells[colPhoneNotifyNameExt.Index].FormattedValue.ToString();
                foreach (ExtGroup group in _lxConfiguration.ExtGroupNotify)
                {
                    group.removeUser(sName);
                }
                if (iPrev > row.Index) iPrev = row.Index;
            }
            dgvPhoneNotifyExt.CellValidating -= new System.Windows.Forms.DataGridViewCellValidatingEventHandler(dgvPhoneNotifyExt_CellValidating);
            RemoveSelectedPhones(128, _lxConfiguration.PhoneNumberNotify, colPhoneNotifyExt, colPhoneNotifyNameExt, btnRestPhoneNotifyAddExt, btnRestPhoneNotifyRemoveExt, btnRestPhoneNotifyRemoveAllExt, dgvPhoneNotifyExt);
            dgvPhoneNotifyExt.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(dgvPhoneNotifyExt_CellValidating);
            if (dgvPhoneNotifyExt.RowCount > 0)
            {
                // Selects the row just above the lowest removed index if it still exists,
                // otherwise the first row. For example, removing rows 3 and 4 of six selects row
                // 2, and removing row 0 selects the new row 0.
                if (0 < iPrev && iPrev - 1 < dgvPhoneNotifyExt.RowCount) dgvPhoneNotifyExt.CurrentCell = dgvPhoneNotifyExt[0, iPrev - 1];
                else dgvPhoneNotifyExt.CurrentCell = dgvPhoneNotifyExt[0, 0];
            }
            RefreshExtGroupView();
        }

        private void btnRestPhoneNotifyRemoveAllExt_Click(object sender, EventArgs e)
        {
            dgvPhoneNotifyExt.CellValidating -= new System.Windows.Forms.DataGridViewCellValidatingEventHandler(dgvPhoneNotifyExt_CellValidating);
            // Groups are emptied and the SMS table is refreshed only when RemoveAllPhones returns
            // true.
            if (RemoveAllPhones(_lxConfiguration.PhoneNumberNotify, colPhoneNotifyExt, colPhoneNotifyNameExt, btnRestPhoneNotifyAddExt, btnRestPhoneNotifyRemoveExt, btnRestPhoneNotifyRemoveAllExt, dgvPhoneNotifyExt))
            {
                foreach (ExtGroup group in _lxConfiguration.ExtGroupNotify)
                {
                    group.removeUsers();
                }
                RefreshExtGroupView();
                RefreshSMSTableNew();
            }
            dgvPhoneNotifyExt.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(dgvPhoneNotifyExt_CellValidating);
        }
        /*
        * Powiadamianie telefonów - END
        */
        #endregion

        private void dgvPhoneNotifyEventsExt_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While this handler writes cells it sets dgvPhoneNotifyEventsExt_CellValueChanging,
            // so the CellValueChanged events caused by those writes return at once.
            if (e.RowIndex < 0 || dgvPhoneNotifyEventsExt_CellValueChanging) return;
            _bIsSMSTableChanged = true;
            dgvPhoneNotifyEventsExt_CellValueChanging = true;
            DataGridViewCell cellEdited = dgvPhoneNotifyEventsExt.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Column 1 holds the send checkbox and column 2 the message text. When copy mode is on
            // and row 0 is edited, the checkbox state is copied to all rows and each text cell is
            // enabled or disabled. Otherwise only the edited row's text cell changes.
            if (e.ColumnIndex == 1)
            {
                if (chkSMSEventsCopyMessagesExt.Checked && e.RowIndex == 0)
                {
                    foreach (DataGridViewRow tmp in dgvPhoneNotifyEventsExt.Rows)
                    {
                        DataGridViewCell check = tmp.Cells[e.ColumnIndex];
                        DataGridViewCell text = tmp.Cells[e.ColumnIndex + 1];
                        if (check != cellEdited) check.Value = cellEdited.Value;
                        Boolean bTmp = true;
                        // Comparing true with the object Value means a null or false value
                        // disables the text cell.
                        if (bTmp.Equals(cellEdited.Value)) Enable(text);
                        else Disable(text);
                    }
                }
                else
                {
                    DataGridViewCell text = dgvPhoneNotifyEventsExt.Rows[e.RowIndex].Cells[e.ColumnIndex + 1];
                    if (true.Equals(cellEdited.Value)) Enable(text);
                    else Disable(text);
                }
            }
            else if (e.ColumnIndex == 2)
            {
                // Message text is limited to 128 characters before it is copied or saved.
                cellEdited.Value = Functions.TextFormatASCI(cellEdited.Value as String, 128);
                if (chkSMSEventsCopyMessagesExt.Checked && e.RowIndex == 0)
                {
                    foreach (DataGridViewRow tmp in dgvPhoneNotifyEventsExt.Rows)
                    {
                        DataGridViewCell text = tmp.Cells[e.ColumnIndex];
                        if (text != cellEdited) text.Value = cellEdited.Value;
                    }
                }
                // Saved first so that getLenLeft counts the new text against the total budget.
                SaveSMSDatasetPhoneMsg(_SMS_LastNode);

                int iLenLeft = _lxConfiguration.smsNotifications.getLenLeft();
                // A negative iLenLeft is how far the total is over budget, and the edited text is
                // shortened by that amount. For example, a 40-character text with iLenLeft -5 is
                // cut to 35, and row 0's copies follow in copy mode.
                if (iLenLeft < 0)
                {
                    _bIsSMSTableChanged = true;
                    cellEdited.Value = Functions.TextFormatASCI(cellEdited.Value as String, cellEdited.FormattedValue.ToString().Length + iLenLeft);
                    if (chkSMSEventsCopyMessagesExt.Checked && e.RowIndex == 0)
                    {
                        foreach (DataGridViewRow tmp in dgvPhoneNotifyEventsExt.Rows)
                        {
                            DataGridViewCell text = tmp.Cells[e.ColumnIndex];
                            if (text != cellEdited) text.Value = cellEdited.Value;
                        }
                    }
                }
            }
            // Saves again, so any shortening is stored, then refreshes the SMS table.
            SaveSMSDatasetPhoneMsg(_SMS_LastNode);
            RefreshSMSTableNew(true,false);
            dgvPhoneNotifyEventsExt_CellValueChanging = false;
        }

        private void dgvPhoneNotifyEventsExt_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the edit as soon as the cell becomes dirty, so a checkbox click raises
            // CellValueChanged at once instead of when the cell loses focus.
            if (dgvPhoneNotifyEventsExt.IsCurrentCellDirty)
            {
                dgvPhoneNotifyEventsExt.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Makes the cell editable and restores the system window and highlight colours.
        /// </summary>
        private void Enable(DataGridViewCell cell)
        {
            cell.ReadOnly = false;
            cell.Style.BackColor = SystemColors.Window;
            cell.Style.ForeColor = SystemColors.WindowText;
            cell.Style.SelectionBackColor = SystemColors.Highlight;
            cell.Style.SelectionForeColor = SystemColors.HighlightText;
        }
    }
}
