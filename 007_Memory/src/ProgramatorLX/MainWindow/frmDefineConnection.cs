using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ProgramatorLX.Common;
using ProgramatorLX.Konfiguracja;

namespace ProgramatorLX
{
    /// <summary>
    /// Connection settings of the main window (Connection > configuration): the named connections
    /// the program reads and writes devices over, kept in the program settings: RS232 (a COM port),
    /// MINI-PROG (the programming adapter on a COM port), MODEM (a GSM modem on a COM port that
    /// dials the device) and GPRS (the receiver server, address and port). A connection is added
    /// from the fields under the list and removed with Remove.
    /// </summary>
    public class frmDefineConnection : Form
    {
        ListBox lstConnections = new ListBox();
        ComboBox cmbKind = new ComboBox();
        TextBox txtName = new TextBox();
        ComboBox cmbPort = new ComboBox();
        TextBox txtAddress = new TextBox();
        TextBox txtPortOrPin = new TextBox();
        Button btnAdd = new Button();
        Button btnRemove = new Button();
        Button btnClose = new Button();
        AppSettings _appSettings;
        bool _isNewConnectionList;

        public frmDefineConnection()
        {
            Text = "Connections";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 330);
            lstConnections.SetBounds(10, 10, 400, 160);
            cmbKind.SetBounds(10, 180, 110, 21);
            cmbKind.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKind.Items.AddRange(new object[] { "RS232", "MINI-PROG", "MODEM", "GPRS" });
            cmbKind.SelectedIndexChanged += (s, e) => ShowFields();
            txtName.SetBounds(130, 180, 280, 20);
            cmbPort.SetBounds(10, 210, 110, 21);
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            txtAddress.SetBounds(10, 210, 200, 20);
            txtPortOrPin.SetBounds(220, 210, 190, 20);
            btnAdd.SetBounds(10, 245, 75, 23);
            btnAdd.Text = "Add";
            btnAdd.Click += btnAdd_Click;
            btnRemove.SetBounds(95, 245, 75, 23);
            btnRemove.Text = "Remove";
            btnRemove.Click += btnRemove_Click;
            btnClose.SetBounds(335, 297, 75, 23);
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.OK;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { lstConnections, cmbKind, txtName, cmbPort, txtAddress, txtPortOrPin, btnAdd, btnRemove, btnClose });
            cmbKind.SelectedIndex = 0;
        }

        public void Init(frmProgLX owner)
        {
            Icon = owner.Icon;
        }

        public void SetConnection(ref AppSettings appSettings)
        {
            _appSettings = appSettings;
            RefreshList();
        }

        /// <summary>True when a connection was added or removed.</summary>
        public bool IsNewConnectionList()
        {
            return _isNewConnectionList;
        }

        void ShowFields()
        {
            bool gprs = cmbKind.SelectedIndex == 3;
            cmbPort.Visible = !gprs;
            txtAddress.Visible = gprs;
            txtPortOrPin.Visible = gprs || cmbKind.SelectedIndex == 2;
        }

        void RefreshList()
        {
            ComboBox combo = new ComboBox();
            Configurator.Functions.PopulateConnection(_appSettings.Connection, null, ref combo);
            lstConnections.Items.Clear();
            foreach (object item in combo.Items)
                lstConnections.Items.Add(item);
        }

        void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0) return;
            Communication comm = _appSettings.Connection;
            switch (cmbKind.SelectedIndex)
            {
                case 0:
                case 1:
                    RS232 rs = new RS232(name, cmbPort.Text, "9600", 8, Parity.None, StopBits.One, false);
                    rs.MINIPROG = cmbKind.SelectedIndex == 1;
                    comm.RS232.Add(rs);
                    break;
                case 2:
                    comm.MODEM.Add(new RS232(name, cmbPort.Text, "9600", 8, Parity.None, StopBits.One, true, txtPortOrPin.Text.Trim()));
                    break;
                default:
                    comm.GPRS.Add(new GPRS(name, "", txtAddress.Text.Trim(), txtPortOrPin.Text.Trim()));
                    break;
            }
            _isNewConnectionList = true;
            RefreshList();
        }

        void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstConnections.SelectedItem == null) return;
            string text = lstConnections.SelectedItem.ToString();
            string name = text.Substring(text.IndexOf(']') + 2);
            Communication comm = _appSettings.Connection;
            if (text.StartsWith("[GPRS]"))
                comm.GPRS.RemoveAll(g => g.ConnectionName == name);
            else
            {
                System.Collections.ArrayList list = text.StartsWith("[MODEM]") ? comm.MODEM : comm.RS232;
                for (int i = list.Count - 1; i >= 0; i--)
                    if (((RS232)list[i]).ConnectionName == name) list.RemoveAt(i);
            }
            _isNewConnectionList = true;
            RefreshList();
        }
    }
}
