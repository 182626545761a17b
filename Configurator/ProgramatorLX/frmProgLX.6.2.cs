/*
 * Prints a phone-number sticker for the current device customer and keeps the sticker printer
 * choice. getDevCustPrinterSettings returns built-in defaults until the user confirms the printer
 * dialog. From then on the chosen settings are held in _DevCustPrinterSettings and used for both
 * printing and later dialogs.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace ProgramatorLX
{ 
    partial class frmProgLX
    {
        private void btnDevCustPrint_Click(object sender, EventArgs e)
        {
            // Numbers with three or fewer characters after trimming print nothing.
            if (txtDevCustCurrPhone.Text.Trim().Length > 3)
            {
                String tmpText = txtDevCustCurrPhone.Text.Trim();
                // Keeps only the last nine characters, then inserts a space after every third one.
                // For example, "+48123456789" becomes "123456789", then "123 456789" (insert at
                // 3), then "123 456 789" (insert at 7). The loop stops at index 11.
                if (tmpText.Length > 9) 
                    tmpText = tmpText.Substring(tmpText.Length - 9, 9);
                for (int tmpIdx = 3; tmpIdx < tmpText.Length; tmpIdx += 4)
                    tmpText = tmpText.Substring(0, tmpIdx) + " " + tmpText.Substring(tmpIdx);
                PrintingDevCustPhoneSticker tmp = new PrintingDevCustPhoneSticker();
                tmp.PrinterSettings = getDevCustPrinterSettings();
                tmp.TextToPrint = txtDevCustReadPrinterPrefix.Text + txtDevCustCurrCIDName.Text  + "\nGSM " + tmpText;
                tmp.DocumentName = "Karta numeru telefonu " + tmpText;
                tmp.ShowPreview();
            }
        }

        private PrinterSettings getDevCustPrinterSettings()
        {
            if (_DevCustPrinterSettings == null)
            {
                PrinterSettings tmp = new PrinterSettings();
                tmp.PrinterName = "Datamax Ovation 2";
                // PaperSize and Margins are in hundredths of an inch, so the sticker is 0.62 by
                // 1.23 inches.
                tmp.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Custom", 62,123);
                tmp.DefaultPageSettings.Margins.Left = 27;
                tmp.DefaultPageSettings.Margins.Right = 3;
                tmp.DefaultPageSettings.Margins.Top = 11;
                tmp.DefaultPageSettings.Margins.Bottom = 3;
                // These defaults are built anew on each call and are not stored, so
                // _DevCustPrinterSettings stays null until the dialog is confirmed.
                return tmp;
            }
            else
                return _DevCustPrinterSettings.getPrinterSettings();
        }

        private void btnDevCustPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog dlgPrint = new PrintDialog();
            dlgPrint.PrinterSettings = getDevCustPrinterSettings();
            if (DialogResult.OK == dlgPrint.ShowDialog())
            {
                // The stored settings object is created on the first OK. Cancel leaves it null, so
                // the defaults stay in use.
                if (_DevCustPrinterSettings == null) _DevCustPrinterSettings = new SerializablePrinterSettings();
                _DevCustPrinterSettings.setPrinterSettings(dlgPrint.PrinterSettings);
            }
        }
    }
}
