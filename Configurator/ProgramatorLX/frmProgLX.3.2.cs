/*
 * Manages the GSM phone allow-lists for incoming and outgoing calls, each held in its own grid
 * capped at five entries. It also has two checkboxes that enable the PSTN and GSM attempt and
 * timeout fields. The "chosen" radio buttons show or hide the list rows and enable the list
 * controls. Each add or remove path changes the grid first and then calls
 * enableDisableAddRemoveButtons, so the buttons follow the row count after every change. Every
 * caller passes the same limit of 5 to both helpers. If the limit is changed in one call only, the
 * add button state no longer matches what addToDataGridUnique accepts.
 */
using System;
using System.Windows.Forms;

namespace ProgramatorLX
{ 
    partial class frmProgLX
    {
        private void chkPhoneFailPSTNLX20G_CheckedChanged(object sender, EventArgs e) { nudPhone1PSTNAttemptsLX20G.Enabled = nudPhone1PSTNTimeoutLX20G.Enabled = chkPhoneFailPSTNLX20G.Checked; }
        private void chkPhoneFailGSMLX20G_CheckedChanged(object sender, EventArgs e) { nudPhone1GSMAttemptsLX20G.Enabled = nudPhone1GSMTimeoutLX20G.Enabled = chkPhoneFailGSMLX20G.Checked; }

        /// <summary>
        /// Returns the first radio button directly inside pnl whose Text equals p exactly, with
        /// case counted, or null if there is none. Controls in nested containers are not searched.
        /// </summary>
        System.Windows.Forms.RadioButton searchForRadioButtonWithTheSameName(Panel pnl, String p)
        {
              foreach (Control tmp0 in pnl.Controls)
                 if (tmp0 is RadioButton)
                 {
                    RadioButton tmp01 = (RadioButton)tmp0;
                    if (tmp01.Text.Equals(p)) 
                       return tmp01;
                 }
              return null;
        }

        private void rbtInGSMAllowChoosen_CheckedChanged(object sender, EventArgs e)
        {
            // Rows are hidden rather than removed when another option is chosen, so the entered
            // numbers come back when this option is chosen again.
            foreach (DataGridViewRow tmp0 in dgvPhoneInGSMAllow.Rows)
                tmp0.Visible = rbtInGSMAllowChoosen.Checked;
            txtRestInGSMAllow.Enabled = rbtInGSMAllowChoosen.Checked;
            btnRestInGSMAllowAdd.Enabled = rbtInGSMAllowChoosen.Checked;
            dgvPhoneInGSMAllow.Enabled = rbtInGSMAllowChoosen.Checked;
            btnRestInGSMRemoveChoosen.Enabled = rbtInGSMAllowChoosen.Checked;
            btnRestInGSMRemoveAll.Enabled = rbtInGSMAllowChoosen.Checked;
            lblRestInGSM.Enabled = rbtInGSMAllowChoosen.Checked;
        }
        private void rbtOutGSMAllowChoosen_CheckedChanged(object sender, EventArgs e) 
        {
            foreach (DataGridViewRow tmp0 in dgvPhoneOutGSMAllow.Rows)
                tmp0.Visible = rbtOutGSMAllowChoosen.Checked;
            txtRestOutGSMAllow.Enabled = rbtOutGSMAllowChoosen.Checked;
            btnRestOutGSMAllowAdd.Enabled = rbtOutGSMAllowChoosen.Checked;
            dgvPhoneOutGSMAllow.Enabled = rbtOutGSMAllowChoosen.Checked;
            btnRestOutGSMRemoveChoosen.Enabled = rbtOutGSMAllowChoosen.Checked;
            btnRestOutGSMRemoveAll.Enabled = rbtOutGSMAllowChoosen.Checked;
            lblRestOutGSM.Enabled = rbtOutGSMAllowChoosen.Checked;
        }

        private void btnRestInGSMAllowAdd_Click(object sender, EventArgs e)
        {
            addToDataGridUnique(dgvPhoneInGSMAllow, 0, txtRestInGSMAllow.Text, 5);
            enableDisableAddRemoveButtons(dgvPhoneInGSMAllow, 5, btnRestInGSMAllowAdd, btnRestInGSMRemoveChoosen, btnRestInGSMRemoveAll);
        }

