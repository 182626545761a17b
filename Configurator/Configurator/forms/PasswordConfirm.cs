using System;
using System.Windows.Forms;

namespace Configurator.Forms
{
    /// <summary>
    /// Asks for the device PIN code before a write to a device whose configuration is locked
    /// (DeviceConnectorRS.SendMap shows it and passes GetPinCode() to CheckPIN).
    /// </summary>
    public class PasswordConfirm : Form
    {
        private readonly TextBox txtPin;

        public PasswordConfirm()
        {
            Text = "PIN";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(240, 80);

            txtPin = new TextBox { Name = "txtPin", UseSystemPasswordChar = true, Left = 12, Top = 12, Width = 216 };
            var btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Left = 72, Top = 44 };
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 153, Top = 44 };
            Controls.AddRange(new Control[] { txtPin, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string GetPinCode()
        {
            return txtPin.Text;
        }
    }
}
