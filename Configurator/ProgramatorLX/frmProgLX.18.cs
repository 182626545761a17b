/*
 * Fills the programming form's controls from a device's stored parameters. PopulateGUIAccessCPX
 * reads server, connection, SMS and access settings, decodes the global options word into
 * checkboxes and radio buttons, and infers the working mode. It also hands that word back to the
 * caller through a ref argument. PopulateGUI_GD30v2 publishes the device as the active instance,
 * resets the form for its type, then fills the watchdog and key fields and each GD30v2
 * sub-control. The two small methods show the success or error picture after a programming or
 * firmware run.
 */
using Functions = Configurator.Functions;
using System.Windows.Forms;

namespace ProgramatorLX
{
	public partial class frmProgLX : Form
	{
		/// <summary>
		/// Each parameter is read into a control only when device.GetParam reports it present.
		/// iGlobalOption keeps the caller's value if the options parameter is missing. The
		/// secondary IP and the SMS test fields are filled first, because the steps below inspect
		/// those controls.
		/// </summary>
		private void PopulateGUIAccessCPX(Memory.Device device, ref uint iGlobalOption)
		{
			PopulateGUI_setTxtBoxValue(device, new Memory.CPX_SERVER(""), txtAccIP);
			PopulateGUI_setTxtBoxValue(device, new Memory.CPX_PORT_NUMBER(""), txtAccServerPort);
			PopulateGUI_setTxtBoxValue(device, new Memory.CPX_SMS_SERVER(""), txtAccServerPhoneNumber);
			PopulateGUI_setTxtBoxValue(device, new Memory.CPX_SERVER_SECONDARY0(""), txtAccIPSec);
			PopulateGUI_setTxtBoxValue(device, new Memory.CPX_PORT_NUMBER_SECONDARY0(""), txtAccServerPortSec);
			PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new Memory.CPX_CONNECTION_DELAY(0u), nudAccSMSTimeMode);
			PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new Memory.CPX_CONNECTION_DELAY_SECONDARY0(0u), nudAccSMSTimeModeSec);
			PopulateGUI_setNumericUpDownValue(device, new Memory.CPX_CONNECTION_RPT(0u), nudAccConnAtempts);
			PopulateGUI_setNumericUpDownValue(device, new Memory.CPX_CONNECTION_RPT_SECONDARY0(0u), nudAccConnAtemptsSec);
			PopulateGUI_setNumericUpDownValue(device, new Memory.CPX_SMSMODE_DELAY(0u), nudAccSMSCountMode);
			PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new Memory.CPX_GPRS_TEST_PERIOD(0u), nudAccTestGPRS);
			PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new Memory.CPX_SMS_TEST_PERIOD(0u), nudAccTestSMS);
			// This is the fallback when the options word is missing; the step inside the options
			// block recomputes it.
			chkAccTestSMS.Checked = nudAccTestSMS.Value > 0;
			PopulateGUI_setTxtBoxValue(device, new Memory.CPX_APN(""), txtAccAPN);
			PopulateGUI_setTxtBoxValue(device, new Memory.CPX_UN(""), txtAccUserID);
			PopulateGUI_setTxtBoxValue(device, new Memory.CPX_PW(""), txtAccUserPassword);
			PopulateGUI_setTxtBoxValue(device, new Memory.CPX_DNS0(""), txtAccDNS1);
			PopulateGUI_setTxtBoxValue(device, new Memory.CPX_DNS1(""), txtAccDNS2);
			PopulateGUI_setTxtBoxValue(device, new Memory.CPX_PIN_CODE(""), txtAccPIN);
			Memory.CPX_SERVICE_CODE cPX_SERVICE_CODE = new Memory.CPX_SERVICE_CODE("");
			if (device.GetParam(cPX_SERVICE_CODE))
			{
				txtAccServiceCode.Text = CheckAC(cPX_SERVICE_CODE.Get());
			}
			Memory.CPX_INSTALLER_CODE cPX_INSTALLER_CODE = new Memory.CPX_INSTALLER_CODE("");
			if (device.GetParam(cPX_INSTALLER_CODE))
			{
				txtAccServiceCodeInstaller.Text = cPX_INSTALLER_CODE.Get();
			}
			Memory.CPX_GLOBAL_OPTIONS cPX_GLOBAL_OPTIONS = new Memory.CPX_GLOBAL_OPTIONS(0u);
			if (device.GetParam(cPX_GLOBAL_OPTIONS))
			{
				iGlobalOption = cPX_GLOBAL_OPTIONS.Get();
				// Encoding is selected when the old-protocol test is false, and the no-encoding
				// button always takes the opposite state.
				rdoSecureProtEncoding.Checked = !IfMaskTrueThenSetTrue(iGlobalOption, Memory.GLOBAL_OPTIONS.MSK_OLD_PROTOCOL);
				rdoSecureProtWithoutEncoding.Checked = !rdoSecureProtEncoding.Checked;
				chkRestEventsSendToServer.Checked = IfMaskTrueThenSetTrue(iGlobalOption, Memory.GLOBAL_OPTIONS.MSK_SMSLIMIT_EVENTS);
				chkSMSTest.Checked = IfMaskTrueThenSetTrue(iGlobalOption, Memory.GLOBAL_OPTIONS.MSK_SMSLIMIT_TEST);
				chkUsersSMS.Checked = IfMaskTrueThenSetTrue(iGlobalOption, Memory.GLOBAL_OPTIONS.MSK_SMSLIMIT_USER);
				chkRespForCommands.Checked = IfMaskTrueThenSetTrue(iGlobalOption, Memory.GLOBAL_OPTIONS.MSK_SMSLIMIT_CMD);
				rdoSecProtUDP.Checked = IfMaskTrueThenSetTrue(iGlobalOption, Memory.GLOBAL_OPTIONS.MSK_UDP);
				// The try-from-first box is forced on whenever the secondary IP text is blank,
				// whatever the options word says.
				chkAccTryFromFirstIP.Checked = txtAccIPSec.Text.Trim().Length == 0 || !IfMaskTrueThenSetTrue(iGlobalOption, Memory.GLOBAL_OPTIONS.MSK_CONNECT_NEXT);
				// The GPRS flag starts from the options word and is forced on when both IP and
				// port are filled.
				bool flag = IfMaskTrueThenSetTrue(iGlobalOption, Memory.GLOBAL_OPTIONS.MSK_GPRS_MODE);
				if (txtAccIP.Text.Length > 0 && txtAccServerPort.Text.Length > 0 && !flag)
				{
					flag = true;
				}
				// Mode 0 means phone number only, 1 means phone number and GPRS, 2 means GPRS
				// only, and 3 means neither. For example, an IP and a port with no phone number
				// give flag true and mode 2.
				if (!flag && txtAccServerPhoneNumber.Text.Length > 0)
				{
					cboAccDeviceWorkingMode.SelectedIndex = 0;
				}
				else if (txtAccServerPhoneNumber.Text.Length > 0 && flag != false)
				{
					cboAccDeviceWorkingMode.SelectedIndex = 1;
				}
				else if (txtAccServerPhoneNumber.Text.Length == 0 && flag != false)
				{
					cboAccDeviceWorkingMode.SelectedIndex = 2;
				}
				else
				{
					cboAccDeviceWorkingMode.SelectedIndex = 3;
				}
				// The combo box is only ever enabled here, never disabled, so mode 3 leaves its
				// enabled state as it was.
				if (cboAccDeviceWorkingMode.SelectedIndex != 3 && !cboAccDeviceWorkingMode.Enabled)
				{
					cboAccDeviceWorkingMode.Enabled = true;
				}
				chkFastSMS.Checked = IfMaskTrueThenSetTrue(iGlobalOption, Memory.GLOBAL_OPTIONS.MSK_FAST_SMS);
				// SMS testing stays unchecked in mode 2, even when a test period is set.
				chkAccTestSMS.Checked = cboAccDeviceWorkingMode.SelectedIndex != 2 && nudAccTestSMS.Value > 0;
				if (_appSettings._isEX201PV)
				{
					chkEX201PVEXSBEnable.Checked = IfMaskTrueThenSetTrue(iGlobalOption, Memory.GLOBAL_OPTIONS.MSK_EXSB);
				}
				cpxSmsNotification.IsFlushFifoEnabled = IfMaskTrueThenSetTrue(iGlobalOption, Memory.GLOBAL_OPTIONS.MSK_FLUSH_SMS_FIFO_ON_DISARM);
			}
			Memory.CPX_IP_DISCONNECT_TIMEOUT_SECONDARY0 cPX_IP_DISCONNECT_TIMEOUT_SECONDARY = new Memory.CPX_IP_DISCONNECT_TIMEOUT_SECONDARY0(0u);
			if (device.GetParam(cPX_IP_DISCONNECT_TIMEOUT_SECONDARY))
			{
				// The stored value is converted by Functions.TenMiliSecondToSecond before it is
				// compared or shown.
				decimal num = Functions.TenMiliSecondToSecond(cPX_IP_DISCONNECT_TIMEOUT_SECONDARY.Get());
				// A zero timeout clears the option only when a secondary IP is present. Otherwise
				// the checkbox and spin box keep their earlier state.
				if (num == 0)
				{
					if (txtAccIPSec.Text.Trim().Length > 0)
					{
						chkDisconnectSecAfter.Checked = false;
						nudDisconnectSecAfter.Enabled = false;
					}
				}
				else
				{
					// The value is clamped to the control's Minimum and Maximum, because
					// NumericUpDown.Value throws ArgumentOutOfRangeException outside that range.
					nudDisconnectSecAfter.Value = ((num < nudDisconnectSecAfter.Minimum) ? nudDisconnectSecAfter.Minimum : ((num > nudDisconnectSecAfter.Maximum) ? nudDisconnectSecAfter.Maximum : num));
					chkDisconnectSecAfter.Checked = true;
				}
			}
		}

		private void PopulateGUI_GD30v2(Memory.GD30v2Device device)
		{
		    // The controls of the newer generation read the device being edited from here.
		    Memory.Device.ActiveInstance = device;
			// _bLoading stays true for the whole fill and is cleared in finally, even if a step
			// throws.
			try
			{
				_bLoading = true;
				// The reset runs before any control is filled, so every value set below is applied
				// on top of the type's reset state.
				ResetConfiguration(device.getDeviceType());
				gd30v2Access1.PopulateGUI(device);
				PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new Memory.GD30V2_GPRS_WATCHDOG_TIMEOUT(0u), nudAGAdvWatchGPRSReset);
				PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new Memory.GD30V2_GSM_WATCHDOG_TIMEOUT(0u), nudAGAdvWatchGSMReset);
				Memory.GD30V2_GPRS_WATCHDOG_OPTIONS gD30V2_GPRS_WATCHDOG_OPTIONS = new Memory.GD30V2_GPRS_WATCHDOG_OPTIONS(0u);
				if (device.GetParam(gD30V2_GPRS_WATCHDOG_OPTIONS))
				{
					WatchDogOptionToGUI_ActiveGuard(rbAGAdvWatchGPRSResetModem, rbAGAdvWatchGPRSResetDevice, gD30V2_GPRS_WATCHDOG_OPTIONS.Get());
				}
				Memory.GD30V2_GSM_WATCHDOG_OPTIONS gD30V2_GSM_WATCHDOG_OPTIONS = new Memory.GD30V2_GSM_WATCHDOG_OPTIONS(0u);
				if (device.GetParam(gD30V2_GSM_WATCHDOG_OPTIONS))
				{
					WatchDogOptionToGUI_ActiveGuard(rbAGAdvWatchGSMResetModem, rbAGAdvWatchGSMResetDevice, gD30V2_GSM_WATCHDOG_OPTIONS.Get());
				}
				// These run after the timeouts are loaded: a watchdog counts as enabled only when
				// its period is above zero.
				chkAGAdvWatchGSMEnabled.Checked = nudAGAdvWatchGSMReset.Value > 0;
				chkAGAdvWatchGPRSEnabled.Checked = nudAGAdvWatchGPRSReset.Value > 0;
				Memory.GD30V2_GPRS_KEY gD30V2_GPRS_KEY = new Memory.GD30V2_GPRS_KEY("");
				if (device.GetParam(gD30V2_GPRS_KEY))
				{
					txtSecureKeyGPRS.Text = Configurator.Logic.Security.SecurityKey.ConvertToGUI(gD30V2_GPRS_KEY.Get());
				}
				// A key that is blank after ConvertToGUI, or left blank because the parameter was
				// absent, marks the default key as in use.
				chkGPRSKeyDefault.Checked = txtSecureKeyGPRS.Text.Trim().Length == 0;
				Memory.GD30V2_SMS_KEY gD30V2_SMS_KEY = new Memory.GD30V2_SMS_KEY("");
				if (device.GetParam(gD30V2_SMS_KEY))
				{
					txtSecureKeySMS.Text = Configurator.Logic.Security.SecurityKey.ConvertToGUI(gD30V2_SMS_KEY.Get());
				}
				chkSMSKeyDefault.Checked = txtSecureKeySMS.Text.Trim().Length == 0;
				// The sub-controls load last, once the fields on this form are in place.
				gd30v2SMS.PopulateGUI(device);
				gd30v2Phones.PopulateGUI(device);
				gd30v2Users.PopulateGUI(device);
				gd30v2InputsOutputs.PopulateGUI(device);
				gd30v2VoiceCalls.PopulateGUI(device);
			}
			finally
			{
				_bLoading = false;
			}
		}

		/// <summary>
		/// Shows the OK picture on success and the error picture otherwise; neither picture is
		/// hidden here.
		/// </summary>
		private void showProgressResult(bool isSuccess)
		{
			if (isSuccess)
			{
				picProgressOK.Visible = true;
			}
			else
			{
				picProgressError.Visible = true;
			}
		}

		/// <summary>
		/// Does the same for the firmware progress pictures.
		/// </summary>
		private void showProgressFirmwareResult(bool isSuccess)
		{
			if (isSuccess)
			{
				picProgressFirmwareOK.Visible = true;
			}
			else
			{
				picProgressFirmwareError.Visible = true;
			}
		}
	}
}
