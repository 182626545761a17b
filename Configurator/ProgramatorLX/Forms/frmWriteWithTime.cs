/*
 * Collects the settings for a read, write or restore-defaults operation on a device: the
 * connection, access code, serial or phone number, optional clock time and CPX-specific write
 * options. InitForm must run first to set the mode, titles and device type. Load then fills the
 * connection list and restores the last connection, serial and phone values kept by frmReadWrite.
 * Choosing a connection parses its bracketed type tag into _ConnType and reshapes the controls.
 * The action button validates by connection type, saves those last values, records the operation
 * and closes; the caller then checks IsCanceled and reads the choices through ReturnValue, which
 * reads the controls directly.
 */
using Functions = Configurator.Functions;
using System;
using System.Windows.Forms;

using ProgramatorLX.Konfiguracja;
using ProgramatorLX.Common;

namespace ProgramatorLX.forms
{
    public partial class frmWriteWithTime : Form
    {
        #region Attributes
        /// <summary>
        /// NONE is -1, so READ is 0 and WRITE is 1.
        /// </summary>
        public enum READWRITEOPERATION
        {
            NONE = -1,
            READ,
            WRITE
        };

        private Communication _communication = null;

        /// <summary>
        /// Starts true and is cleared only in btnRWReadWrite_Click, so closing by Cancel, Escape or
        /// the window frame reports the dialog as canceled.
        /// </summary>
        private bool _bIsCanceled = true;
        private bool _bIsReadConnection = false ;
        private bool _bIsRestoreDefaults;
        private bool isDeviceSyncOnWriteOn;
        private READWRITEOPERATION _operation;
        private ENDeviceType _type;
        /// <summary>
        /// Stays None until a recognized tag is selected in the combo. While it is None, the action
        /// button does nothing unless restoring defaults.
        /// </summary>
        private Functions.ConnType _ConnType;

        #endregion

        #region Constructors
        public frmWriteWithTime()
        {
            InitializeComponent();
        }
        #endregion

        #region Public_methods
        /// <summary>
        /// Titles follow a priority: restore defaults first, then read, otherwise write. Each
        /// branch replaces both the caption and the button text.
        /// </summary>
        public void InitForm( ref Communication comm, bool bIsReadConnection, bool isRestoreDefaults, String strButtonOKText, frmProgLX frm,  bool isDeviceSyncOnWriteOn, ENDeviceType type)
        {
            Owner = frm;
            Text = strButtonOKText;
            btnRWReadWrite.Text = strButtonOKText;
            _type = type;

            _communication = comm;
            _bIsReadConnection = bIsReadConnection;
            _bIsRestoreDefaults = isRestoreDefaults;
            this.isDeviceSyncOnWriteOn = isDeviceSyncOnWriteOn;

            if(isRestoreDefaults)
            {
                Text = frmProgLX.ResourceConstans.RestoreDefault;
                btnRWReadWrite.Text = frmProgLX.ResourceConstans.RestoreDefault;
            }
            else if(_bIsReadConnection)
            {
                Text = frmProgLX.ResourceConstans.MSG_TITLE_READ;
                btnRWReadWrite.Text = frmProgLX.ResourceConstans.MSG_TITLE_READ;
            }

            else
            {
                Text = frmProgLX.ResourceConstans.MSG_TITLE_WRITE;
                btnRWReadWrite.Text = frmProgLX.ResourceConstans.MSG_TITLE_WRITE;
            }

            // Depends on _type, which is already assigned above, to decide which CPX check boxes
            // are enabled.
            PrepareControlsForType();

            // Resets the result state, so a reused instance does not carry over an earlier
            // operation or connection type.
            _operation = READWRITEOPERATION.NONE;
            _ConnType = Functions.ConnType.None;
        }
        #endregion

