/*
 * Handles events for part of a device configuration form, keeping its controls and the shared
 * _lxConfiguration object in step. Checkboxes switch their paired numeric fields and date pickers
 * on or off. The I/O handlers keep each input in one role at a time: a part's arming input, or a
 * checked input of part 1 or part 2. The group handlers add, rename and remove external
 * notification groups and their users, then call RefreshSMSTableNew and RefreshSMSForwardGroups.
 * The RS232 forwarding grid adds and releases each message through smsNotifications.changeMessage,
 * and _LastGridStringValue carries a cell's old text from CellBeginEdit to CellEndEdit.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;



using System.Xml.Serialization;
using ProgramatorLX.Properties;
using ProgramatorLX.Forms.Controls;
using System.Management;


namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        /// <summary>
        /// Ustawia właściwości dla wybranej komórki: Możliwość edycji, kolor komórki
        /// </summary>
        /// <param name="cell">Komórka do ustawienia</param>
        void Disable(DataGridViewCell cell)
        {
            // All four colours are set to ButtonFace, so the text matches the background even when
            // the cell is selected and the cell looks blank as well as read-only.
            cell.ReadOnly = true;
            cell.Style.BackColor = SystemColors.ButtonFace;
            cell.Style.ForeColor = SystemColors.ButtonFace;
            cell.Style.SelectionBackColor = SystemColors.ButtonFace;
            cell.Style.SelectionForeColor = SystemColors.ButtonFace;
        }
        /// <summary>
        /// The date picker can be used only while the checkbox is checked; unchecking only greys it
        /// out and keeps its value.
        /// </summary>
        private void chkSMSEventsUserSMSTestExt_CheckedChanged(object sender, EventArgs e)
        {
            dtpSMSEventsUserSMSTestExt.Enabled = chkSMSEventsUserSMSTestExt.Checked;
        }
        /// <summary>
        /// Sorting moves rows together with their header values, so every header is rewritten with
        /// its new 1-based position, e.g. the row now at index 0 shows "1".
        /// </summary>
        private void dgvPhoneNotifyExt_Sorted(object sender, EventArgs e)
        {
            // The `as` cast yields null for any sender that is not a DataGridView, so this handler
            // must only be attached to grids.
            foreach (DataGridViewRow row in (sender as DataGridView).Rows)
                row.HeaderCell.Value = (row.Index + 1).ToString();
        }
        private void chkEX201PVBadCodesLimit_CheckedChanged(object sender, EventArgs e)
        {
            nudEX201PVBadCodesLimit.Enabled = chkEX201PVBadCodesLimit.Checked;
        }

        #region I/O - Bramy
        /// <summary>
        /// Each delay checkbox only toggles its numeric field; the arm-input handlers below also
        /// recompute these fields and require the checkbox itself to be enabled.
        /// </summary>
        private void chkIOPart1ArmDelay_CheckedChanged(object sender, EventArgs e)
        {
            nudIOPart1ArmDelay.Enabled = chkIOPart1ArmDelay.Checked;
        }
        private void chkIOPart1DisarmDelay_CheckedChanged(object sender, EventArgs e)
        {
            nudIOPart1DisarmDelay.Enabled = chkIOPart1DisarmDelay.Checked;
        }
        private void chkIOPart2ArmDelay_CheckedChanged(object sender, EventArgs e)
        {
            nudIOPart2ArmDelay.Enabled = chkIOPart2ArmDelay.Checked;
        }
        private void chkIOPart2DisarmDelay_CheckedChanged(object sender, EventArgs e)
        {
            nudIOPart2DisarmDelay.Enabled = chkIOPart2DisarmDelay.Checked;
        }

        /// <summary>
        /// Rebuilds the whole exclusivity state from scratch rather than applying a difference.
        /// Part 2's combo gets disabled entries for part 1's arming input and for every input
        /// checked in either list. Part 1's controls depend on whether an arming input is chosen.
        /// Both input lists and both delayed lists are then recomputed. Part 1's own combo is
        /// rebuilt only by the part 2 handler below.
        /// </summary>
        private void cmbexIOPart1ArmInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing selection becomes "", which every later step treats as "no arming input".
            string part1ArmInput = cmbexIOPart1ArmInput.SelectedItem != null ? cmbexIOPart1ArmInput.SelectedItem.ToString() : "";
            string part2ArmInput = cmbexIOPart2ArmInput.SelectedItem != null ? cmbexIOPart2ArmInput.SelectedItem.ToString() : "";

            cmbexIOPart2ArmInput.DisabledItems.Clear();
            // The empty string is never added as a disabled entry.
            if (part1ArmInput.Length > 0) cmbexIOPart2ArmInput.DisabledItems.Add(part1ArmInput);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart1Inputs.CheckedItems)
                cmbexIOPart2ArmInput.DisabledItems.Add(it.Text);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart2Inputs.CheckedItems)
                cmbexIOPart2ArmInput.DisabledItems.Add(it.Text);

            // A chained assignment: the part 1 input list, delayed list and both delay checkboxes
            // are enabled only while part 1 has an arming input.
            chklstIOPart1Inputs.Enabled = chklstIOPart1InputsDelayed.Enabled = chkIOPart1ArmDelay.Enabled = chkIOPart1DisarmDelay.Enabled = part1ArmInput.Length > 0;
            // A numeric field is usable only if its checkbox is both enabled and checked, so
            // clearing the arming input greys it out whatever the checkbox state.
            nudIOPart1ArmDelay.Enabled = chkIOPart1ArmDelay.Enabled && chkIOPart1ArmDelay.Checked;
            nudIOPart1DisarmDelay.Enabled = chkIOPart1DisarmDelay.Enabled && chkIOPart1DisarmDelay.Checked;

            // All items are enabled first, then each input already used elsewhere is disabled:
            // both arming inputs and whatever is checked in part 2's list.
            chklstIOPart1Inputs.setItemsEnabled(true);
            chklstIOPart1Inputs.setItemEnabled(part1ArmInput, false);
            chklstIOPart1Inputs.setItemEnabled(part2ArmInput, false);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart2Inputs.CheckedItems)
                chklstIOPart1Inputs.setItemEnabled(it.Text, false);

            // A delayed list starts fully disabled. It then enables only the inputs checked in the
            // matching list, copying their enabled state. That state is read after the steps
            // above, so an input that was checked and has just become an arming input stays
            // disabled here.
            chklstIOPart1InputsDelayed.setItemsEnabled(false);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart1Inputs.CheckedItems)
                chklstIOPart1InputsDelayed.setItemEnabled(it.Text, it.Enabled);

            chklstIOPart2Inputs.setItemsEnabled(true);
            chklstIOPart2Inputs.setItemEnabled(part1ArmInput, false);
            chklstIOPart2Inputs.setItemEnabled(part2ArmInput, false);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart1Inputs.CheckedItems)
                chklstIOPart2Inputs.setItemEnabled(it.Text, false);

            chklstIOPart2InputsDelayed.setItemsEnabled(false);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart2Inputs.CheckedItems)
                chklstIOPart2InputsDelayed.setItemEnabled(it.Text, it.Enabled);
        }
        /// <summary>
        /// Mirror of the part 1 handler. It rebuilds part 1's combo disabled entries and enables
        /// part 2's controls. The four list steps are the same as in the part 1 handler, so either
        /// combo change leaves the lists in one consistent state.
        /// </summary>
        private void cmbexIOPart2ArmInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            string part1ArmInput = cmbexIOPart1ArmInput.SelectedItem != null ? cmbexIOPart1ArmInput.SelectedItem.ToString() : "";
            string part2ArmInput = cmbexIOPart2ArmInput.SelectedItem != null ? cmbexIOPart2ArmInput.SelectedItem.ToString() : "";

            cmbexIOPart1ArmInput.DisabledItems.Clear();
            if (part2ArmInput.Length > 0) cmbexIOPart1ArmInput.DisabledItems.Add(part2ArmInput);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart1Inputs.CheckedItems)
                cmbexIOPart1ArmInput.DisabledItems.Add(it.Text);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart2Inputs.CheckedItems)
                cmbexIOPart1ArmInput.DisabledItems.Add(it.Text);

            chklstIOPart2Inputs.Enabled = chklstIOPart2InputsDelayed.Enabled = chkIOPart2ArmDelay.Enabled = chkIOPart2DisarmDelay.Enabled = part2ArmInput.Length > 0;
            nudIOPart2ArmDelay.Enabled = chkIOPart2ArmDelay.Enabled && chkIOPart2ArmDelay.Checked;
            nudIOPart2DisarmDelay.Enabled = chkIOPart2DisarmDelay.Enabled && chkIOPart2DisarmDelay.Checked;

            chklstIOPart1Inputs.setItemsEnabled(true);
            chklstIOPart1Inputs.setItemEnabled(part1ArmInput, false);
            chklstIOPart1Inputs.setItemEnabled(part2ArmInput, false);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart2Inputs.CheckedItems)
                chklstIOPart1Inputs.setItemEnabled(it.Text, false);

            chklstIOPart1InputsDelayed.setItemsEnabled(false);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart1Inputs.CheckedItems)
                chklstIOPart1InputsDelayed.setItemEnabled(it.Text, it.Enabled);

            chklstIOPart2Inputs.setItemsEnabled(true);
            chklstIOPart2Inputs.setItemEnabled(part1ArmInput, false);
            chklstIOPart2Inputs.setItemEnabled(part2ArmInput, false);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart1Inputs.CheckedItems)
                chklstIOPart2Inputs.setItemEnabled(it.Text, false);

            chklstIOPart2InputsDelayed.setItemsEnabled(false);
            foreach (CheckedListBoxEx.CheckedListBoxItem it in chklstIOPart2Inputs.CheckedItems)
                chklstIOPart2InputsDelayed.setItemEnabled(it.Text, it.Enabled);
        }

        /// <summary>
        /// ItemCheck is raised before the check state changes, so the transition is read from
        /// CurrentValue and NewValue. Checking an input blocks it in both arming combos and in part
        /// 2's list, and opens it in part 1's delayed list. Unchecking undoes those four steps.
        /// Transitions to or from Indeterminate change nothing.
        /// </summary>
        private void chklstIOPart1Inputs_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Every item in the list is expected to be a CheckedListBoxItem; anything else makes
            // item null.
            CheckedListBoxEx.CheckedListBoxItem item = chklstIOPart1Inputs.Items[e.Index] as CheckedListBoxEx.CheckedListBoxItem;
            if (e.NewValue == CheckState.Checked && e.CurrentValue == CheckState.Unchecked)
            {
                cmbexIOPart1ArmInput.DisabledItems.Add(item.Text);
                cmbexIOPart2ArmInput.DisabledItems.Add(item.Text);
                chklstIOPart2Inputs.setItemEnabled(item.Text, false);
                chklstIOPart1InputsDelayed.setItemEnabled(item.Text, true);
            }
            else if (e.NewValue == CheckState.Unchecked && e.CurrentValue == CheckState.Checked)
            {
                cmbexIOPart1ArmInput.DisabledItems.Remove(item.Text);
                cmbexIOPart2ArmInput.DisabledItems.Remove(item.Text);
                chklstIOPart2Inputs.setItemEnabled(item.Text, true);
                chklstIOPart1InputsDelayed.setItemEnabled(item.Text, false);
            }    
        }
        /// <summary>
        /// Mirror of the part 1 handler with the roles of the two lists swapped.
        /// </summary>
        private void chklstIOPart2Inputs_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBoxEx.CheckedListBoxItem item = chklstIOPart2Inputs.Items[e.Index] as CheckedListBoxEx.CheckedListBoxItem;
            if (e.NewValue == CheckState.Checked && e.CurrentValue == CheckState.Unchecked)
            {
                cmbexIOPart1ArmInput.DisabledItems.Add(item.Text);
                cmbexIOPart2ArmInput.DisabledItems.Add(item.Text);
                chklstIOPart1Inputs.setItemEnabled(item.Text, false);
                chklstIOPart2InputsDelayed.setItemEnabled(item.Text, true);
            }
            else if (e.NewValue == CheckState.Unchecked && e.CurrentValue == CheckState.Checked)
            {
                cmbexIOPart1ArmInput.DisabledItems.Remove(item.Text);
                cmbexIOPart2ArmInput.DisabledItems.Remove(item.Text);
                chklstIOPart1Inputs.setItemEnabled(item.Text, true);
                chklstIOPart2InputsDelayed.setItemEnabled(item.Text, false);
            }
        }
        #endregion

        #region Grupy
        /// <summary>
        /// Validates a group rename, then applies it everywhere the name is stored. A null label
        /// (edit left without a change) or a blank label cancels the edit. So does a label that,
        /// once trimmed, matches another item; the comparison is case-sensitive. So does an item
        /// with no matching group.
        /// </summary>
        private void lstGroupsExt_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label == null || e.Label.Trim().Length == 0)
            {
                e.CancelEdit = true;
                return;
            }

            foreach (ListViewItem it in lstGroupsExt.Items)
                if (e.Item != it.Index && it.Text.Equals(e.Label.Trim()))
                {
                    e.CancelEdit = true;
                    return;
                }

            // The item still shows the old name at this point, so it is used to find the group.
            Memory.ExtGroup extGroup = _lxConfiguration.ExtGroupNotify.getGroupByName(lstGroupsExt.Items[e.Item].Text);
            if (extGroup == null)
            {
                e.CancelEdit = true;
                return;
            }

            string txt = e.Label.Trim();
            string oldValue = extGroup.getName();
            // When the label had surrounding spaces, the trimmed text is written to the item and
            // the edit is cancelled so the ListView does not put back the untrimmed label, e.g. "
            // Alarm " ends as "Alarm". The rename still goes ahead.
            if (!txt.Equals(e.Label))
            {
                lstGroupsExt.Items[e.Item].Text = txt;
                e.CancelEdit = true;
            }
            // Forward entries and RS232 rows are renamed before RefreshSMSForwardGroups runs,
            // because that refresh deletes RS232 rows whose group name no longer resolves.
            _lxConfiguration.smsNotifications.changeNumber(oldValue, txt);
            extGroup.setName(txt);
            RenameSMSForwardGroups(oldValue, txt);
            RefreshSMSTableNew();
            RefreshSMSForwardGroups();
        }
        /// <summary>
        /// Index 1 of each forwarding entry and column 1 of each RS232 row hold a group name;
        /// matching ones are overwritten in place.
        /// </summary>
        void RenameSMSForwardGroups(string oldValue, string newValue)
        {
            foreach (string[] strTab in _lxConfiguration.PhoneNumberSMSForward)
            {
                if (oldValue.Equals(strTab[1]))
                    strTab[1] = newValue;
            }

            foreach (DataGridViewRow row in dgvSMSForwardRS232Ext.Rows)
                if (row.Cells[1].FormattedValue.ToString().Equals(oldValue))
                    row.Cells[1].Value = newValue;
        }
        /// <summary>
        /// Removes every forwarding entry that points at the group. The index advances only when
        /// nothing is removed, so adjacent matches are not skipped: removing A from [A, A, B]
        /// leaves [B] with i staying at 0 twice. The dgvSMSForwardExt grid is not touched here.
        /// </summary>
        void RemoveSMSForwardGroups(string oldValue)
        {
            int i = 0;
            while (i < _lxConfiguration.PhoneNumberSMSForward.Count)
            {
                string[] strTab = (string[])_lxConfiguration.PhoneNumberSMSForward[i];
                if (oldValue.Equals(strTab[1]))
                    _lxConfiguration.PhoneNumberSMSForward.RemoveAt(i);
                else
                    i++;
            }
        }

        /// <summary>
        /// The Add button needs a non-blank name and fewer than 16 groups.
        /// </summary>
        private void txtGroupExtName_TextChanged(object sender, EventArgs e)
        {
            TextASCI_TextChanged(sender, e);
            btnGroupExtAdd.Enabled = txtGroupExtName.Text.Trim().Length > 0 && lstGroupsExt.Items.Count < 16;
        }

        /// <summary>
        /// A name that is already listed is silently ignored. A new group is registered both as a
        /// phone in smsNotifications and as an ExtGroup, then selected and shown. The Add button
        /// state is recomputed because the count may just have reached 16.
        /// </summary>
        private void btnGroupExtAdd_Click(object sender, EventArgs e)
        {
            ListViewItem li = new ListViewItem(txtGroupExtName.Text.Trim(), 2);
            foreach (ListViewItem it in lstGroupsExt.Items)
               if (it.Text.Equals(li.Text)) 
                  return;
            _lxConfiguration.smsNotifications.addPhone(li.Text);
            _lxConfiguration.ExtGroupNotify.Add(new Memory.ExtGroup(li.Text));
            lstGroupsExt.Items.Add(li);
            li.Selected = true;
            lstGroupsExt.Select();
            li.EnsureVisible();
            btnGroupExtAdd.Enabled = txtGroupExtName.Text.Trim().Length > 0 && lstGroupsExt.Items.Count < 16;
            RefreshSMSTableNew();
            RefreshSMSForwardGroups();
            btnGroupExtRemove.Enabled = lstGroupsExt.SelectedItems.Count > 0;
        }
        /// <summary>
        /// Runs backwards because removing an item from the list also drops it from SelectedItems,
        /// which would shift forward indices. With the short-circuit &amp;&amp;, the phone entry is
        /// removed only after the group removal succeeds. The list item and forwarding entries go
        /// only when both removals return true.
        /// </summary>
        private void btnGroupExtRemove_Click(object sender, EventArgs e)
        {
            for (int i = lstGroupsExt.SelectedItems.Count - 1; i >= 0; i--) 
            {
                ListViewItem li = lstGroupsExt.SelectedItems[i];
                if (_lxConfiguration.ExtGroupNotify.removeGroupByName(li.Text) &&
                    _lxConfiguration.smsNotifications.removePhone(li.Text))
                {
                    lstGroupsExt.Items.Remove(li);
                    RemoveSMSForwardGroups(li.Text);
                }
            }
            RefreshSMSTableNew();
            RefreshSMSForwardGroups();
            btnGroupExtAdd.Enabled = txtGroupExtName.Text.Trim().Length > 0 && lstGroupsExt.Items.Count < 16;
            btnGroupExtRemove.Enabled = lstGroupsExt.SelectedItems.Count > 0;
        }
        /// <summary>
        /// Key value 46 is the Delete key; the remove handler does not use its sender or event
        /// arguments, so null is passed.
        /// </summary>
        private void lstGroupsExt_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyValue.Equals(46)) //Delete
                btnGroupExtRemove_Click(null,null);
        }
        private void lstGroupsExt_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshExtGroupView();
        }
        /// <summary>
        /// Both user lists are cleared and refilled only when exactly one group is selected. Each
        /// name in PhoneNumberNotify goes to the member list or the non-member list, depending on
        /// userExists. With zero or several groups selected, both lists stay empty.
        /// </summary>
        void RefreshExtGroupView()
        {
           lstUsersExt.Items.Clear();
           lstGroupUsersExt.Items.Clear();
           if (lstGroupsExt.SelectedItems.Count == 1)
           {
               string strName = lstGroupsExt.SelectedItems[0].Text;
               Memory.ExtGroup extGroup = _lxConfiguration.ExtGroupNotify.getGroupByName(strName);
               if (extGroup != null)
               {
                   foreach (Memory.PhoneNumberNamePair pair in _lxConfiguration.PhoneNumberNotify)
                   {
                       if (extGroup.userExists(pair.Name))
                           lstGroupUsersExt.Items.Add(new ListViewItem(pair.Name, 3));
                       else lstUsersExt.Items.Add(new ListViewItem(pair.Name, 3));
                   }
               }
               // The lists were just refilled with no selection, so both user buttons end disabled
               // here.
               btnGroupExtAddUser.Enabled = lstUsersExt.SelectedItems.Count > 0;
               btnGroupExtRemoveUser.Enabled = lstGroupUsersExt.SelectedItems.Count > 0;
           }
           btnGroupExtRemove.Enabled = lstGroupsExt.SelectedItems.Count > 0;
        }
        private void lstUsersExt_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnGroupExtAddUser.Enabled = lstUsersExt.SelectedItems.Count > 0;
        }
        /// <summary>
        /// Reads SelectedItems[0], so it needs a selected group. This holds because the button is
        /// enabled only after a user is selected, and users are listed only when one group is
        /// selected. Each user that addUser accepts is moved between the lists.
        /// </summary>
        private void btnGroupExtAddUser_Click(object sender, EventArgs e)
        {
            string strName = lstGroupsExt.SelectedItems[0].Text;
            Memory.ExtGroup extGroup = _lxConfiguration.ExtGroupNotify.getGroupByName(strName);
            if (extGroup != null)
              foreach (ListViewItem li in lstUsersExt.SelectedItems)
                 if (extGroup.addUser(li.Text))
                 {
                     lstUsersExt.Items.Remove(li);
                     lstGroupUsersExt.Items.Add(li);
                 }
            btnGroupExtAddUser.Enabled = lstUsersExt.SelectedItems.Count > 0;
            btnGroupExtRemoveUser.Enabled = lstGroupUsersExt.SelectedItems.Count > 0;
        }
        /// <summary>
        /// Removed members are not moved back. Instead, the non-member list is rebuilt from
        /// PhoneNumberNotify, so names keep the configuration order.
        /// </summary>
        private void btnGroupExtRemoveUser_Click(object sender, EventArgs e)
        {
            string strName = lstGroupsExt.SelectedItems[0].Text;
            Memory.ExtGroup extGroup = _lxConfiguration.ExtGroupNotify.getGroupByName(strName);
            if (extGroup != null)
            {
                foreach (ListViewItem li in lstGroupUsersExt.SelectedItems)
                    if (extGroup.removeUser(li.Text))
                        lstGroupUsersExt.Items.Remove(li);
                lstUsersExt.Items.Clear();
                foreach (Memory.PhoneNumberNamePair pair in _lxConfiguration.PhoneNumberNotify)
                {
                    if (!extGroup.userExists(pair.Name))
                        lstUsersExt.Items.Add(new ListViewItem(pair.Name, 3));
                }
            }
            btnGroupExtAddUser.Enabled = lstUsersExt.SelectedItems.Count > 0;
            btnGroupExtRemoveUser.Enabled = lstGroupUsersExt.SelectedItems.Count > 0;
        }

        private void lstGroupUsersExt_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnGroupExtRemoveUser.Enabled = lstGroupUsersExt.SelectedItems.Count > 0;
        }
        
        #endregion

        #region SMS
        /// <summary>
        /// Refills both group combos in ExtGroupNotify order and restores each earlier selection by
        /// value. It redraws the forwarding table and limits it to 5 rows. It then drops RS232 rows
        /// whose group no longer exists, releasing their message text from the smsNotifications
        /// budget.
        /// </summary>
        void RefreshSMSForwardGroups()
        {
            object valueSrc = cmbSMSForwardDstExt.SelectedIndex >= 0 ? cmbSMSForwardDstExt.Items[cmbSMSForwardDstExt.SelectedIndex] :  null;
            object valueRS232 = cmbSMSForwardRS232ExtGroup.SelectedIndex >= 0 ? cmbSMSForwardRS232ExtGroup.Items[cmbSMSForwardRS232ExtGroup.SelectedIndex] : null;
            cmbSMSForwardDstExt.Items.Clear();
            cmbSMSForwardRS232ExtGroup.Items.Clear();
            foreach (Memory.ExtGroup group in _lxConfiguration.ExtGroupNotify)
            {
                cmbSMSForwardDstExt.Items.Add(group.getName());
                cmbSMSForwardRS232ExtGroup.Items.Add(group.getName());
            }
            // A value that is no longer present gives IndexOf -1, which clears the selection, e.g.
            // after "Alarm" is renamed. With no earlier selection and exactly one group, that
            // group is selected.
            if (valueSrc != null)
                cmbSMSForwardDstExt.SelectedIndex = cmbSMSForwardDstExt.Items.IndexOf(valueSrc);
            else if (cmbSMSForwardDstExt.Items.Count == 1)
                cmbSMSForwardDstExt.SelectedIndex = 0;

            if (valueRS232 != null)
                cmbSMSForwardRS232ExtGroup.SelectedIndex = cmbSMSForwardRS232ExtGroup.Items.IndexOf(valueRS232);
            else if (cmbSMSForwardRS232ExtGroup.Items.Count == 1)
                cmbSMSForwardRS232ExtGroup.SelectedIndex = 0;

            RefreshPhoneTableSMSForward(_lxConfiguration.PhoneNumberSMSForward,
                                           ref dgvColSMSForwardSrcExt, ref dgvColSMSForwardDstExt,   //Kontrolki - kolumny
                                           ref btnSMSForwardAddExt, ref btnSMSForwardRemoveExt, ref btnSMSForwardRemoveAllExt, ref dgvSMSForwardExt // Kotrolki - same kontrolki
                                           );
            btnSMSForwardAddExt.Enabled = cmbSMSForwardDstExt.SelectedIndex >= 0 && dgvSMSForwardExt.Rows.Count < 5;

            // i advances only when a row is kept, because removing a row shifts the next one into
            // index i.
            for (int i = 0; i < dgvSMSForwardRS232Ext.Rows.Count;)
            {
                DataGridViewRow row = dgvSMSForwardRS232Ext.Rows[i];
                if (_lxConfiguration.ExtGroupNotify.getGroupByName(row.Cells[1].FormattedValue.ToString()) == null)
                {
                    _lxConfiguration.smsNotifications.changeMessage(row.Cells[2].FormattedValue.ToString(), null);
                    dgvSMSForwardRS232Ext.Rows.Remove(row);
                }
                else
                    i++;
            }

            // Adding a command needs fewer than 16 rows, a command that txtBoxBinaryHelper accepts
            // and a selected group.
            btnSMSForwardRS232ExtAdd.Enabled = dgvSMSForwardRS232Ext.Rows.Count < 16 && txtBoxBinaryHelper.isValid(txtSMSForwardRS232ExtCommand) &&
                                                !(cmbSMSForwardRS232ExtGroup.SelectedIndex < 0);
            btnSMSForwardRS232ExtRemove.Enabled = dgvSMSForwardRS232Ext.SelectedRows.Count > 0;
            btnSMSForwardRS232ExtRemoveAll.Enabled = dgvSMSForwardRS232Ext.Rows.Count > 0;

            checkSMSNotifyCharsLeft();
        }

        /// <summary>
        /// The forwarding list holds at most 5 entries; the button is enabled only while a
        /// destination group is selected, so the SelectedIndex lookup is valid.
        /// </summary>
        private void btnSMSForwardAddExt_Click(object sender, EventArgs e)
        {
            AddNewSMSForwardPhoneToArray(txtSMSForwardSrcExt.Text,
                                            cmbSMSForwardDstExt.Items[cmbSMSForwardDstExt.SelectedIndex].ToString(),
                                               ref _lxConfiguration.PhoneNumberSMSForward,
                                               ref dgvColSMSForwardSrcExt, ref dgvColSMSForwardDstExt, //Kontrolki - kolumny
                                               5, //Maksymalna ilość
                                               ref btnSMSForwardAddExt, ref btnSMSForwardRemoveExt, ref btnSMSForwardRemoveAllExt, ref dgvSMSForwardExt // Kotrolki - same kontrolki
                                               );
        }

        private void cmbSMSForwardDstExt_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSMSForwardAddExt.Enabled = cmbSMSForwardDstExt.SelectedIndex >= 0 && dgvSMSForwardExt.Rows.Count < 5;
        }

        private void btnSMSForwardRemoveExt_Click(object sender, EventArgs e)
        {
            RemoveSelectedPhonesSMSForward(_lxConfiguration.PhoneNumberSMSForward,
                                              ref dgvColSMSForwardSrcExt, ref dgvColSMSForwardDstExt,
                                              ref btnSMSForwardAddExt, ref btnSMSForwardRemoveExt, ref btnSMSForwardRemoveAllExt, ref dgvSMSForwardExt //Kotrolki - same kontrolki
                                              );
        }

        private void btnSMSForwardRemoveAllExt_Click(object sender, EventArgs e)
        {
            RemoveAllPhonesSMSForward(_lxConfiguration.PhoneNumberSMSForward, 
                                      ref dgvColSMSForwardSrcExt, ref dgvColSMSForwardDstExt,
                                      ref btnSMSForwardAddExt, ref btnSMSForwardRemoveExt, ref btnSMSForwardRemoveAllExt, ref dgvSMSForwardExt //Kotrolki - same kontrolki
                                      );
        }
        private void dgvSMSForwardExt_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PhoneCellBegindEdit(ref dgvSMSForwardExt, ref e);
        }

        private void dgvSMSForwardExt_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PhoneCellEndEditSMSForward(ref _lxConfiguration.PhoneNumberSMSForward, ref dgvSMSForwardExt, e);
        }
        /// <summary>
        /// Header rows and column 1 (the group name) are skipped; every other edited cell is
        /// reformatted as a phone number.
        /// </summary>
        private void dgvSMSForwardExt_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex == 1) return;
            dgvSMSForwardExt.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Functions.TextFormatPhone(dgvSMSForwardExt.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString());
        }
        private void chkSMSForwardRS232ExtIgnore_CheckedChanged(object sender, EventArgs e)
        {
            nudSMSForwardRS232ExtIgnore.Enabled = chkSMSForwardRS232ExtIgnore.Checked;
        }

        /// <summary>
        /// The helper is given the box and 9 before validity is checked, so the Add button reflects
        /// the helper's result for the current text.
        /// </summary>
        private void txtSMSForwardRS232ExtCommand_TextChanged(object sender, EventArgs e)
        {
            txtBoxBinaryHelper.OnTextChanged(sender as TextBox, 9);
            btnSMSForwardRS232ExtAdd.Enabled = dgvSMSForwardRS232Ext.Rows.Count < 16 && txtBoxBinaryHelper.isValid(txtSMSForwardRS232ExtCommand) &&
                                                !(cmbSMSForwardRS232ExtGroup.SelectedIndex < 0);
        }

        /// <summary>
        /// A command already present in column 0 is silently ignored. Columns are 0 command, 1
        /// group name and 2 message. The message is added to the smsNotifications budget before the
        /// row is added, and the characters-left display is refreshed afterwards.
        /// </summary>
        private void btnSMSForwardRS232ExtAdd_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvSMSForwardRS232Ext.Rows)
                if (row.Cells[0].FormattedValue.Equals(txtSMSForwardRS232ExtCommand.Text))
                    return;
             _lxConfiguration.smsNotifications.changeMessage(null, txtSMSForwardRS232ExtMsg.Text);
             dgvSMSForwardRS232Ext.Rows.Add(txtSMSForwardRS232ExtCommand.Text, 
                                            cmbSMSForwardRS232ExtGroup.Items[cmbSMSForwardRS232ExtGroup.SelectedIndex].ToString(),
                                            txtSMSForwardRS232ExtMsg.Text);
             btnSMSForwardRS232ExtAdd.Enabled = dgvSMSForwardRS232Ext.Rows.Count < 16 && txtBoxBinaryHelper.isValid(txtSMSForwardRS232ExtCommand) &&
                                            !(cmbSMSForwardRS232ExtGroup.SelectedIndex < 0);
             btnSMSForwardRS232ExtRemove.Enabled = dgvSMSForwardRS232Ext.SelectedRows.Count > 0;
             btnSMSForwardRS232ExtRemoveAll.Enabled = dgvSMSForwardRS232Ext.Rows.Count > 0;
             checkSMSNotifyCharsLeft();
        }

        private void cmbSMSForwardRS232ExtGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSMSForwardRS232ExtAdd.Enabled = dgvSMSForwardRS232Ext.Rows.Count < 16 && txtBoxBinaryHelper.isValid(txtSMSForwardRS232ExtCommand) &&
                                        !(cmbSMSForwardRS232ExtGroup.SelectedIndex < 0);
        }

        /// <summary>
        /// Each row's message is released from the budget before its row is removed, so the
        /// remaining-length count stays matched to the grid.
        /// </summary>
        private void btnSMSForwardRS232ExtRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvSMSForwardRS232Ext.SelectedRows)
            {
                _lxConfiguration.smsNotifications.changeMessage(row.Cells[2].FormattedValue.ToString(), null);
                dgvSMSForwardRS232Ext.Rows.Remove(row);
                
            }
            btnSMSForwardRS232ExtRemove.Enabled = dgvSMSForwardRS232Ext.SelectedRows.Count > 0;
            btnSMSForwardRS232ExtRemoveAll.Enabled = dgvSMSForwardRS232Ext.Rows.Count > 0;
            checkSMSNotifyCharsLeft();
        }

        /// <summary>
        /// After confirmation, every message is released from the budget before all rows are
        /// cleared.
        /// </summary>
        private void btnSMSForwardRS232ExtRemoveAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Czy chcesz usunąć wszystkie komendy?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (DataGridViewRow row in dgvSMSForwardRS232Ext.Rows)
                    _lxConfiguration.smsNotifications.changeMessage(row.Cells[2].FormattedValue.ToString(), null);
                dgvSMSForwardRS232Ext.Rows.Clear();
                btnSMSForwardRS232ExtRemove.Enabled = btnSMSForwardRS232ExtRemoveAll.Enabled = false;
                checkSMSNotifyCharsLeft();
            }
        }
        /// <summary>
        /// A dirty cell is committed at once, so a change takes effect without the user leaving the
        /// cell.
        /// </summary>
        private void dgvSMSForwardRS232Ext_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvSMSForwardRS232Ext.IsCurrentCellDirty) dgvSMSForwardRS232Ext.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        /// <summary>
        /// Keeps the text from before the edit; CellEndEdit uses it as the old value to replace in
        /// the message budget.
        /// </summary>
        private void dgvSMSForwardRS232Ext_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex >= 0)
                _LastGridStringValue = dgvSMSForwardRS232Ext[e.ColumnIndex, e.RowIndex].FormattedValue.ToString();
        }
        private void dgvSMSForwardRS232Ext_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only column 2 holds message text counted in the budget.
            if (e.ColumnIndex != 2) return;
            // Relies on CellBeginEdit having stored this cell's text before the edit.
            string strOLDValue = _LastGridStringValue;
            string strNEWValue = dgvSMSForwardRS232Ext.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
            // The text is first limited to 128 characters, and the cell is updated if that
            // shortened it.
            string strNEWValCut = Functions.TextFormatASCI(strNEWValue, 128);
            if (!strNEWValCut.Equals(strNEWValue))
                dgvSMSForwardRS232Ext[e.ColumnIndex, e.RowIndex].Value = strNEWValCut;
            // When the text changed, the old message is swapped for the new one in the budget. A
            // negative remaining length means the budget overflowed, and the new text is cut by
            // that amount. For example, a 20-character value with nLeft -5 is cut to 15
            // characters, both in the budget and in the cell.
            if (!strOLDValue.Equals(strNEWValCut))
            {
                _lxConfiguration.smsNotifications.changeMessage(strOLDValue, strNEWValCut);
                int nLeft = _lxConfiguration.smsNotifications.getLenLeft();
                if (nLeft < 0)
                {
                    string limitedValue = Functions.TextFormatASCI(strNEWValCut, strNEWValCut.Length + nLeft);
                    _lxConfiguration.smsNotifications.changeMessage(strNEWValCut, limitedValue);
                    dgvSMSForwardRS232Ext[e.ColumnIndex, e.RowIndex].Value = limitedValue;
                }
                checkSMSNotifyCharsLeft();
            }
        }
        /// <summary>
        /// The Remove button follows the current row selection.
        /// </summary>
        private void dgvSMSForwardRS232Ext_CurrentCellChanged(object sender, EventArgs e)
        {
            btnSMSForwardRS232ExtRemove.Enabled = dgvSMSForwardRS232Ext.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Copies the clicked row back into the editor fields; a group name missing from the combo
        /// gives IndexOf -1, which leaves no group selected.
        /// </summary>
        private void dgvSMSForwardRS232Ext_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) 
            {
                DataGridViewRow r = dgvSMSForwardRS232Ext.Rows[e.RowIndex];
                txtSMSForwardRS232ExtCommand.Text = r.Cells[0].FormattedValue.ToString();
                cmbSMSForwardRS232ExtGroup.SelectedIndex = cmbSMSForwardRS232ExtGroup.Items.IndexOf(r.Cells[1].FormattedValue.ToString());
                txtSMSForwardRS232ExtMsg.Text = r.Cells[2].FormattedValue.ToString();
            }
        }
        #endregion

        private void pnlAccess_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Starts a new template for the GD30v2 device type.
        /// </summary>
        private void gD302ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.GD30v2);
        }

    }
}
