/*
 * Keeps the LX20G DTMF number fields for phones 1 and 2 formatted by
 * TextFormatNumericWithLeadingZeroes. When the general DTMF fields are read-only, their text is
 * copied from these fields. The link labels switch to the LX20G phone-line tab and focus the
 * matching field.
 */
using Functions = Configurator.Functions;
using System;
using System.Windows.Forms;
using Memory;

namespace ProgramatorLX
{
    partial class frmProgLX
    {
        private void txtPhone1DTMFNumberLX20G_TextChanged(object sender, EventArgs e)
        {
            // Formatting runs before the copy, so the read-only field always receives the already
            // formatted text.
            Functions.TextFormatNumericWithLeadingZeroes(ref txtPhone1DTMFNumberLX20G);
            if (txtPhone1DTMFNumber.ReadOnly) txtPhone1DTMFNumber.Text = txtPhone1DTMFNumberLX20G.Text;
        }

        private void txtPhone2DTMFNumberLX20G_TextChanged(object sender, EventArgs e)
        {
            Functions.TextFormatNumericWithLeadingZeroes(ref txtPhone2DTMFNumberLX20G);
            if (txtPhone2DTMFNumber.ReadOnly) txtPhone2DTMFNumber.Text = txtPhone2DTMFNumberLX20G.Text;
        }

        private void linkPhoneLineNum1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tabPhoneLineOptions.SelectedTab = tabPagePhoneLineOptionsLX20G;
            txtPhone1DTMFNumberLX20G.Focus();
        }

        private void linkPhoneLineNum2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tabPhoneLineOptions.SelectedTab = tabPagePhoneLineOptionsLX20G;
            txtPhone2DTMFNumberLX20G.Focus();
        }
    }
}