        #region Event_Handler
        private void frmReadWrite_Load(object sender, EventArgs e)
        {
            lblRWConnection.Text = frmProgLX.ResourceConstans.ChooseConnection;
            chkSetTime.Text = frmProgLX.ResourceConstans.SetTime;
            chkSetTime.Checked = true;

            // Restore defaults hides the credential fields, fills the list with different
            // PopulateConnection flags and does not restore the serial or phone.
            if(_bIsRestoreDefaults)
            {
                lblRWPIN.Visible = false;
                lblSerialNumber.Visible = false;
                txtSerialNumber.Visible = false;
                txtRWPIN.Visible = false;
                txtPhoneNumber.Visible = false;

                Functions.PopulateConnection(_communication, null, ref cboRWConnection, false, true, false);

                // Setting SelectedIndex raises SelectedIndexChanged, which sets _ConnType and
                // adjusts the controls. An out-of-range stored index leaves nothing selected and
                // _ConnType at None.
                if(frmReadWrite.getLastConn()< cboRWConnection.Items.Count){
                    cboRWConnection.SelectedIndex = frmReadWrite.getLastConn();
                }
                
            }
            else
            {
                lblRWPIN.Text = frmProgLX.ResourceConstans.AccessCode;
                lblSerialNumber.Text = frmProgLX.ResourceConstans.SerialNumber;
                btnCancel.Text = frmProgLX.ResourceConstans.Cancel;

                Functions.PopulateConnection(_communication, null, ref cboRWConnection, true, true, true);

                if(frmReadWrite.getLastConn()< cboRWConnection.Items.Count){
                    cboRWConnection.SelectedIndex = frmReadWrite.getLastConn();
                }
                txtSerialNumber.Text = frmReadWrite.getLastSN();
                txtPhoneNumber.Text = frmReadWrite.getLastPhone();
            }
            // Presets the time ten seconds ahead of now. The picker is used only while it is
            // enabled.
            dtpTime.Value = DateTime.Now.AddSeconds(10);
        }

        private void SelectText_Enter(object sender, EventArgs e)
        {
            Functions.SelectText_Enter(sender, e);
        }

        private void btnRWReadWrite_Click(object sender, EventArgs e)
        {
            // Restore defaults skips both validation and saving of the last-used values.
            if( !_bIsRestoreDefaults)
            {
                if( cboRWConnection.SelectedIndex != -1)
                    frmReadWrite.setLastConn(cboRWConnection.SelectedIndex);

                switch(_ConnType)
                {
                    case Functions.ConnType.GPRS:
                        // GPRS always needs a serial number. The access code may be empty only for
                        // the five listed device types. For example, FPX with an empty code and
                        // serial 123 passes, while CPX200N with an empty code shows the message
                        // and keeps the dialog open.
                        if( (txtRWPIN.Text.Trim().Length == 0 && _type != ENDeviceType.ActiveGuard && _type != ENDeviceType.ActiveTrack && _type != ENDeviceType.ActiveTrack2 && _type != ENDeviceType.FPX && _type != ENDeviceType.RPX) || txtSerialNumber.Text.Trim().Length == 0)
                        {
                            Functions.ShowInfoMessage(frmProgLX.ResourceConstans.MSG_PLEASE_WRITE_ACCESSCODE_SN, frmProgLX.ResourceConstans.MSG_TITLE_WRITE);
                            return;
                        }
                        break;
                    case Functions.ConnType.Modem:
                        // Same rule as GPRS, but the phone number takes the place of the serial
                        // number.
                        if( (txtRWPIN.Text.Trim().Length == 0 && _type != ENDeviceType.ActiveGuard && _type != ENDeviceType.ActiveTrack && _type != ENDeviceType.ActiveTrack2 && _type != ENDeviceType.FPX && _type != ENDeviceType.RPX) || txtPhoneNumber.Text.Trim().Length == 0)
                        {
                            Functions.ShowInfoMessage(frmProgLX.ResourceConstans.MSG_PLEASE_WRITE_ACCESS_CODE, frmProgLX.ResourceConstans.MSG_TITLE_WRITE);
                            return;
                        }
                        break;
                    case Functions.ConnType.RS:
                        break;
                    case Functions.ConnType.MINIPROG:
                        break;
                    // None or any other connection type returns silently, leaving the dialog open
                    // and still canceled.
                    default:
                        return;
                }

                // Saved trimmed for every connection type that passes, including RS and MINIPROG.
                frmReadWrite.setLastSN(txtSerialNumber.Text.Trim());
                frmReadWrite.setLastPhone(txtPhoneNumber.Text.Trim());
            }

            // The operation follows only the read flag, so restore defaults opened with the read
            // flag false yields WRITE.
            if(_bIsReadConnection == true)
            {
                _operation = READWRITEOPERATION.READ;
            }
            else
            {
                _operation = READWRITEOPERATION.WRITE;
            }
            _bIsCanceled = false;
            Close();
        }

