/*
 * Asks one yes/no question in a modal dialog. The caller builds the form, calls InitForm, shows it
 * with ShowDialog and then reads DialogResult(). The buttons carry their own dialog results, so a
 * click closes the dialog with that result. Enter presses Yes and Escape presses No.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Configurator
{
    /// <summary>
    /// Yes/No question dialog of Functions.Question: InitForm sets the question, title and icon
    /// (null button texts keep Yes and No); DialogResult() is true when Yes was chosen.
    /// </summary>
    public class frmYesNo : Form
    {
        private readonly Label lblQuestion;
        private readonly PictureBox picIcon;
        private readonly Button btnYes;
        private readonly Button btnNo;

        public frmYesNo()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 120);

            picIcon = new PictureBox { Name = "picIcon", Left = 12, Top = 12, Size = new Size(32, 32) };
            lblQuestion = new Label { Name = "lblQuestion", Left = 56, Top = 12, Size = new Size(312, 64) };
            // The enum is fully qualified because the DialogResult method declared below hides the
            // name inside this class.
            btnYes = new Button { Name = "btnYes", Text = "Yes", DialogResult = System.Windows.Forms.DialogResult.Yes, Left = 212, Top = 86 };
            btnNo = new Button { Name = "btnNo", Text = "No", DialogResult = System.Windows.Forms.DialogResult.No, Left = 293, Top = 86 };
            Controls.AddRange(new Control[] { picIcon, lblQuestion, btnYes, btnNo });
            AcceptButton = btnYes;
            CancelButton = btnNo;
        }

        public void InitForm(string question, string title, MessageBoxIcon icon, string yesText, string noText)
        {
            lblQuestion.Text = question;
            Text = title;
            // MessageBoxIcon.Hand, Stop, Exclamation and Asterisk share values with Error, Warning
            // and Information, so they map too. None gives no image.
            picIcon.Image = IconOf(icon)?.ToBitmap();
            // Null keeps the current text, which is "Yes" on a new form. A reused form keeps the
            // custom text from its last call.
            if (yesText != null)
                btnYes.Text = yesText;
            if (noText != null)
                btnNo.Text = noText;
        }

        /// <summary>
        /// True only for Yes. No, Escape and closing by the title bar, which gives Cancel, all
        /// return false.
        /// </summary>
        public new bool DialogResult()
        {
            return base.DialogResult == System.Windows.Forms.DialogResult.Yes;
        }

        private static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return null;
            }
        }
    }
}
