/*
 * Prepares and runs several configuration tabs of the form: the monitoring event grid, the
 * phone-number grids, the advanced watch settings and the RS232 settings. Each Prepare method
 * resets its tab's controls to defaults and shows or hides controls according to flags from the
 * caller, so it runs before a configuration is loaded into the tab. The phone grids share a
 * begin/end edit pair: PhoneCellBegindEdit stores the cell's text in the form-wide
 * _LastGridStringValue, and the end-edit handlers use it to restore blank entries or to find the
 * matching entry in the configuration list. Bulk clear and reverse actions on grids leave
 * read-only cells unchanged.
 */
using Functions = Configurator.Functions;
using ProgramatorLX;
using ProgramatorLX.Localization;
using ProgramatorLX.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZedGraph;
using ProgramatorLX.Forms;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        #region Tab Monitoring

        /// <summary>
        /// Adds one grid row for each event in convTable that showOnMonitoring accepts, and skips
        /// Aux2 output events unless showAux2 is set. The cells are, in order: name, GPRS on/off,
        /// SMS on/off, initial state, and the on and off event ids. This order must match the
        /// grid's columns, because later code locks cells by index (2, 4, 5). It then sets the SMS
        /// column visibility, the GPRS header texts and the power defaults.
        /// </summary>
        private void PrepareTabMonitoringLX20G(ArrayList convTable, bool showAux2, bool showSMS, bool showSleepVoltage)
        {
            // The fixed position leaves room above the grid for chkMonitNonVolatileEventsFIFO,
            // which is placed at (8,10) at the end of this method.
            dgvMonitoring.Location = new Point(8, 34);
            dgvMonitoring.Size = new Size(605, 359);

            // Clearing first makes a repeated call rebuild the grid instead of appending duplicate
            // rows.
            dgvMonitoring.Rows.Clear();
            
            int idx;
            foreach (Memory.event_info info in convTable)
            {
                if (info.showOnMonitoring())
                {
                    if (showAux2 || !info.IsOutputAux2Event())
                    {
                        // Rows.Add returns the new row's index, which is used below to lock single
                        // cells of that row.
                        idx = dgvMonitoring.Rows.Add(new object[]
                        {
                            info.evt_name, info.GprsOn(), info.GprsOff(),
                            info.SmsOn(), info.SmsOff(), info.IniOn(),
                            info.evt_id_on, info.evt_id_off
                        });
                        // The initial-state cell (column 5) is locked when the event does not
                        // allow it, or when the non-volatile FIFO option is already checked at the
                        // time of preparation. Checking that box later does not revisit rows here.
                        if (! info.IniVisible() || chkMonitNonVolatileEventsFIFO.Checked)
                        {
                            ((DataGridViewCheckBoxCell)dgvMonitoring.Rows[idx].Cells[5]).ReadOnly = true;
                        }
                        // When the on and off ids are equal, the event has no separate off
                        // transition, so the GPRS-off and SMS-off cells (columns 2 and 4) are
                        // locked and hidden. The casts require these columns to hold
                        // DataGridViewDisableCheckBoxCell cells. ForceReadOnly is what the
                        // painting, set and reverse helpers in this file test, besides ReadOnly.
                        if (info.evt_id_on == info.evt_id_off)
                        {
                            ((DataGridViewCheckBoxCell)dgvMonitoring.Rows[idx].Cells[2]).ReadOnly = true;
                            ((DataGridViewCheckBoxCell)dgvMonitoring.Rows[idx].Cells[4]).ReadOnly = true;

                            ((DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[idx].Cells[2]).ForceReadOnly = true;
                            ((DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[idx].Cells[4]).ForceReadOnly = true;

                            ((DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[idx].Cells[2]).InvisibleWhenInReadOnly = true;
                            ((DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[idx].Cells[4]).InvisibleWhenInReadOnly = true;
                        }
                    }
                }
            }

            // The SMS columns and their bulk buttons appear only when showSMS is set. Without SMS,
            // the GPRS columns take their headers from the "zal" and "wyl" resource keys instead
            // of the GPRS-specific ones.
            colMonitoringSMSOn.Visible = colMonitoringSMSOff.Visible = showSMS;
            btnMonitSMSClear.Visible = btnMonitSMSReverse.Visible = showSMS;
            {
                System.Globalization.CultureInfo ci = GetCultureInfo();
                if(showSMS)
                {
                    colMonitoringGPRSOn.HeaderText = _ResourceManager.GetString("lblGPRSOn", ci); //"Zał GPRS"
                    colMonitoringGPRSOff.HeaderText = _ResourceManager.GetString("lblGPRSOff", ci);  //"Wył GPRS"
                }
                else 
                {
                    colMonitoringGPRSOn.HeaderText = _ResourceManager.GetString("zal", ci);
                    colMonitoringGPRSOff.HeaderText = _ResourceManager.GetString("wyl", ci);
                }

                // Resets the power settings: the sleep-voltage option starts unchecked at 10.5,
                // and its three controls are visible only when showSleepVoltage is set.
                nudMonitPowerLoss.Value = 600;
                nudMonitPowerVoltageSleep.Value = 10.5M;
                chkMonitPowerVoltageSleep.Checked = false;
                nudMonitPowerVoltageSleep.Visible =
                chkMonitPowerVoltageSleep.Visible =
                lblMonitPowerVoltageSleepUnit.Visible = showSleepVoltage;

                chkMonitNonVolatileEventsFIFO.Location = new Point(8,10);
                chkMonitNonVolatileEventsFIFO.Visible = true;
            }
        }

        // blank cell or not depending on member settings
        private void dgvMonitoring_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The header row (index -1) and the name column 0 paint normally. A locked cell,
            // meaning ReadOnly or a DataGridViewDisableCheckBoxCell with ForceReadOnly, gets only
            // its background painted and is marked Handled, so no checkbox is drawn and the cell
            // looks empty.
            if (e.RowIndex >= 0 && e.ColumnIndex!=0)
            {
                if (dgvMonitoring.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly ||
                    dgvMonitoring.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewDisableCheckBoxCell &&
                    ((DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[e.RowIndex].Cells[e.ColumnIndex]).ForceReadOnly)
                {
                    e.PaintBackground(e.ClipBounds, true);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The bulk buttons work on column pairs: 1 and 2 are the GPRS on/off columns (the TCP/UDP
        /// buttons), and 3 and 4 are the SMS on/off columns.
        /// </summary>
        private void btnMonitTCPUDPReverse_Click(object sender, EventArgs e)
        {
            ReverseCheckBoxInDgv(dgvMonitoring, 1, 2);
        }

        private void btnMonitTCPUDPClear_Click(object sender, EventArgs e)
        {
            SetValueInCheckBoxInDgv(dgvMonitoring, 1, 2, false);
        }
        
        private void btnMonitSMSReverse_Click(object sender, EventArgs e)
        {
            ReverseCheckBoxInDgv(dgvMonitoring, 3, 4);
        }

        private void btnMonitSMSClear_Click(object sender, EventArgs e)
        {
            SetValueInCheckBoxInDgv(dgvMonitoring, 3, 4, false);
        }

        /// <summary>
        /// Sets one checkbox column in every row; setValueCheckBoxDgv decides per cell whether the
        /// write is allowed.
        /// </summary>
        private void SetValueInCheckBoxInDgv(DataGridView dgv, int col1, bool value)
        {
            foreach(DataGridViewRow row in dgv.Rows)
            {
                setValueCheckBoxDgv(row.Cells[col1], value);
            }
        }

        /// <summary>
        /// Same as the one-column form, applied to two columns in each row.
        /// </summary>
        private void SetValueInCheckBoxInDgv(DataGridView dgv, int col1, int col2, bool value)
        {
            foreach(DataGridViewRow row in dgv.Rows)
            {
                setValueCheckBoxDgv(row.Cells[col1], value);
                setValueCheckBoxDgv(row.Cells[col2], value);
            }
        }

        /// <summary>
        /// DataGridViewDisableCheckBoxCell is tested first because it must also honour
        /// ForceReadOnly. Any other cell is written only if it is a DataGridViewCheckBoxCell that
        /// is not ReadOnly, so text cells such as the name are never touched.
        /// </summary>
        private void setValueCheckBoxDgv(DataGridViewCell cell, bool value)
        {
            if (cell is DataGridViewDisableCheckBoxCell)
            {
                DataGridViewDisableCheckBoxCell cb1 = cell as DataGridViewDisableCheckBoxCell;
                if (cb1 != null && !cb1.ReadOnly && ! cb1.ForceReadOnly)
                    cb1.Value = value;
            }
            else
            {
                DataGridViewCheckBoxCell cb1 = cell as DataGridViewCheckBoxCell;
                if (cb1 != null && ! cb1.ReadOnly)
                    cb1.Value = value;
            }
        }

        /// <summary>
        /// Toggles each visible control directly inside grp whose exact type is CheckBox.
        /// Subclasses of CheckBox, hidden boxes and boxes nested in child containers are skipped.
        /// </summary>
        private void ReverseCheckBoxInGroupBox(ref GroupBox grp)
        {
            CheckBox chkTmp = null;
            for (int i = 0; i < grp.Controls.Count; i++)
            {
                if (grp.Controls[i].GetType() == typeof(CheckBox))
                {
                    chkTmp = (CheckBox)grp.Controls[i];
                    if (chkTmp.Visible)
                        chkTmp.Checked = ! chkTmp.Checked;
                }
            }
        }
        
        /// <summary>
        /// Reverses one checkbox column in every row, with the per-cell lock rules of
        /// reverseCheckboxInDGV.
        /// </summary>
        private void ReverseCheckBoxInDgv(DataGridView dgv, int col1)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                reverseCheckboxInDGV(row.Cells[col1]);
            }
        }

        /// <summary>
        /// Reverses two checkbox columns in every row, for example the on and off columns of one
        /// channel.
        /// </summary>
        private void ReverseCheckBoxInDgv(DataGridView dgv, int col1, int col2)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                reverseCheckboxInDGV(row.Cells[col1]);
                reverseCheckboxInDGV(row.Cells[col2]);
            }
        }

        /// <summary>
        /// Flips the cell's boolean unless the cell is locked, using the same lock rules as
        /// setValueCheckBoxDgv. An unlocked checkbox cell must already hold a bool, because the
        /// cast fails on a null Value.
        /// </summary>
        private void reverseCheckboxInDGV(DataGridViewCell cell)
        {
            DataGridViewDisableCheckBoxCell cb = cell as DataGridViewDisableCheckBoxCell;
            if (cb != null)
            {
                if (cb != null && ! cb.ReadOnly && ! cb.ForceReadOnly)
                    cb.Value = !((bool)cb.Value);
            }
            else 
            {
                DataGridViewCheckBoxCell cb1 = cell as DataGridViewCheckBoxCell;
                if (cb1 != null && ! cb1.ReadOnly)
                    cb1.Value = !((bool)cb1.Value);
            }
        }
        #endregion

        #region Tab Telephones

        /// <summary>
        /// Edits in the notify list also rename the number inside the SMS notification settings.
        /// The text captured at begin-edit is compared with the cell's text after PhoneCellEndEdit
        /// has stored it or restored it.
        /// </summary>
        private void dgvPhoneNotify_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string oldNumber = _LastGridStringValue;

            PhoneCellEndEdit(ref _lxConfiguration.PhoneNumberNotify, ref dgvPhoneNotify, colPhoneNotify, null, e);

            // update Tab SMSNotifications
            string newNumber = dgvPhoneNotify.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
            // If the edit was blank, PhoneCellEndEdit put the old text back, so the old and new
            // texts match and nothing is renamed.
            if (!oldNumber.Equals(newNumber))
                _lxConfiguration.smsNotifications.changeNumber(oldNumber, newNumber);
        }

        private void dgvPhoneNotify_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PhoneCellBegindEdit(ref dgvPhoneNotify, ref e);
        }

        /// <summary>
        /// A row index below zero is the header. Otherwise the cell's text is replaced by its
        /// Functions.TextFormatPhone form, so numbers are kept in one normalised format.
        /// </summary>
        private void dgvPhoneNotify_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            dgvPhoneNotify.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Functions.TextFormatPhone(dgvPhoneNotify.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());            
        }
        

        /// <summary>
        /// The allow list has no name column, so only phone edits are written back.
        /// </summary>
        private void dgvPhoneAllow_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PhoneCellEndEdit(ref _lxConfiguration.PhoneNumberAllow, ref dgvPhoneAllow, colPhoneAllow, null, e);
        }

        private void dgvPhoneAllow_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PhoneCellBegindEdit(ref dgvPhoneAllow, ref e);
        }

        /// <summary>
        /// Normalises the edited allow-list number with Functions.TextFormatPhone, the same way as
        /// the notify grid.
        /// </summary>
        private void dgvPhoneAllow_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            dgvPhoneAllow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Functions.TextFormatPhone(dgvPhoneAllow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());            
        }
        #endregion

        #region Telephones - Restrict Access By Modem

        /// <summary>
        /// Passes the modem allow list, its grid and the three buttons to the shared add helper. No
        /// name column is passed because this grid holds phone numbers only.
        /// </summary>
        private void btnRestMODEMPhoneAllowAdd_Click(object sender, EventArgs e)
        {
            AddNewPhoneToArray(txtRestMODEMPhoneAllow.Text, null, _lxConfiguration.PhoneNumberMODEMAllow, colPhoneMODEMAllow, null,
                5, btnRestMODEMPhoneAllowAdd, btnRestMODEMRemoveChoosen, btnRestMODEMRemoveAll, dgvPhoneMODEMAllow);
        }

        private void btnRestMODEMRemoveChoosen_Click(object sender, EventArgs e)
        {
            // Uses the same arguments as the add handler; the leading 5 is passed through
            // unchanged.
            RemoveSelectedPhones(5, _lxConfiguration.PhoneNumberMODEMAllow, colPhoneMODEMAllow, null,
                btnRestMODEMPhoneAllowAdd, btnRestMODEMRemoveChoosen, btnRestMODEMRemoveAll, dgvPhoneMODEMAllow);
        }

        private void btnRestMODEMRemoveAll_Click(object sender, EventArgs e)
        {
            RemoveAllPhones(_lxConfiguration.PhoneNumberMODEMAllow, colPhoneMODEMAllow, null,
                btnRestMODEMPhoneAllowAdd, btnRestMODEMRemoveChoosen, btnRestMODEMRemoveAll, dgvPhoneMODEMAllow);	    
        }

        private void dgvPhoneMODEMAllow_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PhoneCellBegindEdit(ref dgvPhoneMODEMAllow, ref e);
        }

        private void dgvPhoneMODEMAllow_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PhoneCellEndEdit(ref _lxConfiguration.PhoneNumberMODEMAllow, ref dgvPhoneMODEMAllow, colPhoneMODEMAllow, null, e);
        }

        /// <summary>
        /// Normalises the edited modem number with Functions.TextFormatPhone.
        /// </summary>
        private void dgvPhoneMODEMAllow_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            dgvPhoneMODEMAllow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Functions.TextFormatPhone(dgvPhoneMODEMAllow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());            
        }
        #endregion

        #region Telephones - commons


        /// <summary>
        /// Writes an edited phone or name cell back into ary. Blank text in any column other than
        /// the name column is rejected by restoring the begin-edit value, so a number can't be
        /// emptied but a name can. The entry is found with IndexOf on a new pair. If no pair
        /// matches, or there is no name column, the row index is used, but only while the list is
        /// long enough.
        /// </summary>
        private void PhoneCellEndEdit(ref Memory.PhoneNumberNamePairList ary, ref DataGridView dataGrid, DataGridViewTextBoxColumn colPhone,
            DataGridViewTextBoxColumn colName, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            string val = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
            // For example, clearing a phone cell that held "123" writes "123" back and stops, so
            // ary is unchanged.
            if ((val == null || val != null && val.Trim().Length == 0) && (colName == null || dataGrid.Columns[e.ColumnIndex] != colName))
            {
                dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = _LastGridStringValue;
                return;
            }
            if (dataGrid.Columns[e.ColumnIndex] == colPhone)
            {
                // The lookup pairs the old number with the row's current name. For example,
                // changing "123" to "456" in a row named "Ann" searches for ("123","Ann"); if that
                // is found at index 3, ary[3].Number becomes "456" whatever the row index is.
                int idx = (colName==null) ? -1 :
                    ary.IndexOf(new Memory.PhoneNumberNamePair(
                            _LastGridStringValue, dataGrid.Rows[e.RowIndex].Cells[colName.Index].FormattedValue.ToString()));
                if (idx >= 0)
                    ary[idx].Number = val;
                else if (ary.Count > e.RowIndex)
                    ary[e.RowIndex].Number = val;
            }
            else if (colName != null && dataGrid.Columns[e.ColumnIndex] == colName)
            {
                // The name edit searches with the current number and the old name, mirroring the
                // phone case.
                int idx = (colName==null) ? -1 : 
                    ary.IndexOf(new Memory.PhoneNumberNamePair(
                            dataGrid.Rows[e.RowIndex].Cells[colPhone.Index].FormattedValue.ToString(), _LastGridStringValue));
                if (idx >= 0)
                    ary[idx].Name = val;
                else if (ary.Count > e.RowIndex)
                    ary[e.RowIndex].Name = val;
            }
        }

        /// <summary>
        /// For the SMS-forward grid, each element of ary is a string array indexed like the grid
        /// columns. Column 1 may not be left blank, while the other columns may be. The list must
        /// hold an entry for every grid row that is edited.
        /// </summary>
        private void PhoneCellEndEditSMSForward(ref ArrayList ary, ref DataGridView dataGrid, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            string val = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            if (val == null || (e.ColumnIndex == 1 && val != null && val.Trim().Length == 0))
            {
                dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = _LastGridStringValue;
                return;
            }

            (ary[e.RowIndex] as string[])[e.ColumnIndex] = val;
        }

        /// <summary>
        /// Called from each phone grid's CellBeginEdit. It saves the text shown before editing into
        /// _LastGridStringValue, which the matching end-edit handler reads, and lets the edit
        /// start.
        /// </summary>
        private void PhoneCellBegindEdit(ref DataGridView dataGrid, ref DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            string val = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
            if (val != null)
            {
                _LastGridStringValue = val;
                e.Cancel = false;
                return;
            }
            e.Cancel = true;
        }
        #endregion


        #region Tab Advanced

        /// <summary>
        /// Regular devices get checkboxes for the reset actions.
        /// </summary>
        private void PrepareTabAdvanced(bool showAux2, bool showGSM, bool showAux1)
        {
            DoPrepareTabAdvanced(showAux2, showGSM, showAux1, false);
        }

        /// <summary>
        /// This variant shows every group and uses the exclusive radio-button reset choice.
        /// </summary>
        private void PrepareTabAdvanced_CPX()
        {
            DoPrepareTabAdvanced(true, true, true, true);
        }
        
        /// <summary>
        /// With exclusiveResets, the modem/device reset choice for GSM and GPRS becomes a radio
        /// pair placed at the checkboxes' positions and defaults to resetting the modem. Otherwise
        /// the checkboxes are shown and all radio buttons are cleared.
        /// </summary>
        private void DoPrepareTabAdvanced(bool showAux2, bool showGSM, bool showAux1, bool exclusiveResets)
        {
            rbAdvWatchGSMResetModem.Visible = rbAdvWatchGPRSResetModem.Visible = rbAdvWatchGSMResetDevice.Visible = rbAdvWatchGPRSResetDevice.Visible = exclusiveResets;
            chkAdvWatchGSMResetModem.Visible = chkAdvWatchGPRSResetModem.Visible = chkAdvWatchGSMResetDevice.Visible = chkAdvWatchGPRSResetDevice.Visible = ! exclusiveResets;
            if (exclusiveResets)
            {
                rbAdvWatchGPRSResetModem.Location = chkAdvWatchGPRSResetModem.Location;
                rbAdvWatchGPRSResetDevice.Location = chkAdvWatchGPRSResetDevice.Location;
                rbAdvWatchGSMResetModem.Location = chkAdvWatchGSMResetModem.Location;
                rbAdvWatchGSMResetDevice.Location = chkAdvWatchGSMResetDevice.Location;
                rbAdvWatchGSMResetModem.Checked = rbAdvWatchGPRSResetModem.Checked = true;
            }
            else
            {
                rbAdvWatchGSMResetModem.Checked = rbAdvWatchGPRSResetModem.Checked = false;
                rbAdvWatchGSMResetDevice.Checked = rbAdvWatchGPRSResetDevice.Checked = false;
            }

            // Calling TabAdvGSMEnabled directly disables the dependent controls even when
            // CheckedChanged does not fire because the box was already unchecked. The reset counts
            // are zeroed below because TabAdvGSMEnabled skips that while _bLoading is set.
            chkAdvWatchGSMEnabled.Checked = false;
            TabAdvGSMEnabled(chkAdvWatchGSMEnabled.Checked);

            chkAdvWatchGPRSEnabled.Checked = false;
            TabAdvGPRSEnabled(chkAdvWatchGPRSEnabled.Checked);


            nudAdvWatchGSMReset.Value = 0;
            nudAdvWatchGPRSReset.Value = 0;
            
            chkAdvWatchGSMResetModem.Checked = false;
            chkAdvWatchGSMWyjSab.Checked = false;
            chkAdvWatchGSMWyjDod.Checked = false;
            
            chkAdvWatchGPRSResetModem.Checked = false;
            chkAdvWatchGPRSWyjSab.Checked = false;
            chkAdvWatchGPRSWyjDod.Checked = false;

            chkAdvWatchGSMResetDevice.Checked = false;
            chkAdvWatchGPRSResetDevice.Checked = false;

            chkAdvWatchGPRSWyjDod2.Checked = false;
            chkAdvWatchGSMWyjDod2.Checked = false;

            chkAdvWatchGPRSWyjDod.Visible = chkAdvWatchGSMWyjDod.Visible = showAux1;
            chkAdvWatchGPRSWyjDod2.Visible = chkAdvWatchGSMWyjDod2.Visible = showAux2;

            grpAdvWatchGSM.Visible = showGSM;
            

            

            System.Globalization.CultureInfo ci = GetCultureInfo();
            if (! showGSM)
            {
                // Without the GSM group, the GPRS group is centred vertically: a parent 300 high
                // and a group 120 high give Top 90. The texts then come from the "IP" and
                // "resetEth" resource keys.
                grpAdvWatchGPRS.Top = (grpAdvWatchGPRS.Parent.Height - grpAdvWatchGPRS.Height) / 2;

                grpAdvWatchGPRS.Text = _ResourceManager.GetString("IP", ci);
                chkAdvWatchGPRSResetModem.Text = rbAdvWatchGPRSResetModem.Text = _ResourceManager.GetString("resetEth", ci);   //resetuj moduł ethernet
            }
            else
            {
                // With GSM shown, the gap below the GPRS group equals the GSM group's Top. For
                // example, a parent 300 high, GSM Top 10 and a GPRS height of 120 give Top 170, so
                // the group ends at 290.
                grpAdvWatchGPRS.Top = (grpAdvWatchGPRS.Parent.Height - grpAdvWatchGSM.Top - grpAdvWatchGPRS.Height);

                grpAdvWatchGPRS.Text = _ResourceManager.GetString("GPRS", ci);  //GPRS
                chkAdvWatchGPRSResetModem.Text = rbAdvWatchGPRSResetModem.Text = _ResourceManager.GetString("resetModem", ci);   //resetuj moduł GPRS
            }
        }

        /// <summary>
        /// Enables or disables all GSM watch controls together. The reset count becomes 1 when
        /// enabled and 0 when disabled, but not while _bLoading is set, so a value being loaded is
        /// not overwritten.
        /// </summary>
        private void TabAdvGSMEnabled(bool bEnabled)
        {
            // enable/ disable: 
            lblAdvWatchGSMReset.Enabled = bEnabled;
            nudAdvWatchGSMReset.Enabled = bEnabled;
            lblAdvWatchGSMResetUnit.Enabled = bEnabled;
            lblAdvWatchGSMAfterEnabled.Enabled = bEnabled;
            chkAdvWatchGSMResetModem.Enabled = rbAdvWatchGSMResetModem.Enabled = bEnabled;
            chkAdvWatchGSMWyjSab.Enabled = bEnabled;
            chkAdvWatchGSMWyjDod.Enabled = bEnabled;
            chkAdvWatchGSMResetDevice.Enabled = rbAdvWatchGSMResetDevice.Enabled = bEnabled;
            chkAdvWatchGSMWyjDod2.Enabled = bEnabled;

            if (!_bLoading)
            {
                if (bEnabled)
                    nudAdvWatchGSMReset.Value = 1;
                else
                    nudAdvWatchGSMReset.Value = 0;
            }
        }

        /// <summary>
        /// The GPRS counterpart of TabAdvGSMEnabled, with the same _bLoading rule for the reset
        /// count.
        /// </summary>
        private void TabAdvGPRSEnabled(bool bEnabled)
        {
            lblAdvWatchGPRSReset.Enabled = bEnabled;
            nudAdvWatchGPRSReset.Enabled = bEnabled;
            lblAdvWatchGPRSResetUnit.Enabled = bEnabled;
            lblAdvWatchGPRSAfterEnabled.Enabled = bEnabled;
            chkAdvWatchGPRSResetModem.Enabled = rbAdvWatchGPRSResetModem.Enabled = bEnabled;
            chkAdvWatchGPRSWyjSab.Enabled = bEnabled;
            chkAdvWatchGPRSWyjDod.Enabled = bEnabled;
            chkAdvWatchGPRSResetDevice.Enabled = rbAdvWatchGPRSResetDevice.Enabled = bEnabled;
            chkAdvWatchGPRSWyjDod2.Enabled = bEnabled;
            if (!_bLoading)
            {
                if (bEnabled)
                    nudAdvWatchGPRSReset.Value = 1;
                else
                    nudAdvWatchGPRSReset.Value = 0;
            }
        }

        private void chkAdvWatchGSMEnabled_CheckedChanged(object sender, EventArgs e)
        {
            TabAdvGSMEnabled(chkAdvWatchGSMEnabled.Checked);
        }

        private void grpAdvWatchGPRSEnabled_CheckedChanged(object sender, EventArgs e)
        {
            TabAdvGPRSEnabled(chkAdvWatchGPRSEnabled.Checked);
        }
        #endregion



        #region Tab RS232

        /// <summary>
        /// Defaults: no transparent mode, every baud rate from 300 up, data bits editable and
        /// mark/space parity offered.
        /// </summary>
        private void PrepareTabRS232()
        {
            PrepareTabRS232(false, 300, false, false);
        }
        
        private void PrepareTabRS232(bool hasTransparentMode, int minimumBaudRate, bool only8BitsData, bool disableMarkAndSpaceParity)
        {
            // When transparent mode exists, its checkbox decides whether the nested group boxes
            // are enabled. Otherwise they are always enabled and the checkbox is hidden.
            if (hasTransparentMode)
            {
                checkBoxRS232TransparentTrueMonitorFalse.Visible = true;
                EnableRS232Controls(checkBoxRS232TransparentTrueMonitorFalse.Checked);
            }
            else
            {
                EnableRS232Controls(true);
                checkBoxRS232TransparentTrueMonitorFalse.Visible = false;
            }

            // Only rates at or above minimumBaudRate are listed; a minimum of 9600 leaves 9600
            // through 115200. If the minimum is above 9600, IndexOf returns -1 and no rate is
            // selected.
            int[] iBaudRate = { 300, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
            cmbRS232BaudRate.Items.Clear();
            foreach(int iRate in iBaudRate)
            {
                if (iRate >= minimumBaudRate)
                    cmbRS232BaudRate.Items.Add(iRate.ToString());
            }
            cmbRS232BaudRate.SelectedIndex = cmbRS232BaudRate.Items.IndexOf("9600");
            // Data bits default to 8 and stay locked at 8 when only8BitsData is set.
            cmbRS232DataBits.SelectedIndex = cmbRS232DataBits.Items.IndexOf("8");
            cmbRS232DataBits.Enabled = ! only8BitsData;
            
            cmbRS232Parity.Items.Clear();
            // None is the first item, so the index 0 set below selects no parity. Mark and space
            // are appended only when allowed.
            cmbRS232Parity.Items.AddRange(new object[]
                                            {
                                                ResourceConstans.ParityNone,
                                                ResourceConstans.ParityEven,
                                                ResourceConstans.ParityOdd
                                            });
            if (!disableMarkAndSpaceParity)
            {
                cmbRS232Parity.Items.AddRange(new object[]
                                            {
                                                ResourceConstans.ParityMark,
                                                ResourceConstans.ParitySpace
                                            });
            }
            cmbRS232Parity.SelectedIndex = 0;
            cmbRS232StopBits.SelectedIndex = cmbRS232StopBits.Items.IndexOf("1");
            cmbRS232FlowControl.SelectedIndex = 0;
            // buffer send
            if (cmbRS232SendBufferAfterCharacter.Items.Count == 0)
            {
                // The 256 character entries are built only on the first call, so repeated
                // preparation does not duplicate them. Entry 65, for example, reads "65 - \41
                // (A)"; the character is shown only for letters, digits and punctuation.
                for (int ix = 0; ix <= 255; ix++)
                {
                    cmbRS232SendBufferAfterCharacter.Items.Add(ix.ToString() + " - \\" + ix.ToString("X2") +
                        (char.IsLetterOrDigit((char)ix) || char.IsPunctuation((char)ix) ?
                        " (" + ((char)ix).ToString() + ")" : ""));
                }
                cmbRS232SendBufferAfterCharacter.Items.Add(ResourceConstans.RS232SendBufferAfterCharNone);
            }
            // The "none" entry added last, at index 256, is the default choice.
            cmbRS232SendBufferAfterCharacter.SelectedIndex = cmbRS232SendBufferAfterCharacter.Items.Count - 1;
            nudRS232SendBufferAfterTime.Value = 10;
            nudRS232SendBufferAfterCharacterCount.Value = 255;

            // flow control            
            chkRS232DisableRX.Checked = false;
            chkRS232DisableTX.Checked = false;
            chkRS232EnableHalfDuplex.Checked = false;

            // COMMAND SENDING AND RECEPTION, KEY INHIBITION
            chkRS232CheckTests.Checked = false;
            // The test message starts empty, with a check period of 60, and tests are removed by
            // default.
            txtRS232TestMessage.Text = "";
            nudRS232TestMessageCheckPeriod.Value = 60;
            chkRS232RemoveTests.Checked = true;
            chkRS232EnableCommandSendingAndReception.Checked = false;

            txtRS232TestMessage.ContextMenuStrip = cmnRS232TestMessage;

            if (tscbRS232AddChar.Items.Count == 0)
            {
                // Builds the same 0 to 255 list for the toolstrip combo once, without a "none"
                // entry.
                for (int ix = 0; ix <= 255; ix++)
                {
                    tscbRS232AddChar.Items.Add(ix.ToString() + " - \\" + ix.ToString("X2") +
                        (char.IsLetterOrDigit((char)ix) || char.IsPunctuation((char)ix) ?
                        " (" + ((char)ix).ToString() + ")" : ""));
                }
            }
        }

        /// <summary>
        /// Only direct GroupBox children of grpRS232 are switched; other controls directly in
        /// grpRS232 keep their state.
        /// </summary>
        private void EnableRS232Controls(bool enable)
        {
            foreach (Control ctrl in grpRS232.Controls)
            {
                if (ctrl is GroupBox)
                {
                    ctrl.Enabled = enable;
                }
            }
        }
        #endregion

        #region common

        /// <summary>
        /// Adds or removes page so that its presence matches visible. A page added back goes to the
        /// end of the tab strip, not to its earlier position.
        /// </summary>
        private void showHideTabs(TabControl ctrl, TabPage page, bool visible)
        {
            if (ctrl.TabPages.Contains(page))
            {
                if (! visible)
                    ctrl.TabPages.Remove(page);
            }
            else if (visible)
                ctrl.TabPages.Add(page);
        }
        #endregion

        /// <summary>
        /// Passes both trailing options as true to the full overload.
        /// </summary>
        private void PrepareTabPhoneLine(bool showSMSOption, bool useLX20GTabs, bool useLX20GLTabs, bool showServerOptions, bool showSIA, bool showExtLine)
        {
            PrepareTabPhoneLine(showSMSOption, useLX20GTabs, useLX20GLTabs, showServerOptions, showSIA, showExtLine, true, true);
        }
    }
}