        /// <summary>
        /// Marked obsolete as an error, so any call to this overload fails to compile. Unlike the
        /// public overload, it returns no CPX flags.
        /// </summary>
        [Obsolete("nigdzie nie uzywane?", true)]
        private void ReturnValue(out READWRITEOPERATION operation, out String strConnectionName, out String strPIN, out String strSerialNumberOrPhoneNumber, out DateTime? datetime, out bool isDeviceSyncOnWriteOn)
        {
            operation = _operation;

            strPIN = txtRWPIN.Text.Trim();

            if(_ConnType == Functions.ConnType.GPRS)
            {
                strSerialNumberOrPhoneNumber = txtSerialNumber.Text.Trim();
            }
            else
            {
                strSerialNumberOrPhoneNumber = txtPhoneNumber.Text.Trim();
            }

            if(cboRWConnection.SelectedIndex > -1)
            {
                strConnectionName = cboRWConnection.Text;
            }
            else
            {
                strConnectionName = null;
            }

            
            if(dtpTime.Enabled)
            {
                datetime = dtpTime.Value;
            }
            else
            {
                datetime = null;
            }
            isDeviceSyncOnWriteOn = chkSetTime.Checked;
        }

        /// <summary>
        /// The serial number is returned only for GPRS; every other type, including RS and
        /// MINIPROG, returns the phone text. The datetime is null whenever the picker is disabled,
        /// which happens for GPRS or when Set time is unchecked.
        /// </summary>
        public void ReturnValue(out READWRITEOPERATION operation, out String strConnectionName, out String strPIN, out String strSerialNumberOrPhoneNumber, out DateTime? datetime, out bool isDeviceSyncOnWriteOn, out bool syncCpxUsers, out bool syncCpxWiLessDevices, out bool saveConfiguration)
        {
            operation = _operation;

            strPIN = txtRWPIN.Text.Trim();

            if (_ConnType == Functions.ConnType.GPRS)
            {
                strSerialNumberOrPhoneNumber = txtSerialNumber.Text.Trim();
            }
            else
            {
                strSerialNumberOrPhoneNumber = txtPhoneNumber.Text.Trim();
            }

            if (cboRWConnection.SelectedIndex > -1)
            {
                strConnectionName = cboRWConnection.Text;
            }
            else
            {
                strConnectionName = null;
            }


            if (dtpTime.Enabled)
            {
                datetime = dtpTime.Value;
            }
            else
            {
                datetime = null;
            }
            isDeviceSyncOnWriteOn = chkSetTime.Checked;
            syncCpxUsers = cpxUsersChkBox.Checked;
            syncCpxWiLessDevices = cpxWiLessChkBox.Checked;
            saveConfiguration = chkWriteConfig.Checked;
        }

        /// <summary>
        /// Expects item text such as "[GPRS] name". IndexOf("]") is 5 there, so Substring(1, 4)
        /// yields "GPRS".
        /// </summary>
        private void cboRWConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disables both number fields first, so only the selected type re-enables its own. An
            // unrecognized tag leaves them disabled and _ConnType unchanged.
            txtPhoneNumber.Enabled = lblSerialNumber.Enabled = txtSerialNumber.Enabled = false;

            if(cboRWConnection.Items.Count > 0)
            {
                string _strConnType = cboRWConnection.Text;
                _strConnType = _strConnType.Substring(1, _strConnType.IndexOf("]") - 1);

                switch(_strConnType){
                    case "MINI-PROG":
                        _ConnType = Functions.ConnType.MINIPROG;
                        PrepareControlsForType();
                        dtpTime.Enabled = chkSetTime.Checked;
                        chkSetTime.Enabled = true;
                    break;
                    case "RS232":
                        _ConnType = Functions.ConnType.RS;
                        PrepareControlsForType();
                        dtpTime.Enabled = chkSetTime.Checked;
                        chkSetTime.Enabled = true;
                    break;
                    case "GPRS":
                        _ConnType = Functions.ConnType.GPRS;
                        PrepareControlsForType();
                        // GPRS overrides PrepareControlsForType: configuration writing is forced
                        // on and the CPX options are forced off. These Checked changes raise
                        // cpxChkBox_Click, which re-evaluates the action button.
                        chkWriteConfig.Checked = true;
                        chkWriteConfig.Enabled = false;
                        cpxWiLessChkBox.Checked = false;
                        cpxWiLessChkBox.Enabled = false;
                        cpxUsersChkBox.Enabled = false;
                        cpxUsersChkBox.Checked = false;
                        txtSerialNumber.Enabled = lblSerialNumber.Enabled = true;
                        txtSerialNumber.Visible = true;
                        txtPhoneNumber.Visible = false;
                        lblSerialNumber.Text = frmProgLX.ResourceConstans.SerialNumber;
                        // GPRS disables clock setting, so ReturnValue returns a null datetime.
                        chkSetTime.Enabled = dtpTime.Enabled = false;
                    break;
                    case "MODEM":
                        _ConnType = Functions.ConnType.Modem;
                        PrepareControlsForType();
                        chkWriteConfig.Checked = true;
                        chkWriteConfig.Enabled = false;
                        cpxWiLessChkBox.Checked = false;
                        cpxWiLessChkBox.Enabled = false;
                        cpxUsersChkBox.Enabled = false;
                        cpxUsersChkBox.Checked = false;
                        // The serial label is reused for the phone field. Both text boxes occupy
                        // the same spot, and only one is shown at a time.
                        lblSerialNumber.Enabled = txtPhoneNumber.Enabled = true;
                        txtSerialNumber.Visible = false;
                        txtPhoneNumber.Visible = true;
                        lblSerialNumber.Text = frmProgLX.ResourceConstans.PhoneNumber;
                        dtpTime.Enabled = chkSetTime.Checked;
                        chkSetTime.Enabled = true;
                    break;
                }
            }
        }

