/*
 * A dialog that edits the connection lists of the program settings it is handed. SetConnection
 * keeps the caller's AppSettings object, and each Add or Remove changes its Communication lists in
 * place, then rebuilds the list box through PopulateConnection. The kind combo decides which entry
 * fields are visible and which list a new entry joins. IsNewConnectionList then tells the caller
 * whether anything was added or removed. SetConnection has to come before Add or Remove, since
 * both read _appSettings.
 */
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
        TextBox txtPhoneNumber = new TextBox();
        Label lblKind = new Label();
        Label lblName = new Label();
        Label lblPort = new Label();
        Label lblAddress = new Label();
        Label lblPortOrPin = new Label();
        Label lblPhoneNumber = new Label();
        Button btnAdd = new Button();
        Button btnRemove = new Button();
        Button btnClose = new Button();
        AppSettings _appSettings;
        /// <summary>
        /// Set by every add or remove and never cleared, so it stays true for the rest of the
        /// dialog's life.
        /// </summary>
        bool _isNewConnectionList;

        public frmDefineConnection()
        {
            Text = "Connections";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 400);
            lstConnections.SetBounds(10, 10, 400, 160);
            lblKind.SetBounds(10, 183, 140, 20);
            lblKind.Text = frmProgLX.ResourceConstans.Conn_NewConnection;
            cmbKind.SetBounds(155, 180, 110, 21);
            cmbKind.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKind.Items.AddRange(new object[] { "RS232", "MINI-PROG", "MODEM", "GPRS" });
            cmbKind.SelectedIndexChanged += (s, e) => ShowFields();
            lblName.SetBounds(10, 210, 140, 20);
            lblName.Text = frmProgLX.ResourceConstans.Conn_ConnectionName;
            txtName.SetBounds(155, 207, 255, 20);
            lblPort.SetBounds(10, 237, 140, 20);
            lblPort.Text = frmProgLX.ResourceConstans.ComPort;
            cmbPort.SetBounds(155, 234, 110, 21);
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            // The address row has the same bounds as the COM port row; ShowFields keeps only one
            // of the two visible.
            lblAddress.SetBounds(10, 237, 140, 20);
            lblAddress.Text = frmProgLX.ResourceConstans.IP;
            txtAddress.SetBounds(155, 234, 200, 20);
            lblPortOrPin.SetBounds(10, 264, 140, 20);
            txtPortOrPin.SetBounds(155, 261, 190, 20);
            lblPhoneNumber.SetBounds(10, 291, 140, 20);
            lblPhoneNumber.Text = frmProgLX.ResourceConstans.PhoneNumber;
            txtPhoneNumber.SetBounds(155, 288, 190, 20);
            btnAdd.SetBounds(10, 320, 75, 23);
            btnAdd.Text = "Add";
            btnAdd.Click += btnAdd_Click;
            btnRemove.SetBounds(95, 320, 75, 23);
            btnRemove.Text = "Remove";
            btnRemove.Click += btnRemove_Click;
            btnClose.SetBounds(335, 367, 75, 23);
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.OK;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { lstConnections, lblKind, cmbKind, lblName, txtName, lblPort, cmbPort, lblAddress, txtAddress, lblPortOrPin, txtPortOrPin, lblPhoneNumber, txtPhoneNumber, btnAdd, btnRemove, btnClose });
            // The handler is already attached, so this selection runs ShowFields and the RS232
            // field layout is in place before the dialog is first shown.
            cmbKind.SelectedIndex = 0;
        }

        public void Init(frmProgLX owner)
        {
            Icon = owner.Icon;
        }

        public void SetConnection(ref AppSettings appSettings)
        {
            // AppSettings is a class, so this is the caller's object, and edits made here are in
            // the caller's settings.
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
            // The indexes follow the item order of cmbKind: 0 RS232, 1 MINI-PROG, 2 MODEM, 3 GPRS.
            bool gprs = cmbKind.SelectedIndex == 3;
            bool modem = cmbKind.SelectedIndex == 2;
            lblPort.Visible = cmbPort.Visible = !gprs;
            lblAddress.Visible = txtAddress.Visible = gprs;
            // One text box does two jobs: the IP port for GPRS and the PIN for a modem, with the
            // label switched to match.
            lblPortOrPin.Visible = txtPortOrPin.Visible = gprs || modem;
            lblPortOrPin.Text = gprs ? frmProgLX.ResourceConstans.IPPort : frmProgLX.ResourceConstans.PIN;
            lblPhoneNumber.Visible = txtPhoneNumber.Visible = modem;
        }

        void RefreshList()
        {
            // PopulateConnection fills a ComboBox, so a temporary one is filled and its items are
            // copied into the list box.
            ComboBox combo = new ComboBox();
            Configurator.Functions.PopulateConnection(_appSettings.Connection, null, ref combo);
            lstConnections.Items.Clear();
            foreach (object item in combo.Items)
                lstConnections.Items.Add(item);
        }

        void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // A blank name adds nothing. Names are not checked against existing entries, so the
            // same name can be added more than once.
            if (name.Length == 0) return;
            Communication comm = _appSettings.Connection;
            switch (cmbKind.SelectedIndex)
            {
                // RS232 and MINI-PROG both go to the RS232 list with fixed 9600 baud, 8 data bits,
                // no parity and one stop bit; the MINIPROG flag tells them apart.
                case 0:
                case 1:
                    RS232 rs = new RS232(name, cmbPort.Text, "9600", 8, Parity.None, StopBits.One, false);
                    rs.MINIPROG = cmbKind.SelectedIndex == 1;
                    comm.RS232.Add(rs);
                    break;
                case 2:
                    RS232 modem = new RS232(name, cmbPort.Text, "9600", 8, Parity.None, StopBits.One, true, txtPortOrPin.Text.Trim());
                    modem.PhoneNumber = txtPhoneNumber.Text.Trim();
                    comm.MODEM.Add(modem);
                    break;
                default:
                    // Index 3 (GPRS) lands here: address and port come from the address and port
                    // fields.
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
            // The name is everything from two characters past the first ']'. For "[GPRS] Office",
            // IndexOf gives 5, so the substring starts at 7 and the name is "Office".
            string name = text.Substring(text.IndexOf(']') + 2);
            Communication comm = _appSettings.Connection;
            if (text.StartsWith("[GPRS]"))
                comm.GPRS.RemoveAll(g => g.ConnectionName == name);
            else
            {
                // Any entry that is neither GPRS nor MODEM is looked for in the RS232 list, which
                // holds the MINI-PROG entries as well.
                System.Collections.ArrayList list = text.StartsWith("[MODEM]") ? comm.MODEM : comm.RS232;
                // The loop runs backwards so RemoveAt does not shift entries it has not reached
                // yet. Every entry with a matching name is removed, so duplicates go together.
                for (int i = list.Count - 1; i >= 0; i--)
                    if (((RS232)list[i]).ConnectionName == name) list.RemoveAt(i);
            }
            _isNewConnectionList = true;
            RefreshList();
        }
    }
}
