using System.Drawing;
using System.Windows.Forms;

namespace ProgramatorLX
{
    /// <summary>
    /// Common form of the small dialogs of the main window that ask one access code or password:
    /// a prompt, a masked text box, OK and Cancel. OK closes with DialogResult.OK.
    /// </summary>
    public class frmAccessCodeDialog : Form
    {
        protected Label lblPrompt = new Label();
        protected TextBox txtCode = new TextBox();
        protected Button btnOK = new Button();
        protected Button btnCancel = new Button();

        public frmAccessCodeDialog(string title, string prompt)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(300, 100);
            lblPrompt.SetBounds(10, 10, 280, 20);
            lblPrompt.Text = prompt;
            txtCode.SetBounds(10, 35, 280, 20);
            txtCode.UseSystemPasswordChar = true;
            btnOK.SetBounds(130, 68, 75, 23);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.SetBounds(215, 68, 75, 23);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblPrompt, txtCode, btnOK, btnCancel });
        }

        /// <summary>The code typed in.</summary>
        public string Output()
        {
            return txtCode.Text;
        }
    }

    /// <summary>Asks the access code that protects an .emi configuration file.</summary>
    public class frmFileAccessCode : frmAccessCodeDialog
    {
        public frmFileAccessCode() : base("Access code", "The file is protected. Enter the access code:") { }
    }

    /// <summary>Asks the password of the receiver server (SOLTAZO) for a GPRS connection.</summary>
    public class frmAskAboutSOLTAZOPassword : frmAccessCodeDialog
    {
        public frmAskAboutSOLTAZOPassword() : base("Server password", "Enter the password of the receiver server:") { }
    }

    /// <summary>
    /// Asks which device to reach before a firmware update over a connection other than RS232: its
    /// phone number (modem) or serial number (GPRS).
    /// </summary>
    public class frmFirmware : frmAccessCodeDialog
    {
        public frmFirmware() : base("Firmware update", "Enter the access code of the device:") { }

        public void Init(Configurator.Functions.ConnType connType, frmProgLX owner)
        {
            Text = "Firmware update (" + connType + ")";
            // The caller dials the modem connection to this text, or gives it to the server as the serial number.
            lblPrompt.Text = connType == Configurator.Functions.ConnType.Modem ? "Enter the phone number of the device:" : "Enter the serial number of the device:";
            txtCode.UseSystemPasswordChar = false;
        }

        /// <summary>
        /// Gives the code typed in; returns true when the dialog was cancelled.
        /// </summary>
        public bool Output(ref string strAccessCode)
        {
            strAccessCode = Output();
            return DialogResult != DialogResult.OK;
        }
    }
}