        private void btnRestOutGSMAllowAdd_Click(object sender, EventArgs e)
        {
            addToDataGridUnique(dgvPhoneOutGSMAllow, 0, txtRestOutGSMAllow.Text, 5);
            enableDisableAddRemoveButtons(dgvPhoneOutGSMAllow, 5, btnRestOutGSMAllowAdd, btnRestOutGSMRemoveChoosen, btnRestOutGSMRemoveAll);
        }

        /// <summary>
        /// Trims txt and adds it as a new row only if it is non-empty, the grid has fewer than
        /// iMaxItems rows, and no row's colIdx cell already holds the same string. Otherwise it
        /// does nothing and shows no message. For example, with 4 rows of which one is "123", input
        /// " 123 " is rejected as a duplicate. The value goes into the new row's first cell.
        /// </summary>
        void addToDataGridUnique(DataGridView dgv, int colIdx, String txt, int iMaxItems)
        {
            String sTmp = txt.Trim();
            if (sTmp.Length == 0) return;
            if (dgv.RowCount < iMaxItems)
            {
                foreach (DataGridViewRow tmp in dgv.Rows)
                    if (sTmp.Equals(tmp.Cells[colIdx].Value)) return;
                dgv.Rows.Add(new Object[] { sTmp });
            }
        }

        private void btnRestInGSMRemoveChoosen_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow tmp in dgvPhoneInGSMAllow.SelectedRows)
                dgvPhoneInGSMAllow.Rows.Remove(tmp);
            enableDisableAddRemoveButtons(dgvPhoneInGSMAllow, 5, btnRestInGSMAllowAdd, btnRestInGSMRemoveChoosen, btnRestInGSMRemoveAll);
        }

        /// <summary>
        /// The add button is enabled while rows &lt; maxItems, and both remove buttons are enabled
        /// while at least one row exists. With max 5: 5 rows disables add only, and 0 rows disables
        /// both removes.
        /// </summary>
        void enableDisableAddRemoveButtons(DataGridView dgv, int maxItems, Button addButton, Button removeButton, Button removeButton2)
        {
            Boolean bCanAddMore = dgv.RowCount < maxItems;
            Boolean bCanRemove = dgv.RowCount > 0;
            addButton.Enabled = bCanAddMore;
            removeButton.Enabled = bCanRemove;
            removeButton2.Enabled = bCanRemove;
        }

        private void btnRestInGSMRemoveAll_Click(object sender, EventArgs e)
        {
            // The grid is cleared only after a Yes answer. On No, the grid and the buttons are
            // left as they were.
            if (MessageBox.Show(ResourceConstans.ARRAY_REMOVE_ALL_PHONES, ResourceConstans.ARRAY_REMOVE_ALL_PHONES_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                dgvPhoneInGSMAllow.Rows.Clear();
                enableDisableAddRemoveButtons(dgvPhoneInGSMAllow, 5, btnRestInGSMAllowAdd, btnRestInGSMRemoveChoosen, btnRestInGSMRemoveAll);   
            }
        }

        private void btnRestOutGSMRemoveChoosen_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow tmp in dgvPhoneOutGSMAllow.SelectedRows)
                dgvPhoneOutGSMAllow.Rows.Remove(tmp);
            enableDisableAddRemoveButtons(dgvPhoneOutGSMAllow, 5, btnRestOutGSMAllowAdd, btnRestOutGSMRemoveChoosen, btnRestOutGSMRemoveAll);
        }

        private void btnRestOutGSMRemoveAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ResourceConstans.ARRAY_REMOVE_ALL_PHONES, ResourceConstans.ARRAY_REMOVE_ALL_PHONES_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                dgvPhoneOutGSMAllow.Rows.Clear();
                enableDisableAddRemoveButtons(dgvPhoneOutGSMAllow, 5, btnRestOutGSMAllowAdd, btnRestOutGSMRemoveChoosen, btnRestOutGSMRemoveAll);
            }
        }
    }
}
