/*
 * Shows a modal dialog for choosing a connection and a date and time for setting a device clock.
 * InitForm must run before the form loads, because the Load handler fills the connection list from
 * the stored Communication object. Clicking Set copies the selected connection name and the picker
 * value into fields and closes with OK. The caller then reads them through output.
 */
using Functions = Configurator.Functions;
using System;
using System.Windows.Forms;
using ProgramatorLX.Konfiguracja;

namespace ProgramatorLX.Forms
{
    public partial class frmSetTime : Form
    {
        #region Attributes
        // Zmienne przechowywujące zewnętrzne obiekty lub referencje
        private Communication _communication = null;

        // Pozostałe zmienne
        private static int _lastComboPosition;
        private String _connName;
        private DateTime _dt;
        #endregion
        #region Constructors
        public frmSetTime()
        {
            InitializeComponent();
        }
        #endregion

        #region Public_methods
        public void InitForm( ref Communication comm, frmProgLX frm)
        {
            Owner = frm;
            _communication = comm;
        }
        #endregion

        #region Event_Handler
        private void frmSetTime_Load(object sender, EventArgs e)
        {
            lblRWConnection.Text = frmProgLX.ResourceConstans.ChooseConnection;

            Functions.PopulateConnection(_communication, null, ref cboRWConnection, false, true, false);

            // The static index is shared by every instance of the form. It is applied only when it
            // falls inside the list; otherwise the combo keeps no selection.
            if(_lastComboPosition < cboRWConnection.Items.Count)
                cboRWConnection.SelectedIndex = _lastComboPosition;

            // With an empty list the Set button stays disabled.
            btnSTSet.Enabled = (cboRWConnection.Items.Count > 0 ? true : false);
            // Presets the picker ten seconds ahead of the current local time.
            dtpTime.Value = DateTime.Now.AddSeconds(10);
        }

        private void btnSTSet_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, which gives a null name. Setting
            // DialogResult closes a dialog shown with ShowDialog.
            _connName = (String)cboRWConnection.SelectedItem;
            _dt = dtpTime.Value;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        public void output(out String connName, out DateTime time)
        {
            connName = _connName;
            time = _dt;
        }
        #endregion
    }
}
