/*
 * Edits the LX20G phone-line prefix grid. Up and down buttons reorder the current row, the remove
 * buttons delete it or all rows, and edited cells are reformatted as phone numbers. Button
 * enablement is computed in one place, the SelectionChanged handler. RowsAdded, RowsRemoved and
 * both move buttons also call that handler with null arguments, so the buttons follow every change
 * to the rows or to the current row.
 */
using Functions = Configurator.Functions;
using System;
using System.Windows.Forms;

namespace ProgramatorLX
{
    partial class frmProgLX
    {
        private void btnPhoneLinePrefixesUpLX20G_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgvPhoneLinePrefixesLX20G.CurrentRow;
            if (row != null)
            {
                // Moves the row by removing it and reinserting the same row object one index
                // lower, for example from index 2 to index 1. The current cell is then put back in
                // the same column so the cursor follows the row.
                int iIdx = row.Index;
                if (iIdx > 0)
                {
                    int iCol = dgvPhoneLinePrefixesLX20G.CurrentCell.ColumnIndex;
                    dgvPhoneLinePrefixesLX20G.Rows.Remove(row);
                    dgvPhoneLinePrefixesLX20G.Rows.Insert(iIdx - 1, row);
                    dgvPhoneLinePrefixesLX20G.CurrentCell = dgvPhoneLinePrefixesLX20G.Rows[iIdx - 1].Cells[iCol];
                    // Called directly because the new position changes whether up and down are
                    // still possible.
                    dgvPhoneLinePrefixesLX20G_SelectionChanged(null, null);
                }
            }
        }

        private void btnPhoneLinePrefixesDownLX20G_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgvPhoneLinePrefixesLX20G.CurrentRow;
            if (row != null)
            {
                int iIdx = row.Index;
                // The last row (index RowCount - 1) cannot move down, so the button does nothing
                // there.
                if (iIdx < dgvPhoneLinePrefixesLX20G.RowCount - 1)
                {
                    int iCol = dgvPhoneLinePrefixesLX20G.CurrentCell.ColumnIndex;
                    dgvPhoneLinePrefixesLX20G.Rows.Remove(row);
                    dgvPhoneLinePrefixesLX20G.Rows.Insert(iIdx + 1, row);
                    dgvPhoneLinePrefixesLX20G.CurrentCell = dgvPhoneLinePrefixesLX20G.Rows[iIdx + 1].Cells[iCol];
                    dgvPhoneLinePrefixesLX20G_SelectionChanged(null, null);
                }
            }
        }

        private void dgvPhoneLinePrefixesLX20G_SelectionChanged(object sender, EventArgs e)
        {
            // At most five prefixes can be added. Remove also needs a current cell, while
            // remove-all needs only a non-empty grid.
            btnPhoneLinePrefixesAddLX20G.Enabled = dgvPhoneLinePrefixesLX20G.RowCount < 5;
            btnPhoneLinePrefixesRemoveLX20G.Enabled = dgvPhoneLinePrefixesLX20G.RowCount > 0 && dgvPhoneLinePrefixesLX20G.CurrentCell != null;
            btnPhoneLinePrefixesRemoveAllLX20G.Enabled = dgvPhoneLinePrefixesLX20G.RowCount > 0;
            btnPhoneLinePrefixesDownLX20G.Enabled = (dgvPhoneLinePrefixesLX20G.CurrentRow != null) && dgvPhoneLinePrefixesLX20G.CurrentRow.Index < dgvPhoneLinePrefixesLX20G.RowCount - 1;
            btnPhoneLinePrefixesUpLX20G.Enabled = (dgvPhoneLinePrefixesLX20G.CurrentRow != null) && dgvPhoneLinePrefixesLX20G.CurrentRow.Index > 0;
        }

        private void dgvPhoneLinePrefixesLX20G_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) { dgvPhoneLinePrefixesLX20G_SelectionChanged(null, null); }
        private void dgvPhoneLinePrefixesLX20G_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) { dgvPhoneLinePrefixesLX20G_SelectionChanged(null, null); }

        private void btnPhoneLinePrefixesRemoveLX20G_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgvPhoneLinePrefixesLX20G.CurrentRow;
            if (row != null)
            {
                dgvPhoneLinePrefixesLX20G.Rows.Remove(row);
            }
        }

        private void btnPhoneLinePrefixesRemoveAllLX20G_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ResourceConstans.ARRAY_REMOVE_ALL_PHONES, ResourceConstans.ARRAY_REMOVE_ALL_PHONES_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                dgvPhoneLinePrefixesLX20G.Rows.Clear();
            }
        }

        private void dgvPhoneLinePrefixesLX20G_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) { }

        private void dgvPhoneLinePrefixesLX20G_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips header events (row index -1) and column 2. Any other edited cell is replaced
            // with the TextFormatPhone form of its text.
            if (e.RowIndex < 0 || e.ColumnIndex == 2) return;
            dgvPhoneLinePrefixesLX20G.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Functions.TextFormatPhone(dgvPhoneLinePrefixesLX20G.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
        }
    }
}
