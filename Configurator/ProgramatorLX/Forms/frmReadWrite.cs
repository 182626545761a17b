/*
 * Dialog that collects the settings for a read, write or restore-defaults run: the connection,
 * access code, serial or phone number, device type and, optionally, a line. Static fields keep the
 * last entries across every instance so the next dialog opens pre-filled, and the static setters
 * let other code seed them. The caller builds the form with or without a list of lines and calls
 * InitForm before showing it, because Load reads the communication object and mode flags that
 * InitForm stores. Choosing a connection parses the bracketed tag in its text, which sets the
 * connection type and decides which fields are enabled and visible. After the dialog closes, the
 * caller checks IsCanceled and then reads the choices through ReturnValue.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ProgramatorLX.forms {
    public partial class frmReadWrite : Form {
        /// <summary>
        /// NONE is -1, so READ and WRITE get 0 and 1; NONE stays the result unless the confirm
        /// button completes.
        /// </summary>
        public enum READWRITEOPERATION { NONE = -1, READ, WRITE };
        /// <summary>
        /// Holds the line number, not an index; it stays 0 until the line combo's selection
        /// changes.
        /// </summary>
        public int selectedLine = 0;

        /// <summary>
        /// Index into the connection combo. Load uses it directly in restore-defaults mode, and
        /// setConn falls back to it when no remembered name or mode matches.
        /// </summary>
        private static int _lastComboPosition = 0;
        private static string _lastSerialNumber = ""; // GPRS dla LX
        private static string _lastPhoneNumber = ""; // Modem
        private static string _lastAccessCode = ""; // wspolne dla GPRS i modem
        /// <summary>
        /// Null means setConn skips matching by mode; a remembered connection name takes priority
        /// over the mode.
        /// </summary>
        private static string _lastMode = null;
        private static string _lastConn = null;
        /// <summary>
        /// Index into cmbDeviceType, also set from a confirmed click; setLastDeviceType only ever
        /// stores 0 or 1.
        /// </summary>
        private static int _lastDeviceType = 0; // 0 - LX, 1 - AG, 2 - AT/FPX, 3 - CPX/GD

        //przekazywane
        ProgramatorLX.Konfiguracja.Communication _communication;
        bool _bIsReadConnection;
        bool _bIsRestoreDefaults;

        //zwracane
        READWRITEOPERATION _operation;
        /// <summary>
        /// Set by the connection combo handler; it selects which validation the click runs and
        /// which text box ReturnValue reads.
        /// </summary>
        Functions.ConnType _ConnType;

        /// <summary>
        /// Stays empty with the parameterless constructor, and an empty list makes Load and the
        /// connection handler hide the line selector.
        /// </summary>
        List<int> ListOfLines = new List<int>();

        /// <summary>
        /// Konstruktor dla programatora linii LA
        /// </summary>
        public frmReadWrite() {
            InitializeComponent();
            labelSelectLine.Visible = false;
            cbSelectLine.Visible = false;
        }

        /// <summary>
        /// Konstruktor dla dynamicznego programowania linii
        /// </summary>
        /// <param name="availableLines">Dostepne linie</param>
        public frmReadWrite(int[] availableLines) {
            InitializeComponent();
            labelSelectLine.Visible = true;
            cbSelectLine.Visible = true;
            // The combo is bound to this list, so a combo index maps straight back to a line
            // number.
            ListOfLines.AddRange(availableLines);
            cbSelectLine.DataSource = ListOfLines;
        }

        public static string getLastSN() {
            return _lastSerialNumber;
        }
        public static void setLastSN(string val)
        {
            _lastSerialNumber = val;
        }
        public static string getLastPhone() {
            return _lastPhoneNumber;
        }
        
        public static void setLastPhone(string val)
        {
            _lastPhoneNumber = val;
        }
        public static int getLastDT() {
            return _lastDeviceType;
        }
        public static int getLastConn()
        {
            return _lastComboPosition;
        }
        public static void setLastConn(int val)
        {
            _lastComboPosition = val;
        }
        /// <summary>
        /// The serial is stored as a decimal string; only ActiveGuard maps to 1 (AG), and every
        /// other type maps to 0 (the LX group).
        /// </summary>
        public static void setLastDeviceType(ENDeviceType type, long serial)
        {
            _lastSerialNumber = serial.ToString();
            switch (type)
            {
                case ENDeviceType.ActiveGuard: _lastDeviceType = 1; break;
                default: _lastDeviceType = 0; break;
            }
        }

        public static void setLastCode(string code)
        {
            _lastAccessCode = code;
        }

        public static void setConn(string conn)
        {
            _lastConn = conn;
        }

        public static void setMode(string mode)
        {
            _lastMode = mode;
        }

        /// <summary>
        /// The three-way branch decides the final title and button text, with restore-defaults
        /// taking precedence over read. Resetting the operation and connection type means a result
        /// from an earlier showing can't leak into this one.
        /// </summary>
        public void InitForm(ProgramatorLX.Konfiguracja.Communication comm, bool bIsReadConnection, bool isRestoreDefaults, string strButtonOKText, frmProgLX owner)
        {
            Owner = owner;
            Text = strButtonOKText;
            
            btnRWReadWrite.Text = strButtonOKText;
            _communication = comm;
            _bIsReadConnection = bIsReadConnection;
            _bIsRestoreDefaults = isRestoreDefaults;
            
            if( isRestoreDefaults )
            {
                Text = frmProgLX.ResourceConstans.RestoreDefault;
                btnRWReadWrite.Text = frmProgLX.ResourceConstans.RestoreDefault;
            }
            else if( _bIsReadConnection )
            {
                Text = frmProgLX.ResourceConstans.MSG_TITLE_READ;
                btnRWReadWrite.Text = frmProgLX.ResourceConstans.MSG_TITLE_READ;
            }
            else
            {
                Text = frmProgLX.ResourceConstans.MSG_TITLE_WRITE;
                btnRWReadWrite.Text = frmProgLX.ResourceConstans.MSG_TITLE_WRITE;
            }

            labelSelectLine.Text = frmProgLX.ResourceConstans.MSG_CHOOSE_LINE;
            _operation = READWRITEOPERATION.NONE;
            _ConnType = Functions.ConnType.None;
        }

        private void frmReadWrite_Load(object sender, System.EventArgs e) {
            lblRWConnection.Text = frmProgLX.ResourceConstans.ChooseConnection;
            btnCancel.Text = frmProgLX.ResourceConstans.Cancel;
            // Restore defaults needs no credentials, so every credential field is both hidden and
            // disabled. This matters because the connection handler later sets each control's
            // visibility from its enabled state.
            if ( _bIsRestoreDefaults ) {
                lblRWPIN.Enabled = lblRWPIN.Visible = false;
                lblSerialNumber.Enabled = lblSerialNumber.Visible = false;
                txtSerialNumber.Enabled = txtSerialNumber.Visible = false;
                txtRWPIN.Enabled = txtRWPIN.Visible = false;
                txtPhoneNumber.Enabled = txtPhoneNumber.Visible = false;
                cmbDeviceType.Enabled = cmbDeviceType.Visible = false;
                lblDeviceType.Enabled = lblDeviceType.Visible = false;

                Functions.PopulateConnection(_communication, null, ref cboRWConnection, false, true, false); //  używane dla resetu

                // The remembered position is applied only if the rebuilt list still has that many
                // items.
                if( _lastComboPosition < cboRWConnection.Items.Count ) {
                    cboRWConnection.SelectedIndex = _lastComboPosition;
                }
            }
            else {
                lblRWPIN.Text = frmProgLX.ResourceConstans.AccessCode;
                lblSerialNumber.Text = frmProgLX.ResourceConstans.SerialNumber;
                btnCancel.Text = frmProgLX.ResourceConstans.Cancel;
                lblDeviceType.Text = frmProgLX.ResourceConstans.DeviceType;

                // Setting the device type and filling the connection list both happen before
                // setConn selects an item, which fires the handler that shows or hides the fields.
                cmbDeviceType.SelectedIndex = _lastDeviceType;
                Functions.PopulateConnection(_communication, null, ref cboRWConnection, true, true, true);

                setConn(_lastConn, _lastMode, cboRWConnection);

                txtSerialNumber.Text = _lastSerialNumber;
                txtPhoneNumber.Text = _lastPhoneNumber;

                txtRWPIN.Text = _lastAccessCode;
                // The access code is used once: after it fills the box it is cleared, so the next
                // dialog starts empty unless setLastCode runs again.
                _lastAccessCode = "";
                // jesli mamy kod dostepu ustawmy fokus na przycisk odczytu
                if( txtRWPIN.Text.Length > 0 ) {
                    btnRWReadWrite.Focus();
                }
            }
            if (ListOfLines.Count < 1) {
                labelSelectLine.Visible = false;
                cbSelectLine.Visible = false;
            }
        }

        /// <summary>
        /// Each item is split at its first space: an item such as "[GPRS] Name" yields mode
        /// "[GPRS]" and connection "Name". The first item matching the remembered connection name
        /// is chosen, or, when no name is set, the first matching mode. Otherwise the remembered
        /// index is used.
        /// </summary>
        private void setConn(string lastConn, string lastMode, ComboBox cboRWConnection)
        {
            int iPos = _lastComboPosition;
            if (lastConn != null) {
                for (int i = 0; i < cboRWConnection.Items.Count; i++) {
                    string stmp = (string)cboRWConnection.Items[i];
                    // With no space, IndexOf gives -1, so the whole item text is compared.
                    string conn = stmp.Substring(stmp.IndexOf(' ') + 1);
                    if (lastConn.Equals(conn)) {
                        iPos = i;
                        break;
                    }
                }
            }
            else if (lastMode != null) {
                for (int i = 0; i < cboRWConnection.Items.Count; i++) {
                    string stmp = (string)cboRWConnection.Items[i];
                    string mode = stmp.Substring(0, stmp.IndexOf(' '));
                    if (lastMode.Equals(mode)) {
                        iPos = i;
                        break;
                    }
                }
            }

            if( iPos < cboRWConnection.Items.Count ) {
                cboRWConnection.SelectedIndex = iPos;
            }
        }

        private void SelectText_Enter(object sender, System.EventArgs e) {
            Functions.SelectText_Enter(sender, e);
        }

        /// <summary>
        /// In restore-defaults mode no check runs and no input is remembered. Otherwise the default
        /// branch returns silently, so with connection type None (no connection parsed yet) the
        /// click does nothing.
        /// </summary>
        private void btnRWReadWrite_Click(object sender, System.EventArgs e) {
            if ( !_bIsRestoreDefaults ) {
                if( cboRWConnection.SelectedIndex != -1 ) {
                    _lastComboPosition = cboRWConnection.SelectedIndex;
                }

                switch( _ConnType ) {
                    default: return;
                    case Functions.ConnType.GPRS:
                        // && binds tighter than ||, so this complains when the access code is
                        // empty for device index 0 or 2, or when the serial number is empty for
                        // any device.
                        if( txtRWPIN.Text.Trim().Length == 0 && (cmbDeviceType.SelectedIndex==0 || cmbDeviceType.SelectedIndex==2) || txtSerialNumber.Text.Trim().Length == 0 ) {
                            Functions.ShowInfoMessage(frmProgLX.ResourceConstans.MSG_PLEASE_WRITE_ACCESSCODE_SN, frmProgLX.ResourceConstans.MSG_TITLE_WRITE);
                            return;
                        }
                        break;
                    case Functions.ConnType.Modem:
                        // The same rule as GPRS, with the phone number in place of the serial. The
                        // device index still counts here even though the device combo is hidden in
                        // modem mode.
                        if( txtRWPIN.Text.Trim().Length == 0 && (cmbDeviceType.SelectedIndex==0 || cmbDeviceType.SelectedIndex==2) || txtPhoneNumber.Text.Trim().Length == 0 ) {
                            Functions.ShowInfoMessage(frmProgLX.ResourceConstans.MSG_PLEASE_WRITE_ACCESS_CODE, frmProgLX.ResourceConstans.MSG_TITLE_WRITE);
                            return;
                        }
                        break;
                    case Functions.ConnType.RS:
                    case Functions.ConnType.MINIPROG:
                        break;
                }

                // Values are remembered only after validation passes, so rejected input isn't
                // carried into the next dialog.
                _lastSerialNumber = txtSerialNumber.Text.Trim();
                _lastPhoneNumber = txtPhoneNumber.Text.Trim();
                _lastDeviceType = cmbDeviceType.SelectedIndex;
            }

            if( _bIsReadConnection ) {
                _operation = READWRITEOPERATION.READ;
            }
            else {
                _operation = READWRITEOPERATION.WRITE;
            }

            // This is the only place the flag is cleared; Cancel, Esc and the title-bar close
            // button all leave it true.
            _bIsCanceled = false;
            Close();
        }

        /// <summary>
        /// The PIN is always returned trimmed. GPRS returns the serial number and every other type
        /// returns the phone number. The connection name is null when nothing is selected. The
        /// device code follows the combo index, with both 3 and -1 giving "cp".
        /// </summary>
        public void ReturnValue( out READWRITEOPERATION operation, out string strConnectionName, out string strPIN, out string strSerialNumberOrPhoneNumber, out String deviceType ) {
            operation = _operation;
            strPIN = txtRWPIN.Text.Trim();
            if( _ConnType == Functions.ConnType.GPRS ) {
                strSerialNumberOrPhoneNumber = txtSerialNumber.Text.Trim();
            }
            else {
                strSerialNumberOrPhoneNumber = txtPhoneNumber.Text.Trim();
            }

            if( cboRWConnection.SelectedIndex > -1 ) {
                strConnectionName = cboRWConnection.Text;
            }
            else {
                strConnectionName = null;
            }

            if( cmbDeviceType.SelectedIndex == 0 ) {
                deviceType = "lx";
            }
            else if( cmbDeviceType.SelectedIndex == 1 ) {
                deviceType = "ag";
            }
            else if( cmbDeviceType.SelectedIndex == 2) {
                deviceType = "at";
            }
            else {
                deviceType = "cp";
            }
        }

        private void cboRWConnection_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Optional fields start disabled, and each branch re-enables only what its connection
            // needs.
            lblDeviceType.Enabled = cmbDeviceType.Enabled = txtPhoneNumber.Enabled = lblSerialNumber.Enabled = txtSerialNumber.Enabled = false;
            if( cboRWConnection.Items.Count > 0 ) {
                string tmp = cboRWConnection.Text;
                // The tag is read between the first character and the first "]": "[GPRS] x" has
                // "]" at 5, so Substring(1, 4) gives "GPRS". An unknown tag leaves the connection
                // type unchanged.
                tmp = tmp.Substring(1, tmp.IndexOf("]") - 1);
                switch( tmp ) {
                    case "MINI-PROG":
                        _ConnType = Functions.ConnType.MINIPROG;
                        break;
                    case "RS232":
                        _ConnType = Functions.ConnType.RS;
                        break;
                    case "GPRS":
                        _ConnType = Functions.ConnType.GPRS;
                        lblDeviceType.Enabled = cmbDeviceType.Enabled = txtSerialNumber.Enabled = lblSerialNumber.Enabled = true;
                        txtSerialNumber.Visible = true;
                        txtPhoneNumber.Visible = false;
                        lblDeviceType.Text = frmProgLX.ResourceConstans.DeviceType;
                        break;
                    case "MODEM":
                        _ConnType = Functions.ConnType.Modem;
                        // Modem reuses the device-type label for the phone number. The device
                        // combo stays disabled and therefore hidden, which frees its position,
                        // since the phone box sits at the same coordinates.
                        lblDeviceType.Enabled = txtPhoneNumber.Enabled = true;
                        txtSerialNumber.Visible = false;
                        txtPhoneNumber.Visible = true;
                        lblDeviceType.Text = frmProgLX.ResourceConstans.PhoneNumber;
                        break;
                }
            }
            // Visibility follows enabled state for every control in the group, so each disabled
            // field disappears.
            foreach( Control temp in grpRWConnection.Controls ) {
                temp.Visible = temp.Enabled;
            }

            // The line selector is enabled by default, so the loop above just made it visible;
            // this hides it again when there are no lines.
            if (ListOfLines.Count < 1) {
                labelSelectLine.Visible = false;
                cbSelectLine.Visible = false;
            }
        }

        /// <summary>
        /// Defaults to canceled, so every way of closing except a confirmed click reports cancel.
        /// </summary>
        private bool _bIsCanceled = true; // domyslnie anulujemy

        // jak uzytkownik nacisnie krzyzyk w prawym gornym rogu
        internal bool IsCanceled() {
            return _bIsCanceled;
        }

        private void btnCancel_Click(object sender, System.EventArgs e) {
            Close();
        }

        private void frmReadWrite_Shown(object sender, System.EventArgs e) {
            // Shown runs after Load, so this focus request comes after the one Load makes on the
            // button when an access code was pre-filled.
            txtRWPIN.Focus();
        }

        private void cbSelectLine_SelectedIndexChanged(object sender, System.EventArgs e) {
            // The index maps back to a line number because the combo is bound to ListOfLines in
            // the same order.
            selectedLine = ListOfLines[cbSelectLine.SelectedIndex];
        }
    }
}
