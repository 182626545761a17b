using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProgramatorLX.Konfiguracja;

namespace ProgramatorLX.Forms
{
    /// <summary>
    /// Service settings (Help > service): the on/off options of the program settings (extended
    /// SMS, Texecom, counters, EX20 1PV, RS232 commands, device customization, all AG events).
    /// OK stores them in the settings file of the main window; the window applies them at its
    /// next start.
    /// </summary>
    public class frmServiceSettings : Form
    {
        CheckedListBox lstOptions = new CheckedListBox();
        Button btnOK = new Button();
        Button btnCancel = new Button();
        frmProgLX _owner = Application.OpenForms.OfType<frmProgLX>().FirstOrDefault();
        FieldInfo[] _options = typeof(AppSettings).GetFields().Where(f => f.FieldType == typeof(bool)).ToArray();

        public frmServiceSettings()
        {
            Text = "Service settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(300, 230);
            lstOptions.SetBounds(10, 10, 280, 175);
            lstOptions.CheckOnClick = true;
            foreach (FieldInfo option in _options)
                lstOptions.Items.Add(option.Name.TrimStart('_'), _owner != null && (bool)option.GetValue(_owner._appSettings));
            lstOptions.Enabled = _owner != null;
            btnOK.SetBounds(130, 197, 75, 23);
            btnOK.Text = "OK";
            btnOK.Click += (s, e) => { Save(); DialogResult = DialogResult.OK; };
            btnCancel.SetBounds(215, 197, 75, 23);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lstOptions, btnOK, btnCancel });
        }

        void Save()
        {
            if (_owner == null) return;
            for (int i = 0; i < _options.Length; i++)
                _options[i].SetValue(_owner._appSettings, lstOptions.GetItemChecked(i));
            _owner.SaveApplicationSettings();
        }
    }
}
