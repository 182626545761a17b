/*
 * Places three reset buttons centred above the SAB, AUX1 and AUX2 columns of the output-control
 * grid each time the output steering tab is selected. Each button sets its own column to the first
 * item of _bsOutputsControl in every row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramatorLX
{
    partial class frmProgLX
    {
        private void tabControlIO_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlIO.SelectedTab == tabPageIOOutputSteerage)
            {
                // The column rectangle is relative to the grid, so the grid's Left is added, and
                // the button is centred within it. Example: grid Left 10, column Left 100, column
                // width 80 and button width 60 give 10 + 100 + (80 - 60) / 2 = 120.
                Rectangle cellDisplayRectangle = dgvOutputsControl.GetColumnDisplayRectangle(colOutputsControlSab.Index, true);
                btnOutputsControlSabReset.Left = dgvOutputsControl.Left + cellDisplayRectangle.Left + (cellDisplayRectangle.Width - btnOutputsControlSabReset.Width) / 2;
                cellDisplayRectangle = dgvOutputsControl.GetColumnDisplayRectangle(colOutputsControlAux1.Index, true);
                btnOutputsControlAux1Reset.Left = dgvOutputsControl.Left + cellDisplayRectangle.Left + (cellDisplayRectangle.Width - btnOutputsControlAux1Reset.Width) / 2;
                cellDisplayRectangle = dgvOutputsControl.GetColumnDisplayRectangle(colOutputsControlAux2.Index, true);
                btnOutputsControlAux2Reset.Left = dgvOutputsControl.Left + cellDisplayRectangle.Left + (cellDisplayRectangle.Width - btnOutputsControlAux2Reset.Width) / 2;
            }
        }

        private void btnOutputsControlSabReset_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvOutputsControl.Rows)
            {
                // The cell indices 1, 2 and 3 are fixed numbers. They must match the positions of
                // the SAB, AUX1 and AUX2 columns, or the wrong column gets reset.
                row.Cells[1].Value = _bsOutputsControl[0];
            }
        }

        private void btnOutputsControlAux1Reset_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvOutputsControl.Rows)
            {
                row.Cells[2].Value = _bsOutputsControl[0];
            }
        }

        private void btnOutputsControlAux2Reset_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvOutputsControl.Rows)
            {
                row.Cells[3].Value = _bsOutputsControl[0];
            }
        }
    }
}
