using System;
using System.Drawing;
using System.Windows.Forms;
using ProgramatorLX.Konfiguracja;

namespace ProgramatorLX.Forms
{
    /// <summary>
    /// Update notices of the main window (Help > updates, and the blinking update icon): shows the
    /// notices known to the program and how often it looks for updates.
    /// </summary>
    public class frmNewsViewer : Form
    {
        TextBox txtNews = new TextBox();
        Button btnOK = new Button();

        public frmNewsViewer(AppSettings appSettings)
        {
            Text = "Updates";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(400, 250);
            txtNews.SetBounds(10, 10, 380, 195);
            txtNews.Multiline = true;
            txtNews.ReadOnly = true;
            int days = appSettings.getUpdateCheckDays();
            // 0 is no choice saved, which the main window shows as every 30 days.
            if (days == 0) days = 30;
            txtNews.Text = "No update notices." + Environment.NewLine + Environment.NewLine
                + (days > 0 ? "Updates are looked for every " + days + " day(s)." : "Updates are not looked for.");
            btnOK.SetBounds(315, 215, 75, 23);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            AcceptButton = CancelButton = btnOK;
            Controls.AddRange(new Control[] { txtNews, btnOK });
        }
    }
}
