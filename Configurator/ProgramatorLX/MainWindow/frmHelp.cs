using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ProgramatorLX
{
    /// <summary>
    /// About box of the main window: program name and version, the language, and the device models
    /// the program configures (those of its File > New menu).
    /// </summary>
    public class frmHelp : Form
    {
        TextBox txtInfo = new TextBox();
        Button btnOK = new Button();

        public frmHelp()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 300);
            txtInfo.SetBounds(10, 10, 340, 245);
            txtInfo.Multiline = true;
            txtInfo.ReadOnly = true;
            txtInfo.ScrollBars = ScrollBars.Vertical;
            btnOK.SetBounds(275, 265, 75, 23);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            AcceptButton = CancelButton = btnOK;
            Controls.AddRange(new Control[] { txtInfo, btnOK });
        }

        public void Init(frmProgLX owner, CultureInfo culture)
        {
            Text = owner.Text;
            txtInfo.Text = Application.ProductName + " " + Application.ProductVersion + Environment.NewLine
                + culture.DisplayName + Environment.NewLine + Environment.NewLine + owner.SupportedDevicesText();
        }
    }
}
