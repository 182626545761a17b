/*
 * Dialog that gathers the parameters for a device read, write or restore-defaults operation:
 * connection, access code, serial or phone number, clock setting and which parts (configuration,
 * users, wireless devices) to write. The constructor fixes the mode and title, Load fills the
 * connection list, and choosing a connection sets _ConnType and switches which inputs are enabled.
 * The OK button validates per connection type, remembers the serial and phone for next time,
 * records the operation and clears the cancel flag before closing. The caller then checks
 * IsCanceled and reads the choices through ReturnValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Configurator.Logic.Device;
using Configurator.Resources;
using ProgramatorLX.Common;
using ProgramatorLX.Konfiguracja;

namespace Configurator.forms
{
	public partial class frmWriteWithTime : Form
	{
		private readonly Communication _communication;

		private readonly bool _bIsReadConnection;

		private readonly bool _bIsRestoreDefaults;

		private readonly bool isDeviceSyncOnWriteOn;

		private readonly bool changesDetected;

		private readonly DeviceType _type;

		/// <summary>
		/// Starts true so any close other than a validated OK (Cancel, Escape, the window's close
		/// box) reports a cancel.
		/// </summary>
		private bool _bIsCanceled = true;

		private readonly string lastConnectionName = "";

		/// <summary>
		/// Stays None until OK succeeds, then becomes Read or Write by mode.
		/// </summary>
		private ReadWriteOperation _operation;

		/// <summary>
		/// Set only when a connection is chosen; while it is None, OK in read or write mode does
		/// nothing.
		/// </summary>
		private Functions.ConnType _ConnType;

		/// <summary>
		/// Parameterless form: no communication object or owner, write mode, DeviceType 0 and
		/// changes flagged as detected.
		/// </summary>
		public frmWriteWithTime()
			: this((Communication)null, false, false, "OK", (frmProgLX)null, false, (DeviceType)0, true)
		{
		}

		public frmWriteWithTime(Communication comm, bool bIsReadConnection, bool isRestoreDefaults, string strButtonOKText, frmProgLX frm, bool isDeviceSyncOnWriteOn, DeviceType type, bool changesDetected)
		{
			InitializeComponent();
			base.Owner = frm;
			this.changesDetected = changesDetected;
			// Without an owner there is no remembered connection to preselect.
			lastConnectionName = (frm != null) ? frm._appSettings.LastUsedProgrammingConnectionName : "";
			Text = strButtonOKText;
			btnRWReadWrite.Text = strButtonOKText;
			_type = type;
			_communication = comm;
			_bIsReadConnection = bIsReadConnection;
			_bIsRestoreDefaults = isRestoreDefaults;
			this.isDeviceSyncOnWriteOn = isDeviceSyncOnWriteOn;
			// Restore-defaults wins over read when both flags are set, and every branch replaces
			// the caller's button text.
			if (isRestoreDefaults)
			{
				Text = LocalResource.mConnectionRestoreDefault;
				btnRWReadWrite.Text = LocalResource.mConnectionRestoreDefault;
			}
			else if (_bIsReadConnection)
			{
				Text = LocalResource.MSG_TITLE_READ;
				btnRWReadWrite.Text = LocalResource.MSG_TITLE_READ;
			}
			else
			{
				Text = LocalResource.MSG_TITLE_WRITE;
				btnRWReadWrite.Text = LocalResource.MSG_TITLE_WRITE;
			}
			// Runs here with the device type; each connection choice reruns it before applying its
			// own overrides.
			PrepareControlsForType();
			_operation = ReadWriteOperation.None;
			_ConnType = Functions.ConnType.None;
		}

		/// <summary>
		/// Obsolete with the error flag set, so any call to it fails to compile.
		/// </summary>
		[Obsolete("do usuniecia", true)]
		public void InitForm(ref Communication comm, bool bIsReadConnection, bool isRestoreDefaults, string strButtonOKText, frmProgLX frm, bool isDeviceSyncOnWriteOn, DeviceType type)
		{
		}

		private void frmReadWrite_Load(object sender, EventArgs e)
		{
			lblRWConnection.Text = LocalResource.ChooseConnection;
			chkSetTime.Text = LocalResource.SetTime;
            chkSetTime.Checked = true;
            // Restore defaults needs no access code or number, so those inputs are hidden.
            if (_bIsRestoreDefaults)
			{
				lblRWPIN.Visible = false;
				lblSerialNumber.Visible = false;
				txtSerialNumber.Visible = false;
				txtRWPIN.Visible = false;
				txtPhoneNumber.Visible = false;
				Functions.PopulateConnection(_communication, lastConnectionName, ref cboRWConnection, false, true, false);
			}
			else
			{
				lblRWPIN.Text = LocalResource.AccessCode;
				lblSerialNumber.Text = LocalResource.SerialNumber;
				btnCancel.Text = LocalResource.Cancel;
				Functions.PopulateConnection(_communication, lastConnectionName, ref cboRWConnection, true, true, true);
				// Pre-fills the values stored by the last successful OK.
				txtSerialNumber.Text = frmReadWrite.getLastSN();
				txtPhoneNumber.Text = frmReadWrite.getLastPhone();
			}
			// Default clock value is ten seconds after the moment the form loads.
			dtpTime.Value = DateTime.Now.AddSeconds(10.0);
		}

		private void SelectText_Enter(object sender, EventArgs e)
		{
			Functions.SelectText_Enter(sender, e);
		}

		private void btnRWReadWrite_Click(object sender, EventArgs e)
		{
			// Restore-defaults skips all validation and remembering of inputs.
			if (!_bIsRestoreDefaults)
			{
				// Stores the chosen connection in the owner; this cast requires the owner to be a
				// frmProgLX.
				if (cboRWConnection.SelectedIndex != -1)
				{
					((frmProgLX)base.Owner).SetLastProgrammingConnection(cboRWConnection);
				}
				switch (_ConnType)
				{
				case Functions.ConnType.GPRS:
					// && binds tighter than ||: input is rejected when the access code is empty
					// for a type other than CPX, _4G, CLX, NX_HSPA and NX_GSM, or when the serial
					// number is empty for any type. E.g. a CPX with an empty code and serial 123
					// passes; the same input on another type is rejected.
					if (txtRWPIN.Text.Trim().Length == 0 && _type != DeviceType.CPX && _type != DeviceType._4G && _type != DeviceType.CLX && _type != DeviceType.NX_HSPA && _type != DeviceType.NX_GSM || txtSerialNumber.Text.Trim().Length == 0)
					{
						Functions.ShowInfoMessage(LocalResource.MSG_PLEASE_WRITE_ACCESSCODE_SN, LocalResource.MSG_TITLE_WRITE);
						return;
					}
					break;
				case Functions.ConnType.Modem:
					// Same rule as GPRS, with the phone number in place of the serial number.
					if (txtRWPIN.Text.Trim().Length == 0 && _type != DeviceType.CPX && _type != DeviceType._4G && _type != DeviceType.CLX && _type != DeviceType.NX_HSPA && _type != DeviceType.NX_GSM || txtPhoneNumber.Text.Trim().Length == 0)
					{
						Functions.ShowInfoMessage(LocalResource.MSG_PLEASE_WRITE_ACCESS_CODE, LocalResource.MSG_TITLE_WRITE);
						return;
					}
					break;
				case Functions.ConnType.RS:
					break;
				case Functions.ConnType.MINIPROG:
					break;
				// No recognized connection: the click is ignored and the form stays open.
				default:
					return;
				}
				// These values pre-fill the fields the next time the form loads.
				frmReadWrite.setLastSN(txtSerialNumber.Text.Trim());
				frmReadWrite.setLastPhone(txtPhoneNumber.Text.Trim());
			}
			if (_bIsReadConnection)
			{
				_operation = ReadWriteOperation.Read;
			}
			else
			{
				_operation = ReadWriteOperation.Write;
			}
			// Cleared only here, so IsCanceled returns false only after this path.
			_bIsCanceled = false;
			Close();
		}

		/// <summary>
		/// Also blocked at compile time; the public ReturnValue below returns the same data plus
		/// the write-selection flags.
		/// </summary>
		[Obsolete("nigdzie nie uzywane?", true)]
		private void ReturnValue(out ReadWriteOperation operation, out string strConnectionName, out string strPIN, out string strSerialNumberOrPhoneNumber, out DateTime? datetime, out bool isDeviceSyncOnWriteOn)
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
		}

		public DeviceWriteParams ReturnValue()
		{
			DeviceWriteParams deviceWriteParams = new DeviceWriteParams();
			deviceWriteParams.operation = _operation;
			// The name is the full combo text including its bracketed type prefix, or null when
			// nothing is selected.
			deviceWriteParams.strConnectionName = ((cboRWConnection.SelectedIndex > -1) ? cboRWConnection.Text : null);
			deviceWriteParams.strPIN = txtRWPIN.Text.Trim();
			// GPRS returns the serial number; every other connection, RS232 and MINI-PROG
			// included, returns the phone box text.
			deviceWriteParams.strSerialNumberOrPhone = ((_ConnType == Functions.ConnType.GPRS) ? txtSerialNumber.Text.Trim() : txtPhoneNumber.Text.Trim());
			// Follows the picker's enabled state rather than the checkbox, so for GPRS, where both
			// are disabled, the time is null.
			if (dtpTime.Enabled)
			{
				deviceWriteParams.dateTimeValue = dtpTime.Value;
			}
			else
			{
				deviceWriteParams.dateTimeValue = null;
			}
			deviceWriteParams.writeDateTime = chkSetTime.Checked;
			deviceWriteParams.writeUsers = cpxUsersChkBox.Checked;
			deviceWriteParams.writeWirelessDevices = cpxWiLessChkBox.Checked;
			deviceWriteParams.writeConfiguration = chkWriteConfig.Checked;
			return deviceWriteParams;
		}

		private void cboRWConnection_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both number inputs start disabled; only the GPRS and MODEM branches turn one back
			// on.
			txtPhoneNumber.Enabled = lblSerialNumber.Enabled = txtSerialNumber.Enabled = false;
			if (cboRWConnection.Items.Count <= 0)
			{
				return;
			}
			string text = cboRWConnection.Text;
			// Items are expected to start with a bracketed type: "[RS232] COM1" has "]" at index
			// 6, so Substring(1, 5) yields "RS232".
			text = text.Substring(1, text.IndexOf("]") - 1);
			switch (text)
			{
			case "RS232":
				_ConnType = Functions.ConnType.RS;
				PrepareControlsForType();
				dtpTime.Enabled = chkSetTime.Checked;
				chkSetTime.Enabled = true;
				break;
			case "MINI-PROG":
				_ConnType = Functions.ConnType.MINIPROG;
				PrepareControlsForType();
				dtpTime.Enabled = chkSetTime.Checked;
				chkSetTime.Enabled = true;
				break;
			case "GPRS":
				_ConnType = Functions.ConnType.GPRS;
				PrepareControlsForType();
				chkWriteConfig.Enabled = true;
				chkWriteConfig.Checked = true;
				cpxUsersChkBox.Enabled = false;
				cpxUsersChkBox.Checked = false;
				lblSerialNumber.Enabled = txtSerialNumber.Enabled = true;
				txtSerialNumber.Visible = true;
				txtPhoneNumber.Visible = false;
				lblSerialNumber.Text = LocalResource.SerialNumber;
				// GPRS cannot set the clock, so the time option is forced off.
				chkSetTime.Enabled = dtpTime.Enabled = false;
				chkSetTime.Checked = false;
				// Users and time are already disabled here, so this disables the configuration box
				// whenever wireless devices are unavailable too, leaving it checked so
				// configuration is still written.
				if (!chkSetTime.Enabled && !cpxUsersChkBox.Enabled && !cpxWiLessChkBox.Enabled)
				{
					chkWriteConfig.Enabled = false;
				}
				break;
			case "MODEM":
				_ConnType = Functions.ConnType.Modem;
				PrepareControlsForType();
				// MODEM always writes configuration and never users or wireless devices.
				chkWriteConfig.Checked = true;
				chkWriteConfig.Enabled = false;
				cpxWiLessChkBox.Checked = false;
				cpxWiLessChkBox.Enabled = false;
				cpxUsersChkBox.Enabled = false;
				cpxUsersChkBox.Checked = false;
				lblSerialNumber.Enabled = txtPhoneNumber.Enabled = true;
				txtSerialNumber.Visible = false;
				txtPhoneNumber.Visible = true;
				lblSerialNumber.Text = LocalResource.PhoneNumber;
				dtpTime.Enabled = chkSetTime.Checked;
				chkSetTime.Enabled = true;
				break;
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
			txtRWPIN.Focus();
		}

		private void chkSetTime_CheckedChanged(object sender, EventArgs e)
		{
			dtpTime.Enabled = chkSetTime.Checked;
		}

		private void txtRWPIN_TextChanged(object sender, EventArgs e)
		{
			// Filters the access code through stripToNumber on every edit.
			txtRWPIN.Text = global::Configurator.Tabs.UICheck.stripToNumber(txtRWPIN.Text);
		}

		/// <summary>
		/// Enables or hides the users and wireless boxes by device type and enables configuration
		/// only for Cortex devices; the connection handlers call it first and then override per
		/// connection.
		/// </summary>
		private void PrepareControlsForType()
		{
			if (DeviceHas.Users(_type))
			{
				cpxUsersChkBox.Enabled = true;
				cpxUsersChkBox.Text = global::Configurator.Resources.LocalResource.cpxUsersChkBox;
			}
			else
			{
				cpxUsersChkBox.Enabled = false;
				cpxUsersChkBox.Checked = false;
				cpxUsersChkBox.Visible = false;
			}
			if (DeviceHas.WirelessDevices(_type))
			{
				cpxWiLessChkBox.Enabled = true;
				// Pending wireless changes pre-check the box and show it in red.
				if (changesDetected)
				{
					cpxWiLessChkBox.Checked = true;
					cpxWiLessChkBox.ForeColor = Color.Red;
				}
			}
			else
			{
				cpxWiLessChkBox.Checked = false;
				cpxWiLessChkBox.Enabled = false;
				cpxWiLessChkBox.Visible = false;
			}
			cpxWiLessChkBox.Text = global::Configurator.Resources.LocalResource.cpxWiLessChkBox;
			chkWriteConfig.Enabled = DeviceHas.CortexDevice(_type);
			chkWriteConfig.Text = global::Configurator.Resources.LocalResource.saveConfigChkBox;
		}

		/// <summary>
		/// Wired to CheckedChanged of the configuration, users and wireless boxes.
		/// </summary>
		private void cpxChkBox_Click(object sender, EventArgs e)
		{
			btnRWReadWrite.Enabled = true;
			// For a CPX in write mode, detected by the button text, having nothing selected to
			// write disables the write button.
			if (DeviceHas.IsCpx(_type) && btnRWReadWrite.Text == global::Configurator.Resources.LocalResource.MSG_TITLE_WRITE && !cpxUsersChkBox.Checked && !cpxWiLessChkBox.Checked && !chkWriteConfig.Checked)
			{
				btnRWReadWrite.Enabled = false;
			}
		}

		private void lblRWPIN_Click(object sender, EventArgs e)
		{
		}
	}
}