        internal bool IsCanceled()
        {
            return _bIsCanceled;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmReadWrite_Shown(object sender, EventArgs e)
        {
            // Focus is given on Shown rather than Load because a control cannot take focus before
            // the form is visible.
            txtRWPIN.Focus();
        }

        private void chkSetTime_CheckedChanged(object sender, EventArgs e)
        {
            dtpTime.Enabled = chkSetTime.Checked;
        }

        private void txtRWPIN_TextChanged(object sender, EventArgs e)
        {
            // Reduces the access code to what stripToNumber returns, and it does so on every edit.
            txtRWPIN.Text = Tabs.UICheck.stripToNumber(txtRWPIN.Text);
        }

        /// <summary>
        /// Enables CPX options by type and leaves their Checked state as it is. For example,
        /// CPX200N enables only users; CPX200NW enables users and wireless; CPX200NB enables users
        /// and config; CPX200NWB and CPX220NWB enable all three. Any other type disables all three,
        /// while write-config stays checked from the designer.
        /// </summary>
        private void PrepareControlsForType()
        {
            bool DevicetypeCpx = (_type == ENDeviceType.CPX200NW || _type == ENDeviceType.CPX200NWB || _type == ENDeviceType.CPX220NWB);
            bool DevicetypeCpxUsers = (_type == ENDeviceType.CPX200NB || _type == ENDeviceType.CPX200N);
            bool DeviceTypeCpxWithSave = (_type == ENDeviceType.CPX200NB || _type == ENDeviceType.CPX200NWB || _type == ENDeviceType.CPX220NWB);

            bool DevType = DevicetypeCpxUsers ? true : DevicetypeCpx;
            cpxUsersChkBox.Enabled = DevType;
            cpxUsersChkBox.Text = frmProgLX.ResourceConstans.cpxUsersChkBox;
            cpxWiLessChkBox.Enabled = DevicetypeCpx;
            cpxWiLessChkBox.Text = frmProgLX.ResourceConstans.cpxWiLessChkBox;
            chkWriteConfig.Enabled = DeviceTypeCpxWithSave;
            chkWriteConfig.Text = frmProgLX.ResourceConstans.saveConfigChkBox;
        }

        /// <summary>
        /// Raised by CheckedChanged on all three write-option boxes. For a CPX type in write mode
        /// with all three unchecked, the action button is disabled, since the write would then have
        /// nothing selected.
        /// </summary>
        private void cpxChkBox_Click(object sender, EventArgs e)
        {
            btnRWReadWrite.Enabled = true;
            if (_type == ENDeviceType.CPX200N || _type == ENDeviceType.CPX200NB || _type == ENDeviceType.CPX200NW || _type == ENDeviceType.CPX200NWB || _type == ENDeviceType.CPX220NWB)
            {
                if(!cpxUsersChkBox.Checked && !cpxWiLessChkBox.Checked && !chkWriteConfig.Checked && btnRWReadWrite.Text == frmProgLX.ResourceConstans.MSG_TITLE_WRITE)
                {
                    btnRWReadWrite.Enabled = false;
                }
            }
        }
        #endregion
    }
}
