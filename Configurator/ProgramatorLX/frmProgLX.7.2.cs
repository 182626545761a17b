/*
 * Handles GD30 and SMS options. Checkboxes and radio buttons enable their dependent inputs. The
 * test SMS text is passed through TextFormatASCI and its remaining characters are shown against
 * 160. Edited cells in column 1 of the GD30 phone and SMS grids are reformatted as a phone number
 * and as text limited to 160 characters, respectively.
 */
using Functions = Configurator.Functions;
using System;
using System.Windows.Forms;

namespace ProgramatorLX
{
    partial class frmProgLX
    {
        private void chkGD30SMSTest_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment gives the date picker, message box and number box the same
            // enabled state as the checkbox.
            dtpGD30SMSTest.Enabled = txtGD30SMSMessage.Enabled = txtGD30SMSNumber.Enabled = chkGD30SMSTest.Checked;
        }

        private void txtGD30SMSMessage_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Functions.TextFormatASCI(ref txt);
            // Shows 160 minus the current length, for example 10 for a 150-character text. The
            // value shown goes negative if the box holds more than 160 characters.
            lblGD30SMSMessageCharsLeftValue.Text = (160 - txtGD30SMSMessage.Text.Length).ToString();
        }

        private void dgvGD30Phones_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header events (row -1) are ignored, and only column 1 is reformatted.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 1)
                dgvGD30Phones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Functions.TextFormatPhone(dgvGD30Phones.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString());
        }

        private void dgvGD30SMS_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 1)
                dgvGD30SMS.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Functions.TextFormatASCI(dgvGD30SMS.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), 160);
        }

        private void chkSMSEventsUserSMSTest_CheckedChanged(object sender, EventArgs e)
        {
            dtpSMSEventsUserSMSTest.Enabled = chkSMSEventsUserSMSTest.Checked;
        }

        private void chkMonitPowerVoltageSleep_CheckedChanged(object sender, EventArgs e)
        {
            nudMonitPowerVoltageSleep.Enabled = chkMonitPowerVoltageSleep.Checked;
        }

        private void rbtGD30TurnOffOut1AfterTime_CheckedChanged(object sender, EventArgs e)
        {
            nudGD30Output1EnableTime.Enabled = rbtGD30TurnOffOut1AfterTime.Checked;
        }

        private void rbtGD30TurnOffOut2AfterTime_CheckedChanged(object sender, EventArgs e)
        {
            nudGD30Output2EnableTime.Enabled = rbtGD30TurnOffOut2AfterTime.Checked;
        }
    }
}
