/*
 * Modal dialog that gathers how to reach a device for a read, write or restore-defaults action: a
 * connection entry, access code, serial or phone number, device family and, in whole-recorder
 * mode, a line. The caller constructs it, calls InitForm before showing it, and after it closes
 * queries IsCanceled and ReturnValue. The selected connection sets connType, which decides which
 * inputs are enabled, shown and validated by the action button. Static fields keep the last
 * serial, phone, device family, connection and access code across instances, so the next dialog
 * opens pre-filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Configurator.Logic.Device;
using ProgramatorLX.Konfiguracja;

namespace Configurator.forms
{
    public partial class frmReadWrite : Form
    {
        /// <summary>
        /// Stays NONE after InitForm until the action button passes validation, so a cancelled
        /// dialog reports NONE through ReturnValue.
        /// </summary>
        public enum READWRITEOPERATION
        {
            NONE = -1,
            READ = 0,
            WRITE = 1,
        }

        /// <summary>
        /// Handed to Functions.PopulateConnection in the Load handler to fill the connection combo.
        /// </summary>
        private ProgramatorLX.Konfiguracja.Communication communication;

        /// <summary>
        /// Aktualnie wybrana linia w combo boksie.
        /// </summary>
        public int SelectedLine 
        { get; 
          // Set only by cbSelectLine_SelectedIndexChanged from listOfLines; stays 0 in single-line
          // mode.
          set; }

        /// <summary>
        /// Lista wszystkich dostępnych numerów linii jakie mogą być odczytane przez to okno.
        /// </summary>
        private List<int> listOfLines = new List<int>();

        /// <summary>
        /// Set by InitForm; decides whether a confirmed dialog reports READ or WRITE.
        /// </summary>
        private bool bIsReadConnection;

        /// <summary>
        /// Starts true, so closing by the Cancel button, Escape or the window frame counts as
        /// cancelled; only btnRWReadWrite_Click clears it.
        /// </summary>
        private bool bIsCanceled = true;
        private bool bIsRestoreDefaults;
        private READWRITEOPERATION operation;

        /// <summary>
        /// Set from the bracketed tag of the selected connection; while it is None the action
        /// button does nothing.
        /// </summary>
        private Functions.ConnType connType;

        /// <summary>
        /// Passed negated to PopulateConnection in the Load handler.
        /// </summary>
        private bool hideGPRSconnections;

        /// <summary>
        /// Single-line mode: listOfLines stays empty, so the line selector is hidden here, in Load
        /// and after every connection change.
        /// </summary>
        public frmReadWrite(bool hideGPRS=false)
        {
            InitializeComponent();
            hideGPRSconnections = hideGPRS;
            labelSelectLine.Visible = false;
            cbSelectLine.Visible = false;
        }

        /// <summary>
        /// Konstruktor używany podczas odczytu całego rejestratora. Posiada listę i tablicę linii oraz repeaterów
        /// aby umożliwić załadowanie pliku konfiguracyjnego z zaznaczonymi wszystkimi czujkami w odczytanym rejestratorze.
        /// </summary>
        /// <param name="availableLines">Tablica wszystkich linii do odczytania i wyświetlenia w combo boksie.</param>
        public frmReadWrite(int[] availableLines,string[] cbLineNames, bool hideGPRS = false)
        {
            InitializeComponent();
            hideGPRSconnections = hideGPRS;
            // import listy dostępnych linii do lokalnej.
            int min = Math.Min(availableLines.Length, cbLineNames.Length);
            // Lines and names are paired by index, and only the first min(lengths) pairs are kept:
            // 5 lines with 3 names give 3 entries. This keeps listOfLines aligned with the combo
            // items for cbSelectLine_SelectedIndexChanged.
            for (    int i = 0; i < min; i++)
            {
                // wprowadzenie linii do local skąd wyświetlone w combobox'ie.   
                listOfLines.Add(availableLines[i]);
                // wprowadzenie nazw do combobox'a
                cbSelectLine.Items.Add(cbLineNames[i]);
            }
            // ustwaiamy Label oraz combobox jako widoczne.
            labelSelectLine.Visible = true;
            cbSelectLine.Visible = true;
            // ustawiamy wybraną pozycję w combobox'ie.
            if (cbSelectLine.Items.Count > 0)
            {
                // The handler is attached in InitializeComponent, so this selection already sets
                // SelectedLine to the first line.
                cbSelectLine.SelectedIndex = 0;
            } else
            {
                // With no lines the action button is disabled, and the dialog can only be
                // cancelled.
                btnRWReadWrite.Enabled = false;
            }
        }

        /// <summary>
        /// These static accessors share state across every frmReadWrite instance; Load copies it
        /// into the inputs, and the action button updates it.
        /// </summary>
        public static string getLastSN()
        {
            return lastSerialNumber;
        }

        public static void setLastSN(string val)
        {
            lastSerialNumber = val;
        }

        public static string getLastPhone()
        {
            return lastPhoneNumber;
        }

        public static void setLastPhone(string val)
        {
            lastPhoneNumber = val;
        }

        public static int getLastDT()
        {
            return lastDeviceType;
        }

        public static int getLastConn()
        {
            return lastComboPosition;
        }

        public static void setLastConn(int val)
        {
            lastComboPosition = val;
        }

        public static void setLastDeviceType(DeviceType type, long serial)
        {
            lastSerialNumber = serial.ToString();
            // Maps onto cmbDeviceType's item index: AG is index 1, and every other type falls back
            // to index 0.
            lastDeviceType = (type != DeviceType.AG) ? 0 : 1;
        }

        public static void setLastCode(string code)
        {
            // Load shows this code once and then clears it, so it pre-fills only the next dialog.
            lastAccessCode = code;
        }

        public static void SetLastConnectionName(string name) {
           lastConnectionName = name;
        }

        public static void setMode(String mode)
        {
            lastMode = mode;
        }

        /// <summary>
        /// Must run before the form is shown, because Load reads communication, bIsRestoreDefaults
        /// and lastConnectionName set here. Resetting operation, connType and bIsCanceled lets one
        /// instance be shown again.
        /// </summary>
        public void InitForm(Communication comm,string lastConnectionName, bool bIsReadConnection,
            bool isRestoreDefaults, string strButtonOKText, frmProgLX owner)
        {
            this.Owner = owner;
            this.Text = strButtonOKText;
            btnRWReadWrite.Text = strButtonOKText;
            this.communication = comm;
            this.bIsReadConnection = bIsReadConnection;
            this.bIsRestoreDefaults = isRestoreDefaults;
            frmReadWrite.lastConnectionName = lastConnectionName;
            // For title and button text, restore defaults takes precedence over read, and write is
            // used otherwise.
            if (isRestoreDefaults)
            {
                // Tytuł zamieniony na Restore Defaults.
                this.Text = Configurator.Resources.LocalResource.mConnectionRestoreDefault;
                btnRWReadWrite.Text = Configurator.Resources.LocalResource.mConnectionRestoreDefault;
            }
            else if (this.bIsReadConnection)
            {
                // nazwa przycisku na Odczyt.
                this.Text = Configurator.Resources.LocalResource.MSG_TITLE_READ;
                btnRWReadWrite.Text = Configurator.Resources.LocalResource.MSG_TITLE_READ;
            }
            else
            {
                // nazwa przycisku na Zapis.
                this.Text = Configurator.Resources.LocalResource.MSG_TITLE_WRITE;
                btnRWReadWrite.Text = Configurator.Resources.LocalResource.MSG_TITLE_WRITE;
            }
            labelSelectLine.Text = Configurator.Resources.LocalResource.MSG_CHOOSE_LINE;
            operation = READWRITEOPERATION.NONE;
            connType = Functions.ConnType.None;
            bIsCanceled = true;
        }

        private void frmReadWrite_Load(object sender, EventArgs e)
        {
            lblRWConnection.Text = Configurator.Resources.LocalResource.ChooseConnection;
            btnCancel.Text = Configurator.Resources.LocalResource.Cancel;

            // Restore defaults needs no credentials, so the credential inputs and labels are
            // disabled and hidden. lblRWPIN and txtRWPIN, which the connection handler never
            // re-enables, stay hidden whenever the connection changes.
            if (bIsRestoreDefaults)
            {
                lblRWPIN.Enabled = lblRWPIN.Visible = false;
                lblSerialNumber.Enabled = lblSerialNumber.Visible = false;
                txtSerialNumber.Enabled = txtSerialNumber.Visible = false;
                txtRWPIN.Enabled = txtRWPIN.Visible = false;
                txtPhoneNumber.Enabled = txtPhoneNumber.Visible = false;
                cmbDeviceType.Enabled = cmbDeviceType.Visible = false;
                lblDeviceType.Enabled = lblDeviceType.Visible = false;
                Functions.PopulateConnection(communication,lastConnectionName, ref cboRWConnection, false,true,false);
            }
            else
            {
                lblRWPIN.Text = Configurator.Resources.LocalResource.AccessCode;
                lblSerialNumber.Text = Configurator.Resources.LocalResource.SerialNumber;
                btnCancel.Text = Configurator.Resources.LocalResource.Cancel;
                lblDeviceType.Text = Configurator.Resources.LocalResource.DeviceType;
                // lastDeviceType must be a valid index from 0 to 3 of the four device-family
                // items.
                cmbDeviceType.SelectedIndex = lastDeviceType;
                Functions.PopulateConnection(communication, lastConnectionName,  ref cboRWConnection, !hideGPRSconnections, true, true);
                // Runs after PopulateConnection because it searches the freshly filled combo
                // items.
                SetConnection(frmReadWrite.lastMode, cboRWConnection);
                this.txtSerialNumber.Text = lastSerialNumber;
                this.txtPhoneNumber.Text = lastPhoneNumber;
                this.txtRWPIN.Text = lastAccessCode;
                // The access code is used up here, so a later dialog opens with an empty code
                // unless setLastCode is called again.
                lastAccessCode = "";
                if (txtRWPIN.Text.Length > 0)
                {
                    btnRWReadWrite.Focus();
                }
              
            }
            // ukryj combo i label, jeżeli nie "Odczyt całego rejestratora" - jest tylko jedna linia
            if (listOfLines.Count < 1) {
                // PopulateConnection and SetConnection may trigger the connection handler, which
                // shows every enabled control, so the line selector is hidden again here.
                labelSelectLine.Visible = false;
                cbSelectLine.Visible = false;
            }
                    
        }

        private void SetConnection(string lastMode, ComboBox cboRWConnection)
        {
            // Reselects the item whose leading token (text before the first space) equals
            // lastMode; for an item "[GPRS] unit" the token is "[GPRS]". With no match or a null
            // lastMode, the current selection is kept. Every item must contain a space, since
            // Substring receives the index of the first one.
            int id = cboRWConnection.SelectedIndex;
            if (lastMode != null)
            {
                for (int i = 0; i < cboRWConnection.Items.Count; i++)
                {
                    string comboItem = (string)cboRWConnection.Items[i];
                    string iitem = comboItem.Substring(0, comboItem.IndexOf(' '));
                    if (lastMode.Equals(iitem))
                    {
                        id = i;
                        break;
                    }
                }
            }

            // id can be -1 when nothing was selected, and assigning it clears the selection.
            if (id < cboRWConnection.Items.Count)
            {
                cboRWConnection.SelectedIndex = id;
            }
        }

        private static string lastSerialNumber = "";
        private static string lastPhoneNumber = "";
        private static string lastAccessCode = "";
        private static int lastComboPosition = -1;
        private static string lastMode = null;

        private static int lastDeviceType = 0;

        private static string lastConnectionName = null;

        private void SelectText_Enter(object sender, EventArgs e)
        {
            Functions.SelectText_Enter(sender, e);
        }

        private void btnRWReadWrite_Click(object sender, EventArgs e)
        {

            // Restore defaults skips validation and leaves the remembered values alone.
            if (!bIsRestoreDefaults)
            {
                if (cboRWConnection.SelectedIndex != -1)
                {
                    // Remembered even if the validation below then rejects the input.
                    lastComboPosition = cboRWConnection.SelectedIndex;
                }
                switch (connType)
                {
                    case Functions.ConnType.GPRS:
                        // GPRS needs a serial number, plus an access code for device items 0 and 2
                        // (LX/PXN/PXD and AT/FPX/RPX); AG and CPX/GD may go without a code.
                        if ((txtRWPIN.Text.Trim().Length==0 && (cmbDeviceType.SelectedIndex == 0 || cmbDeviceType.SelectedIndex == 2)) || (txtSerialNumber.Text.Trim().Length == 0)) {
                            Functions.ShowInfoMessage(Resources.LocalResource.MSG_PLEASE_WRITE_ACCESSCODE_SN, Resources.LocalResource.MSG_TITLE_WRITE);
                            return;
                        }
                        break;
                    case Functions.ConnType.Modem:
                        // Modem needs a phone number, with the same access-code rule by device
                        // item.
                        if ((txtRWPIN.Text.Trim().Length == 0 && (cmbDeviceType.SelectedIndex == 0 || cmbDeviceType.SelectedIndex == 2)) || (txtPhoneNumber.Text.Trim().Length == 0))
                        {
                            Functions.ShowInfoMessage(Resources.LocalResource.MSG_PLEASE_WRITE_ACCESS_CODE, Resources.LocalResource.MSG_TITLE_WRITE);
                            return;
                        }
                        break;
                    case Functions.ConnType.RS:
                    case Functions.ConnType.MINIPROG:
                        break;
                    // With connType still None, the dialog stays open and nothing is recorded.
                    default:
                        return;
                }
                // Remembered only once the input has passed validation.
                lastSerialNumber = this.txtSerialNumber.Text.Trim();
                lastPhoneNumber = this.txtPhoneNumber.Text.Trim();
                lastDeviceType = cmbDeviceType.SelectedIndex;
            }
            if (bIsReadConnection)
            {
                operation = READWRITEOPERATION.READ;
            }
            else
            {
                operation = READWRITEOPERATION.WRITE;
            }
            // Clearing the flag before Close is what lets IsCanceled tell a confirmed dialog from
            // a cancelled one.
            bIsCanceled = false;
            Close();
        }

        #region metody uzytkowe
        public void ReturnValue(out READWRITEOPERATION operation, out string strConnectionName,
            out string strPIN, out string strSerialNumberOrPhoneNumber, out string soltazoConnector)
        {
            // The number returned is the serial for GPRS and the phone number for every other
            // connection type.
            operation = this.operation;
            strPIN = this.txtRWPIN.Text.Trim();
            if (connType == Functions.ConnType.GPRS)
            {
                strSerialNumberOrPhoneNumber = this.txtSerialNumber.Text.Trim();
            } else
            {
                strSerialNumberOrPhoneNumber = this.txtPhoneNumber.Text.Trim();
            }
            if (this.cboRWConnection.SelectedIndex > -1)
            {
                strConnectionName = this.cboRWConnection.Text;
            }
            else
            {
                // No selected connection yields a null name.
                strConnectionName = null;
            }
            // The device family code follows the combo item order; any index other than 0 to 2,
            // including -1, gives "cp".
            if (this.cmbDeviceType.SelectedIndex == 0)
            {
                soltazoConnector = "lx";
            } else if (this.cmbDeviceType.SelectedIndex == 1)
            {
                soltazoConnector = "ag";
            } else if (this.cmbDeviceType.SelectedIndex == 2)
            {
                soltazoConnector = "at";
            }
            else
            {
                soltazoConnector = "cp";
            }
        }

        private void cboRWConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every optional input is disabled first and then re-enabled only as the chosen
            // connection type needs.
            lblDeviceType.Enabled = 
            cmbDeviceType.Enabled = 
            txtPhoneNumber.Enabled =
            lblSerialNumber.Enabled =
                txtSerialNumber.Enabled = false;
            if (cboRWConnection.Items.Count > 0)
            {
                string selected = cboRWConnection.Text;
                // The selection text must start with one character and contain "]": "[RS232] COM1"
                // gives "RS232". A tag matching no case leaves connType at its previous value with
                // all optional inputs disabled.
                selected  = selected.Substring(1, selected.IndexOf("]") - 1);
                switch (selected)
                {
                    case "MINI-PROG":
                        connType = Functions.ConnType.MINIPROG;
                        break;
                    case "RS232":
                        connType = Functions.ConnType.RS;
                        break;
                    case "GPRS":
                        connType = Functions.ConnType.GPRS;
                        // cmbDeviceType and txtPhoneNumber share one position, so GPRS shows the
                        // device-family combo and serial field and hides the phone box.
                        lblDeviceType.Enabled =
                        cmbDeviceType.Enabled =
                        lblSerialNumber.Enabled = txtSerialNumber.Enabled = true;
                        this.txtSerialNumber.Visible = true;
                        this.txtPhoneNumber.Visible = false;
                        lblDeviceType.Text = Configurator.Resources.LocalResource.DeviceType;
                        
                        break;
                    case "MODEM":
                        connType = Functions.ConnType.Modem;
                        // Modem reuses lblDeviceType as the phone number label beside
                        // txtPhoneNumber; the device-family combo stays disabled and therefore
                        // hidden.
                        lblDeviceType.Enabled = txtPhoneNumber.Enabled = true;
                        this.txtSerialNumber.Visible = false;
                        this.txtPhoneNumber.Visible = true;
                        lblDeviceType.Text = Configurator.Resources.LocalResource.PhoneNumber;
                        
                        break;
                }
            }
            // Each control in the group becomes visible exactly when enabled; controls this
            // handler leaves untouched keep the Enabled state Load gave them.
            foreach (Control contr in grpRWConnection.Controls)
            {
                contr.Visible =  contr.Enabled;
            }
            // ukryj combo i label, jeżeli nie "Odczyt całego rejestratora" - jest tylko jedna linia
            if (listOfLines.Count < 1)
            {
                // The line selector is enabled by default, so the loop above shows it, and
                // single-line mode hides it again.
                labelSelectLine.Visible = false;
                cbSelectLine.Visible = false;
            }
        }

        internal bool IsCanceled()
        {
            // True unless the action button closed the dialog after validation.
            return bIsCanceled;
        }

        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shown runs after Load, so the access code field receives focus as the dialog appears.
        /// </summary>
        private void frmReadWrite_Shown(object sender, EventArgs e)
        {            
            // ustawienie focusu na kontolce hasła.
            this.txtRWPIN.Focus();
        }

        private void cbSelectLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // listOfLines and the combo items share indexes, so the selected index maps straight
            // to a line number.
            SelectedLine = listOfLines[cbSelectLine.SelectedIndex];
        }
    }
}
