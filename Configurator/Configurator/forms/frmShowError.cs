using System.Drawing;
using System.Windows.Forms;

namespace Configurator
{
    /// <summary>
    /// Shows the details of an unexpected exception (Functions.ShowError): SetInfo puts the method,
    /// source, message and stack trace in a read-only box the user can copy from.
    /// </summary>
    public class frmShowError : Form
    {
        private readonly TextBox txtInfo;

        public frmShowError()
        {
            Text = "Error";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(560, 320);

            txtInfo = new TextBox { Name = "txtInfo", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
            var btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(txtInfo);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            CancelButton = btnOK;
        }

        public void SetInfo(string info)
        {
            txtInfo.Text = info;
        }
    }
}
