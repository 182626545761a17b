/*
 * Shows and edits a tracker's access codes, operating-mode periods, main and backup server
 * addresses and ports, APN credentials and connection timing. Data goes from the device into the
 * model through LoadDeviceData, then into the controls through GetModelData. On save it goes from
 * the controls into the model through SetModelData, then to the device. While controls are being
 * filled, the counter _ignoreValueChange keeps event handlers from running their dependent logic.
 * SetDependencies then enables or disables server fields depending on whether each address is
 * filled in. APN presets live in a fixed-size array in the app settings, are shifted on add and
 * delete, and appear by name in a combo box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Configurator.Forms;
using Configurator.Forms.Controls;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Factory.Devices;
using Configurator.Model;
using Configurator.Model.ActiveTrackBP;
using Configurator.Resources;
using Memory;
using ProgramatorLX.Konfiguracja;
using ProgramatorLX.Settings;
using ProgramatorLX.Forms.Controls;
using Configurator.forms;

namespace Configurator.Tabs.ActiveTrackBP
{
	/// <summary>
	/// Settings page for access, operating mode, server and APN options. It moves values between
	/// its controls and ActiveTrackBPAccessModel in GetModelData and SetModelData.
	/// </summary>
	public class ActiveTrackBPAccessTab : ConfigurationSection
	{
		/// <summary>
		/// Created once for the tab. Init resets it with InitModel and LoadData refills it from a
		/// device, so the controls are always filled from this one instance.
		/// </summary>
		private readonly ActiveTrackBPAccessModel _model = new ActiveTrackBPAccessModel();

		/// <summary>
		/// Set from the constructor argument. Its TabAccess part supplies the address and port
		/// suggestion lists and the APN preset array that the add and delete handlers rewrite.
		/// </summary>
		public AppSettings _appSettings;

		private IContainer components;

		private CustomGroupBoxEx cgb_TransmitterSim;

		private GroupBox gb_CommServer1;

		private NumericUpDownWRounding num_CommDisconnect2;

		private NumericUpDownWRounding num_CommAttempts2;

		private NumericUpDownWRounding num_CommInterval2;

		private CheckBox chk_CommDisconnect2;

		private GroupBox gb_CommMobileData;

		private NumericUpDownWRounding num_CommAttempts1;

		private Label lbl_seconds1;

		private NumericUpDownWRounding num_CommInterval1;

		private Label lbl_seconds4;

		private NumericUpDownWRounding num_CommGprsTestEventsPeriod;

		private CheckBox chk_CommAlwaysStartWithPrimary;

		private Label lbl_CommInterval;

		private Label lbl_CommAttemptsSwitching;

		private Label lbl_CommGPRSTestEventsPeriod;

		private Label lbl_seconds2;

		private Label lbl_seconds3;

		private GroupBox gb_CommServer2;

		private Label lbl_TransmitterPinCode;

		private TextBox tb_TransmitterPinCode1;

		private GroupBox gb_TransmitterAccess;

		private Label lbl_TransmitterServiceCode;

		private TextBox tb_TransmitterServiceCode;

		/// <summary>
		/// Set with an as-cast in the constructor, so it is null when the device model is of
		/// another type. chk_CommDisconnect2_CheckedChanged reads the default disconnect time from
		/// it.
		/// </summary>
		private Configurator.Logic.Device.Factory.Devices.ActiveTrackBP _deviceModel;

		/// <summary>
		/// Also set with an as-cast. ch_HandleSms_CheckedChanged calls HandleSmsChanged on it.
		/// </summary>
		private ActiveTrackBPController _myController;

		/// <summary>
		/// Besides gating handlers, its state is passed to ValidateDateTimePicker as a flag.
		/// num_CommDisconnect2_ValueChanged also raises it around its own checkbox write.
		/// </summary>
		private int _ignoreValueChange;

		/// <summary>
		/// A separate counter used only by CheckMinMax, so that a corrected value written back to a
		/// picker does not run validation again.
		/// </summary>
		private int _valueChanging;

		private CheckBox ch_HandleSms;

		private DateTimePicker ud_PeriodWhenSuccess;

		private DateTimePicker ud_PeriodWhenError;

		private Label lbl_HHMM1;

		private Label lbl_HHMM2;

		private Label lblPeriodWhenError;

		private Label lblPeriodWhenSuccess;

		private TextBox tb_Server2Port;

		private TextBox tb_Server2Address;

		private TextBox tb_Server1Port;

		private TextBox tb_Server1Address;

		private Label lbl_ServerPort;

		private Label lbl_ServerAddress;

		private GroupBox grpOperatingMode;

		private Label lbl_Apn;

		private Label lbl_ServersApnUserId;

		private Label lbl_ServersApnUserPass;

		private Label lbl_ServersApnScheme;

		private GroupBox gb_ServersApn1;

		private ComboBox cb_Server1ApnList;

		private TextBox tb_Server1ApnUserId;

		private Button bt_Server1AddApn;

		private TextBox tb_Server1ApnUserPass;

		private Button bt_Server1DeleteApn;

		private TextBox tb_Server1Apn;

		private Panel pnl_Apn1;

		private Label label24;

		public ActiveTrackBPAccessTab(IDeviceModel deviceModel, DeviceController myController, ref AppSettings appSettings)
		{
			InitializeComponent();
			_deviceModel = deviceModel as Configurator.Logic.Device.Factory.Devices.ActiveTrackBP;
			_myController = myController as ActiveTrackBPController;
			_ignoreValueChange = 0;
			_valueChanging = 0;
			_appSettings = appSettings;
			// Runs after _appSettings is assigned because AddHistory reads the TabAccess history
			// lists from it.
			AddHistory();
		}

		private void AddHistory()
		{
			// Both address boxes draw on AccIPHistory and both port boxes on AccServerPortHistory.
			// This matches UpdateAutoCompleteSource, which gives the two boxes of each pair one
			// shared collection.
			Functions.AddHistory(ref tb_Server1Address, _appSettings.TabAccess.AccIPHistory);
			Functions.AddHistory(ref tb_Server2Address, _appSettings.TabAccess.AccIPHistory);
			Functions.AddHistory(ref tb_Server1Port, _appSettings.TabAccess.AccServerPortHistory);
			Functions.AddHistory(ref tb_Server2Port, _appSettings.TabAccess.AccServerPortHistory);
		}

		/// <summary>
		/// Only the main server's address and port are written back to history. The backup fields
		/// still read from the same lists in AddHistory.
		/// </summary>
		public void SaveHistory(ref TabAccessSettingsHistory history)
		{
			Functions.SaveHistory(ref tb_Server1Address, ref history.AccIPHistory);
			Functions.SaveHistory(ref tb_Server1Port, ref history.AccServerPortHistory);
		}

		public override void Init(bool setInstallerMode = false, Device defaultDevice = null)
		{
			// _ignoreValueChange is a nesting counter, not a flag. Handlers and SetDependencies do
			// nothing while it is above zero, so filling the controls from the model does not fire
			// the dependent logic.
			_ignoreValueChange++;
			// With the index at -1 the selection handler finds empty text and returns at once, so
			// no preset overwrites the APN fields that GetModelData fills next.
			cb_Server1ApnList.SelectedIndex = -1;
			AddHistoryAPNList(ref cb_Server1ApnList);
			_model.InitModel();
			GetModelData();
			// Lines up the disconnect checkbox with the loaded disconnect value: checked when the
			// value is above zero, unchecked when it is zero.
			num_CommDisconnect2_ValueChanged(num_CommDisconnect2, null);
			// The attempts field for the main server keeps the value loaded from the model.
			num_CommAttempts1.Value = _model.Communication.Server1.Attempts;
			_ignoreValueChange--;
			// These calls come after the decrement because SetDependencies returns early while the
			// counter is above zero.
			SetOtherTabs();
			SetDependencies();
			// Runs last so the localized resource texts replace the designer's default texts.
			SetLocale();
		}

		private void GetModelData()
		{
			// This increment covers calls from LoadData, where no outer counter is raised. While
			// the counter is raised, chk_CommDisconnect2_CheckedChanged does nothing, so loading
			// the checkbox state cannot overwrite the disconnect value with the device default.
			_ignoreValueChange++;
			tb_TransmitterServiceCode.Text = _model.Access.ServiceCode;
			tb_TransmitterPinCode1.Text = _model.Access.PinCode;
			ch_HandleSms.Checked = _model.OperatingMode.HandleSMS;
			// Setting a picker raises its ValueChanged handler when the value differs. That
			// handler writes the picker value back into the same model period through CheckMinMax,
			// with the raised counter passed on as a flag.
			ud_PeriodWhenSuccess.Value = _model.OperatingMode.PeriodServerOk.ToHoursMinutes();
			ud_PeriodWhenError.Value = _model.OperatingMode.PeriodServerError.ToHoursMinutes();
			tb_Server1Address.Text = _model.Servers.Server1.Address;
			tb_Server1Port.Text = _model.Servers.Server1.Port;
			tb_Server2Address.Text = _model.Servers.Server2.Address;
			tb_Server2Port.Text = _model.Servers.Server2.Port;
			tb_Server1Apn.Text = _model.Servers.APN;
			tb_Server1ApnUserId.Text = _model.Servers.UserId;
			tb_Server1ApnUserPass.Text = _model.Servers.UserPass;
			// The designer limits these fields. Intervals run from 70 to 1275 seconds in steps of
			// 5, the test period from 20 to 259200 and attempts from 1 upward.
			num_CommGprsTestEventsPeriod.Value = _model.Communication.GprsTestEventsPeriod.ToSeconds();
			num_CommInterval1.Value = _model.Communication.Server1.Interval.ToSeconds();
			num_CommInterval2.Value = _model.Communication.Server2.Interval.ToSeconds();
			num_CommAttempts1.Value = _model.Communication.Server1.Attempts;
			num_CommAttempts2.Value = _model.Communication.Server2.Attempts;
			num_CommDisconnect2.Value = _model.Communication.Server2.Disconnect.ToSeconds();
			// Set after the disconnect value because num_CommDisconnect2_ValueChanged ticks or
			// unticks this box to match the value. Writing the model flag afterwards makes the
			// flag the final state here.
			chk_CommDisconnect2.Checked = _model.Communication.Server2.DisconnectEnabled;
			chk_CommAlwaysStartWithPrimary.Checked = _model.Communication.AlwaysStartWithPrimary;
			_ignoreValueChange--;
			// When Init calls this method, Init's counter is still raised, so this SetDependencies
			// does nothing. It only takes effect from LoadData.
			SetOtherTabs();
			SetDependencies();
		}

		private void SetModelData()
		{
			// This is the mirror of GetModelData and runs from SaveData. It copies every control,
			// disabled ones included, so backup server fields greyed out by an empty address are
			// still saved with their current values.
			_model.Access.ServiceCode = tb_TransmitterServiceCode.Text;
			_model.Access.PinCode = tb_TransmitterPinCode1.Text;
			_model.OperatingMode.HandleSMS = ch_HandleSms.Checked;
			_model.OperatingMode.PeriodServerOk.FromHoursMinutes(ud_PeriodWhenSuccess.Value);
			_model.OperatingMode.PeriodServerError.FromHoursMinutes(ud_PeriodWhenError.Value);
			_model.Servers.Server1.Address = tb_Server1Address.Text;
			_model.Servers.Server1.Port = tb_Server1Port.Text;
			_model.Servers.APN = tb_Server1Apn.Text;
			_model.Servers.UserId = tb_Server1ApnUserId.Text;
			_model.Servers.UserPass = tb_Server1ApnUserPass.Text;
			_model.Servers.Server2.Address = tb_Server2Address.Text;
			_model.Servers.Server2.Port = tb_Server2Port.Text;
			_model.Communication.GprsTestEventsPeriod.FromSeconds(num_CommGprsTestEventsPeriod.Value);
			_model.Communication.Server1.Interval.FromSeconds(num_CommInterval1.Value);
			_model.Communication.Server2.Interval.FromSeconds(num_CommInterval2.Value);
			// The attempts counts are copied from the decimal control values without conversion.
			_model.Communication.Server1.Attempts = num_CommAttempts1.Value;
			_model.Communication.Server2.Attempts = num_CommAttempts2.Value;
			_model.Communication.Server2.Disconnect.FromSeconds(num_CommDisconnect2.Value);
			_model.Communication.Server2.DisconnectEnabled = chk_CommDisconnect2.Checked;
			_model.Communication.AlwaysStartWithPrimary = chk_CommAlwaysStartWithPrimary.Checked;
		}

		public override void SetLocale()
		{
			// Suspending layout stops each label text change from triggering its own relayout.
			// ResumeLayout at the end applies them together.
			this.SuspendLayout();
			gb_TransmitterAccess.Text = LocalResource.grpAccess;
			lbl_TransmitterServiceCode.Text = LocalResource.lblAccServiceCode;
			lbl_TransmitterPinCode.Text = LocalResource.lblAccPIN;
			grpOperatingMode.Text = LocalResource.grpOperatingMode;
			ch_HandleSms.Text = LocalResource.operatingModeHandleSMS;
			lblPeriodWhenSuccess.Text = LocalResource.operatingModeConnectionPeriondOK;
			lblPeriodWhenError.Text = LocalResource.operatingModeConnectionPeriodError;
			// Both time pickers share the hours-and-minutes label text, and all four seconds
			// labels share unitSeconds.
			lbl_HHMM1.Text = LocalResource.timeHHMM;
			lbl_HHMM2.Text = LocalResource.timeHHMM;
			lbl_ServerAddress.Text = LocalResource.lblAccIP;
			lbl_ServerPort.Text = LocalResource.lblAccServerPort;
			gb_ServersApn1.Text = LocalResource.grpAccAccessPointParamsShort;
			lbl_ServersApnScheme.Text = LocalResource.lblAccAPNScheme;
			lbl_Apn.Text = LocalResource.lblAccAPN;
			lbl_ServersApnUserId.Text = LocalResource.lblAccUserID;
			lbl_ServersApnUserPass.Text = LocalResource.lblAccUserPassword;
			gb_CommServer1.Text = LocalResource.grpServerPrimary;
			gb_CommServer2.Text = LocalResource.grpServerSecondary;
			gb_CommMobileData.Text = LocalResource.MobileDataTransmission;
			lbl_CommInterval.Text = LocalResource.lblAccSMSTimeMode;
			lbl_CommAttemptsSwitching.Text = LocalResource.ConnectionAttemptsOtherServer;
			chk_CommDisconnect2.Text = LocalResource.lblAccDisconnectAfterSec;
			lbl_CommGPRSTestEventsPeriod.Text = LocalResource.CommGPRSTestEventsPeriod;
			chk_CommAlwaysStartWithPrimary.Text = LocalResource.chkAccTryFromFirstIP;
			lbl_seconds1.Text = LocalResource.unitSeconds;
			lbl_seconds2.Text = LocalResource.unitSeconds;
			lbl_seconds3.Text = LocalResource.unitSeconds;
			lbl_seconds4.Text = LocalResource.unitSeconds;
			this.ResumeLayout();
		}

		/// <summary>
		/// Loads the device into the model first, then refreshes the controls from it.
		/// </summary>
		public override void LoadData(Device device)
		{
			_model.LoadDeviceData(device);
			GetModelData();
		}

		/// <summary>
		/// Copies the controls into the model before the model writes to the device, so edits that
		/// have not been saved are included.
		/// </summary>
		public override void SaveData(Device device)
		{
			SetModelData();
			_model.SaveDeviceData(device);
		}

		public override Control ValidateConfig()
		{
			OtherDefaultCultureComponentResourceManager resource = new OtherDefaultCultureComponentResourceManager(GetType());
			CultureInfo currentUICulture = Thread.CurrentThread.CurrentUICulture;
			// Stays null when every check passes. Otherwise it ends up as the text box whose check
			// failed.
			Control errorControl = null;
			// Validation stops at the first empty required field, so the user sees one message
			// box. CheckEmpty returns true once any error is recorded, and the && chain stops
			// there. The backup server port is required only when the backup address has non-blank
			// text.
			if (!CheckEmpty(tb_TransmitterServiceCode, ref errorControl, LocalResource.ValidateServiceCode) && !CheckEmpty(tb_Server1Address, ref errorControl, LocalResource.ValidateIPAddress) && !CheckEmpty(tb_Server1Port, ref errorControl, LocalResource.ValidatePort) && tb_Server2Address.Text.Trim().Length > 0)
			{
				// The result is discarded because the call is needed only for its effects: the
				// message box and the setting of errorControl.
				_ = CheckEmpty(tb_Server2Port, ref errorControl, LocalResource.ValidatePort);
			}
			return errorControl;
		}

		private bool CheckEmpty(TextBox textBox, ref Control errorControl, string message)
		{
			// Whitespace-only text counts as empty because of the Trim.
			if (textBox.Text.Trim().Length == 0)
			{
				MessageBox.Show(message);
				errorControl = textBox;
			}
			// This reports whether any error has been recorded so far, not only for this box. A
			// field that is filled in still returns true if an earlier field failed, which keeps
			// the chain in ValidateConfig short-circuiting.
			return errorControl != null;
		}

		private string ServerInfo(int SimNumber, string address, string port)
		{
			// The port line is added only when the port text is not empty. For example, address
			// "host" with port "80" gives "host", a newline, then the localized port label, ":80"
			// and a newline.
			return "" + address + Environment.NewLine + ((port != "") ? (LocalResource.ComPort + ":" + port + Environment.NewLine) : "");
		}

		private void SetOtherTabs()
		{
		}

		/// <summary>
		/// Everything is first enabled, then the address-based rules disable what depends on an
		/// empty server address. The order matters: calling them the other way round would undo the
		/// address rules.
		/// </summary>
		private void SetDependencies(object sender = null, EventArgs e = null)
		{
			// While the counter is raised, every control keeps whatever enabled state it already
			// had.
			if (_ignoreValueChange > 0)
			{
				return;
			}
			// enabled is always true here. This block therefore re-enables everything the two
			// address rules may have disabled earlier and forces gb_ServersApn1 visible, before
			// those rules are applied again.
			bool enabled = true;
			tb_Server1Address.Enabled = enabled;
			tb_Server1Port.Enabled = enabled;
			gb_ServersApn1.Visible = true;
			gb_ServersApn1.Enabled = enabled;
			pnl_Apn1.Enabled = enabled;
			tb_Server2Address.Enabled = enabled;
			tb_Server2Port.Enabled = enabled;
			lbl_ServerAddress.Enabled = enabled;
			lbl_ServerPort.Enabled = enabled;
			lbl_ServersApnScheme.Enabled = enabled;
			lbl_Apn.Enabled = enabled;
			lbl_ServersApnUserId.Enabled = enabled;
			lbl_ServersApnUserPass.Enabled = enabled;
			gb_CommMobileData.Enabled = enabled;
			gb_CommServer1.Enabled = enabled;
			gb_CommServer2.Enabled = enabled;
			num_CommInterval1.Enabled = enabled;
			num_CommInterval2.Enabled = enabled;
			lbl_seconds1.Enabled = enabled;
			lbl_seconds2.Enabled = enabled;
			num_CommAttempts1.Enabled = enabled;
			num_CommAttempts2.Enabled = enabled;
			chk_CommDisconnect2.Enabled = enabled;
			num_CommDisconnect2.Enabled = enabled;
			lbl_seconds3.Enabled = enabled;
			lbl_CommGPRSTestEventsPeriod.Enabled = enabled;
			num_CommGprsTestEventsPeriod.Enabled = enabled;
			lbl_seconds4.Enabled = enabled;
			chk_CommAlwaysStartWithPrimary.Enabled = enabled;
			SetServer1IPDependencies();
			SetServer2IPDependencies();
		}

		/// <summary>
		/// Only entries with non-empty names are listed, and at most CONST_MAX_HISTORY of them. The
		/// combo index matches the array index only while the named entries run without gaps from
		/// 0, and delete relies on that.
		/// </summary>
		private void AddHistoryAPNList(ref ComboBox cbo)
		{
			// Clearing the items also drops the current selection. The APN fields keep their text
			// because the selection handler returns on empty text.
			cbo.Items.Clear();
			for (int i = 0; i < _appSettings.TabAccess.AccAccessPointParamsListHistory.Length; i++)
			{
				// Stops at CONST_MAX_HISTORY entries even when the array is longer.
				if (i >= AppSettings.CONST_MAX_HISTORY)
				{
					break;
				}
				// Entries whose names fail Functions.TextIsNotNull are skipped. A cleared slot in
				// the middle therefore shifts every later name up by one position in the combo.
				if (Functions.TextIsNotNull(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName))
				{
					cbo.Items.Add(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName);
				}
			}
		}

		/// <summary>
		/// Saves the current APN, user ID and password text as a new preset at index 0, under the
		/// name typed in the dialog.
		/// </summary>
		private void btnAccAccessPointAdd_Click(object sender, EventArgs e)
		{
			// These locals are only shorter names for the tab's own controls.
			TextBox server1Apn = tb_Server1Apn;
			TextBox server1ApnUserId = tb_Server1ApnUserId;
			TextBox server1ApnUserPass = tb_Server1ApnUserPass;
			ComboBox server1ApnList = cb_Server1ApnList;
			frmAccessPointHistoryAdd fap = new frmAccessPointHistoryAdd();
			fap.Init(ParentForm);
			fap.SetMessage(ref _appSettings.TabAccess.AccAccessPointParamsListHistory);
			fap.ShowDialog();
			// An empty name from the dialog means nothing is stored, and the list is left
			// unchanged.
			if (fap.AccessPointName.Length <= 0)
			{
				return;
			}
			// Shifts every preset one slot down to free index 0. Whatever was in the last slot
			// (CONST_MAX_HISTORY - 1) is dropped. The array must hold at least CONST_MAX_HISTORY
			// entries.
			for (int i = AppSettings.CONST_MAX_HISTORY - 1; i > 0; i--)
			{
				_appSettings.TabAccess.AccAccessPointParamsListHistory[i] = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1];
			}
			_appSettings.TabAccess.AccAccessPointParamsListHistory[0].APN = server1Apn.Text;
			_appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserID = server1ApnUserId.Text;
			_appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserPass = server1ApnUserPass.Text;
			_appSettings.TabAccess.AccAccessPointParamsListHistory[0].ItemName = fap.AccessPointName;
			// The list is rebuilt from the array, so the new preset appears first, and no item is
			// selected afterwards.
			AddHistoryAPNList(ref server1ApnList);
		}

		/// <summary>
		/// Presets are looked up by display name, so with duplicate names the lowest index wins. An
		/// empty selection leaves the APN fields as they are.
		/// </summary>
		private void cboAccAccessPointParamsList_SelectedIndexChanged(object sender, EventArgs e)
		{
			TextBox server1Apn = tb_Server1Apn;
			TextBox server1ApnUserId = tb_Server1ApnUserId;
			TextBox server1ApnUserPass = tb_Server1ApnUserPass;
			ComboBox server1ApnList = cb_Server1ApnList;
			// Returns early when nothing is selected, as after Items.Clear or SelectedIndex = -1.
			if (!Functions.TextIsNotNull(server1ApnList.Text))
			{
				return;
			}
			for (int i = 0; i < AppSettings.CONST_MAX_HISTORY; i++)
			{
				// Names are matched with string.Equals, an exact, case-sensitive ordinal
				// comparison.
				if (Functions.TextIsNotNull(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName) && _appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName.Equals(server1ApnList.Text))
				{
					server1Apn.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN;
					server1ApnUserId.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID;
					server1ApnUserPass.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass;
					break;
				}
			}
		}

		private void btnAccessAccessPointRemove_Click(object sender, EventArgs e)
		{
			// The combo index is used directly as the array index.
			int itemToDelete = cb_Server1ApnList.SelectedIndex;
			// A selection of -1 (nothing selected) or an index beyond the history size leaves the
			// presets unchanged.
			if (itemToDelete <= -1 || itemToDelete >= AppSettings.CONST_MAX_HISTORY)
			{
				return;
			}
			// Example with a history size of 4 and index 1 selected: slot 1 takes slot 2, slot 2
			// takes slot 3, the loop ends with i = 3, and slot 3's name is cleared.
			int i;
			// Moves each entry after the deleted one up by a slot. When the loop ends, i is
			// CONST_MAX_HISTORY - 1. That last slot's name is then cleared, so AddHistoryAPNList
			// hides it.
			for (i = 0; i < AppSettings.CONST_MAX_HISTORY - 1; i++)
			{
				if (i >= itemToDelete)
				{
					// Entries before the deleted index stay where they are.
					_appSettings.TabAccess.AccAccessPointParamsListHistory[i] = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1];
				}
			}
			_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName = null;
			AddHistoryAPNList(ref cb_Server1ApnList);
		}

		private void TextBoxOnlyNumeric_TextChanged(object sender, EventArgs e)
		{
			TextBox numericTextBox = (TextBox)sender;
			// The text box is passed by ref to the helper, which formats it through
			// Functions.TextFormatNumericWithLeadingZeroes.
			Functions.TextFormatNumericWithLeadingZeroes(ref numericTextBox);
		}

		/// <summary>
		/// A positive value ticks the checkbox with events suppressed. Without that,
		/// chk_CommDisconnect2_CheckedChanged would replace the typed value with the device
		/// default. A value of zero unticks it normally.
		/// </summary>
		private void num_CommDisconnect2_ValueChanged(object sender, EventArgs e)
		{
			// Init calls this with num_CommDisconnect2 as sender and null event args. Only the
			// sender is read.
			if (sender is NumericUpDown item)
			{
				if (item.Value > decimal.Zero)
				{
					if (!chk_CommDisconnect2.Checked)
					{
						_ignoreValueChange++;
						chk_CommDisconnect2.Checked = true;
						_ignoreValueChange--;
					}
				}
				else
				{
					// No counter is raised here. If the box was ticked, its handler sets the value
					// to 0. That equals the current value, so the loop ends there.
					chk_CommDisconnect2.Checked = false;
				}
			}
		}

		private void chk_CommDisconnect2_CheckedChanged(object sender, EventArgs e)
		{
			// Runs only when no fill or programmatic tick is in progress.
			if (_ignoreValueChange == 0 && sender is CheckBox chk)
			{
				// Ticking the box loads the device's default disconnect time. Unticking sets 0,
				// which re-enters num_CommDisconnect2_ValueChanged, and that handler leaves the
				// box unticked.
				num_CommDisconnect2.Value = (chk.Checked ? ((Configurator.Logic.Device.Factory.DeviceModel)_deviceModel).Properties.DefaultDisconnectSecondaryServerSeconds : 0);
			}
		}

		private void tb_Server1Address_TextChanged(object sender, EventArgs e)
		{
			// Only the main-server rules run here, not the full SetDependencies, and they do not
			// check _ignoreValueChange. They therefore also apply while GetModelData fills the
			// address.
			SetServer1IPDependencies();
		}

		/// <summary>
		/// A blank or whitespace-only main address disables the main port, interval and attempts
		/// fields and the whole backup server group.
		/// </summary>
		private void SetServer1IPDependencies()
		{
			// Null, empty and whitespace-only text all give false. For example, an address of
			// three spaces disables the fields below.
			bool result = !string.IsNullOrEmpty(tb_Server1Address.Text) && tb_Server1Address.Text.Trim() != "";
			// Disabling the group also makes all of its children unusable, including the backup
			// address and the fields that SetServer2IPDependencies enables.
			gb_CommServer2.Enabled = result;
			tb_Server1Port.Enabled = result;
			num_CommInterval1.Enabled = result;
			lbl_seconds1.Enabled = result;
			num_CommAttempts1.Enabled = result;
			tb_Server2Address.Enabled = result;
		}

		private void tb_Server2Address_TextChanged(object sender, EventArgs e)
		{
			SetServer2IPDependencies();
		}

		/// <summary>
		/// A blank or whitespace-only backup address disables every backup-specific field except
		/// the address itself.
		/// </summary>
		private void SetServer2IPDependencies()
		{
			// The backup group itself is governed by the main address in SetServer1IPDependencies.
			// This rule affects only the fields inside it.
			bool result = !string.IsNullOrEmpty(tb_Server2Address.Text) && tb_Server2Address.Text.Trim() != "";
			tb_Server2Port.Enabled = result;
			num_CommInterval2.Enabled = result;
			lbl_seconds2.Enabled = result;
			num_CommAttempts2.Enabled = result;
			chk_CommDisconnect2.Enabled = result;
			num_CommDisconnect2.Enabled = result;
			lbl_seconds3.Enabled = result;
		}

		/// <summary>
		/// Rebuilds the suggestion list with the current text first, followed by the old entries
		/// minus the text's previous position, with at most CONST_MAX_HISTORY entries in total. For
		/// example, [a, b, c] with "b" entered becomes [b, a, c]. Blank text leaves the list
		/// untouched.
		/// </summary>
		private void UpdateAutoCompleteSource(object sender, EventArgs e)
		{
			// Wired to the Leave event of both address boxes and both port boxes.
			if (!(sender is TextBox ctrl))
			{
				return;
			}
			string ctrlText = ctrl.Text.Trim();
			// IndexOf returns -1 for new text, and then no old entry is skipped.
			int currentPos = ctrl.AutoCompleteCustomSource.IndexOf(ctrlText);
			if (ctrlText.Length > 0)
			{
				AutoCompleteStringCollection userAutoCompleteStringCollection = new AutoCompleteStringCollection
				{
					ctrlText
				};
				// i counts entries in the new list, starting at 1 for the current text, and j is
				// the position in the old list.
				int i = 1;
				int j = 0;
				{
					foreach (string autocompleteValue in ctrl.AutoCompleteCustomSource)
					{
						// With a limit of 3 and an old list [a, b, c, d] where "x" is entered, the
						// result is [x, a, b].
						if (i >= AppSettings.CONST_MAX_HISTORY)
						{
							break;
						}
						if (j != currentPos)
						{
							userAutoCompleteStringCollection.Add(autocompleteValue);
							i++;
						}
						j++;
					}
					// Both address boxes share one list, and so do both port boxes, so a value
					// entered for either server is suggested for both.
					if (ctrl == tb_Server1Address || ctrl == tb_Server2Address)
					{
						tb_Server1Address.AutoCompleteCustomSource = userAutoCompleteStringCollection;
						tb_Server2Address.AutoCompleteCustomSource = userAutoCompleteStringCollection;
					}
					else if (ctrl == tb_Server1Port || ctrl == tb_Server2Port)
					{
						tb_Server1Port.AutoCompleteCustomSource = userAutoCompleteStringCollection;
						tb_Server2Port.AutoCompleteCustomSource = userAutoCompleteStringCollection;
					}
				}
			}
		}

		private void ch_HandleSms_CheckedChanged(object sender, EventArgs e)
		{
			// Called on every change, including when GetModelData sets the box, because this
			// handler does not check _ignoreValueChange.
			_myController.HandleSmsChanged();
		}

		/// <summary>
		/// Lets other code read the current state of the SMS checkbox directly from the control.
		/// </summary>
		public bool GetHandleSms => ch_HandleSms.Checked;

		private void ud_PeriodWhenSuccess_ValueChanged(object sender, EventArgs e)
		{
			// The model period is passed in, so edits go straight into the model before SaveData
			// runs.
			CheckMinMax(sender as DateTimePicker, _model.OperatingMode.PeriodServerOk, lblPeriodWhenSuccess);
		}

		private void ud_PeriodWhenError_ValueChanged(object sender, EventArgs e)
		{
			CheckMinMax(sender as DateTimePicker, _model.OperatingMode.PeriodServerError, lblPeriodWhenError);
		}

		/// <summary>
		/// Copies the picker's value into the model value and then validates it. If validation
		/// adjusts the value, it is written back to the picker. _valueChanging blocks the
		/// ValueChanged event that this write-back raises, so the adjustment does not loop.
		/// </summary>
		private void CheckMinMax(DateTimePicker picker, Logic.Common.TenMiliSeconds valueRef, Control indicatorLabel)
		{
			// While a write-back is in progress, the whole check is skipped.
			if (_valueChanging <= 0)
			{
				valueRef.FromHoursMinutes(picker.Value);
				if (!Functions.ValidateDateTimePicker(ref valueRef, _ignoreValueChange > 0, indicatorLabel))
				{
					_valueChanging++;
					picker.Value = valueRef.ToHoursMinutes();
					_valueChanging--;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the container only when called from Dispose() and one exists. base.Dispose
			// then handles the control and its children.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, nests them in their groups and wires the handlers. TextChanged on
		/// the address boxes drives the enable rules, and Leave on the address and port boxes
		/// updates suggestions. The disconnect value and checkbox handlers are linked to each
		/// other. The disconnect field allows 0 to 86400 seconds in steps of 5, and both time
		/// pickers show only HH:mm in up-down mode.
		/// </summary>
		private void InitializeComponent()
		{
			this.gb_TransmitterAccess = new System.Windows.Forms.GroupBox();
			this.lbl_TransmitterPinCode = new System.Windows.Forms.Label();
			this.tb_TransmitterPinCode1 = new System.Windows.Forms.TextBox();
			this.lbl_TransmitterServiceCode = new System.Windows.Forms.Label();
			this.tb_TransmitterServiceCode = new System.Windows.Forms.TextBox();
			this.lbl_HHMM1 = new System.Windows.Forms.Label();
			this.lbl_HHMM2 = new System.Windows.Forms.Label();
			this.lblPeriodWhenError = new System.Windows.Forms.Label();
			this.lblPeriodWhenSuccess = new System.Windows.Forms.Label();
			this.ud_PeriodWhenSuccess = new System.Windows.Forms.DateTimePicker();
			this.ud_PeriodWhenError = new System.Windows.Forms.DateTimePicker();
			this.ch_HandleSms = new System.Windows.Forms.CheckBox();
			this.gb_CommServer2 = new System.Windows.Forms.GroupBox();
			this.tb_Server2Port = new System.Windows.Forms.TextBox();
			this.lbl_seconds2 = new System.Windows.Forms.Label();
			this.tb_Server2Address = new System.Windows.Forms.TextBox();
			this.lbl_seconds3 = new System.Windows.Forms.Label();
			this.num_CommInterval2 = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
			this.num_CommDisconnect2 = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
			this.num_CommAttempts2 = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
			this.chk_CommDisconnect2 = new System.Windows.Forms.CheckBox();
			this.gb_CommServer1 = new System.Windows.Forms.GroupBox();
			this.tb_Server1Port = new System.Windows.Forms.TextBox();
			this.num_CommInterval1 = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
			this.tb_Server1Address = new System.Windows.Forms.TextBox();
			this.lbl_seconds1 = new System.Windows.Forms.Label();
			this.num_CommAttempts1 = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
			this.gb_CommMobileData = new System.Windows.Forms.GroupBox();
			this.gb_ServersApn1 = new System.Windows.Forms.GroupBox();
			this.pnl_Apn1 = new System.Windows.Forms.Panel();
			this.cb_Server1ApnList = new System.Windows.Forms.ComboBox();
			this.tb_Server1ApnUserId = new System.Windows.Forms.TextBox();
			this.bt_Server1AddApn = new System.Windows.Forms.Button();
			this.tb_Server1ApnUserPass = new System.Windows.Forms.TextBox();
			this.bt_Server1DeleteApn = new System.Windows.Forms.Button();
			this.tb_Server1Apn = new System.Windows.Forms.TextBox();
			this.lbl_ServersApnUserPass = new System.Windows.Forms.Label();
			this.lbl_ServersApnScheme = new System.Windows.Forms.Label();
			this.lbl_ServersApnUserId = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.lbl_Apn = new System.Windows.Forms.Label();
			this.lbl_seconds4 = new System.Windows.Forms.Label();
			this.lbl_CommInterval = new System.Windows.Forms.Label();
			this.chk_CommAlwaysStartWithPrimary = new System.Windows.Forms.CheckBox();
			this.lbl_CommAttemptsSwitching = new System.Windows.Forms.Label();
			this.lbl_ServerPort = new System.Windows.Forms.Label();
			this.lbl_ServerAddress = new System.Windows.Forms.Label();
			this.lbl_CommGPRSTestEventsPeriod = new System.Windows.Forms.Label();
			this.num_CommGprsTestEventsPeriod = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
			this.cgb_TransmitterSim = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
			this.grpOperatingMode = new System.Windows.Forms.GroupBox();
			this.gb_TransmitterAccess.SuspendLayout();
			this.gb_CommServer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_CommInterval2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_CommDisconnect2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts2)).BeginInit();
			this.gb_CommServer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_CommInterval1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts1)).BeginInit();
			this.gb_CommMobileData.SuspendLayout();
			this.gb_ServersApn1.SuspendLayout();
			this.pnl_Apn1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_CommGprsTestEventsPeriod)).BeginInit();
			this.grpOperatingMode.SuspendLayout();
			this.SuspendLayout();
			// gb_TransmitterAccess
			this.gb_TransmitterAccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gb_TransmitterAccess.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb_TransmitterAccess.Controls.Add(this.lbl_TransmitterPinCode);
			this.gb_TransmitterAccess.Controls.Add(this.tb_TransmitterPinCode1);
			this.gb_TransmitterAccess.Controls.Add(this.lbl_TransmitterServiceCode);
			this.gb_TransmitterAccess.Controls.Add(this.tb_TransmitterServiceCode);
			this.gb_TransmitterAccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gb_TransmitterAccess.Location = new System.Drawing.Point(3, 3);
			this.gb_TransmitterAccess.Name = "gb_TransmitterAccess";
			this.gb_TransmitterAccess.Size = new System.Drawing.Size(195, 112);
			this.gb_TransmitterAccess.TabIndex = 11;
			this.gb_TransmitterAccess.TabStop = false;
			this.gb_TransmitterAccess.Text = "Access";
			// lbl_TransmitterPinCode
			this.lbl_TransmitterPinCode.AutoSize = true;
			this.lbl_TransmitterPinCode.BackColor = System.Drawing.Color.Transparent;
			this.lbl_TransmitterPinCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbl_TransmitterPinCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_TransmitterPinCode.Location = new System.Drawing.Point(5, 66);
			this.lbl_TransmitterPinCode.Name = "lbl_TransmitterPinCode";
			this.lbl_TransmitterPinCode.Size = new System.Drawing.Size(72, 13);
			this.lbl_TransmitterPinCode.TabIndex = 0;
			this.lbl_TransmitterPinCode.Text = "SIM Card PIN";
			// tb_TransmitterPinCode1
			this.tb_TransmitterPinCode1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_TransmitterPinCode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tb_TransmitterPinCode1.Location = new System.Drawing.Point(114, 63);
			this.tb_TransmitterPinCode1.MaxLength = 8;
			this.tb_TransmitterPinCode1.Name = "tb_TransmitterPinCode1";
			this.tb_TransmitterPinCode1.Size = new System.Drawing.Size(59, 20);
			this.tb_TransmitterPinCode1.TabIndex = 1;
			// lbl_TransmitterServiceCode
			this.lbl_TransmitterServiceCode.AutoSize = true;
			this.lbl_TransmitterServiceCode.BackColor = System.Drawing.Color.Transparent;
			this.lbl_TransmitterServiceCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbl_TransmitterServiceCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_TransmitterServiceCode.Location = new System.Drawing.Point(5, 33);
			this.lbl_TransmitterServiceCode.Name = "lbl_TransmitterServiceCode";
			this.lbl_TransmitterServiceCode.Size = new System.Drawing.Size(71, 13);
			this.lbl_TransmitterServiceCode.TabIndex = 0;
			this.lbl_TransmitterServiceCode.Text = "Service Code";
			// tb_TransmitterServiceCode
			this.tb_TransmitterServiceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_TransmitterServiceCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tb_TransmitterServiceCode.Location = new System.Drawing.Point(114, 30);
			this.tb_TransmitterServiceCode.MaxLength = 7;
			this.tb_TransmitterServiceCode.Name = "tb_TransmitterServiceCode";
			this.tb_TransmitterServiceCode.Size = new System.Drawing.Size(59, 20);
			this.tb_TransmitterServiceCode.TabIndex = 1;
			// lbl_HHMM1
			this.lbl_HHMM1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_HHMM1.AutoSize = true;
			this.lbl_HHMM1.BackColor = System.Drawing.Color.Transparent;
			this.lbl_HHMM1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbl_HHMM1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_HHMM1.Location = new System.Drawing.Point(356, 54);
			this.lbl_HHMM1.Name = "lbl_HHMM1";
			this.lbl_HHMM1.Size = new System.Drawing.Size(42, 13);
			this.lbl_HHMM1.TabIndex = 9;
			this.lbl_HHMM1.Text = "HH:mm";
			// lbl_HHMM2
			this.lbl_HHMM2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_HHMM2.AutoSize = true;
			this.lbl_HHMM2.BackColor = System.Drawing.Color.Transparent;
			this.lbl_HHMM2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbl_HHMM2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_HHMM2.Location = new System.Drawing.Point(356, 83);
			this.lbl_HHMM2.Name = "lbl_HHMM2";
			this.lbl_HHMM2.Size = new System.Drawing.Size(42, 13);
			this.lbl_HHMM2.TabIndex = 8;
			this.lbl_HHMM2.Text = "HH:mm";
			// lblPeriodWhenError
			this.lblPeriodWhenError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblPeriodWhenError.BackColor = System.Drawing.Color.Transparent;
			this.lblPeriodWhenError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblPeriodWhenError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPeriodWhenError.Location = new System.Drawing.Point(6, 74);
			this.lblPeriodWhenError.Name = "lblPeriodWhenError";
			this.lblPeriodWhenError.Size = new System.Drawing.Size(285, 31);
			this.lblPeriodWhenError.TabIndex = 7;
			this.lblPeriodWhenError.Text = "Server connection period when communication failure";
			this.lblPeriodWhenError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// lblPeriodWhenSuccess
			this.lblPeriodWhenSuccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblPeriodWhenSuccess.BackColor = System.Drawing.Color.Transparent;
			this.lblPeriodWhenSuccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblPeriodWhenSuccess.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPeriodWhenSuccess.Location = new System.Drawing.Point(6, 46);
			this.lblPeriodWhenSuccess.Name = "lblPeriodWhenSuccess";
			this.lblPeriodWhenSuccess.Size = new System.Drawing.Size(285, 28);
			this.lblPeriodWhenSuccess.TabIndex = 6;
			this.lblPeriodWhenSuccess.Text = "Server connection period when communication successfull";
			this.lblPeriodWhenSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// ud_PeriodWhenSuccess
			this.ud_PeriodWhenSuccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ud_PeriodWhenSuccess.CalendarForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ud_PeriodWhenSuccess.CalendarMonthBackground = System.Drawing.SystemColors.WindowFrame;
			this.ud_PeriodWhenSuccess.CalendarTitleForeColor = System.Drawing.Color.BurlyWood;
			this.ud_PeriodWhenSuccess.Cursor = System.Windows.Forms.Cursors.Default;
			this.ud_PeriodWhenSuccess.CustomFormat = "HH:mm";
			this.ud_PeriodWhenSuccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ud_PeriodWhenSuccess.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ud_PeriodWhenSuccess.Location = new System.Drawing.Point(300, 51);
			this.ud_PeriodWhenSuccess.Margin = new System.Windows.Forms.Padding(2);
			this.ud_PeriodWhenSuccess.MinDate = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
			this.ud_PeriodWhenSuccess.Name = "ud_PeriodWhenSuccess";
			this.ud_PeriodWhenSuccess.ShowUpDown = true;
			this.ud_PeriodWhenSuccess.Size = new System.Drawing.Size(55, 20);
			this.ud_PeriodWhenSuccess.TabIndex = 5;
			this.ud_PeriodWhenSuccess.Value = new System.DateTime(2018, 8, 1, 1, 0, 0, 0);
			this.ud_PeriodWhenSuccess.ValueChanged += new System.EventHandler(this.ud_PeriodWhenSuccess_ValueChanged);
			// ud_PeriodWhenError
			this.ud_PeriodWhenError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ud_PeriodWhenError.CustomFormat = "HH:mm";
			this.ud_PeriodWhenError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ud_PeriodWhenError.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ud_PeriodWhenError.Location = new System.Drawing.Point(300, 79);
			this.ud_PeriodWhenError.Margin = new System.Windows.Forms.Padding(2);
			this.ud_PeriodWhenError.MinDate = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
			this.ud_PeriodWhenError.Name = "ud_PeriodWhenError";
			this.ud_PeriodWhenError.ShowUpDown = true;
			this.ud_PeriodWhenError.Size = new System.Drawing.Size(55, 20);
			this.ud_PeriodWhenError.TabIndex = 4;
			this.ud_PeriodWhenError.Value = new System.DateTime(2001, 1, 1, 1, 0, 0, 0);
			this.ud_PeriodWhenError.ValueChanged += new System.EventHandler(this.ud_PeriodWhenError_ValueChanged);
			// ch_HandleSms
			this.ch_HandleSms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ch_HandleSms.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ch_HandleSms.Location = new System.Drawing.Point(9, 23);
			this.ch_HandleSms.Name = "ch_HandleSms";
			this.ch_HandleSms.Size = new System.Drawing.Size(320, 20);
			this.ch_HandleSms.TabIndex = 3;
			this.ch_HandleSms.Text = "Handle SMS commands (shorter battery life)";
			this.ch_HandleSms.UseVisualStyleBackColor = true;
			this.ch_HandleSms.CheckedChanged += new System.EventHandler(this.ch_HandleSms_CheckedChanged);
			// gb_CommServer2
			this.gb_CommServer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb_CommServer2.Controls.Add(this.tb_Server2Port);
			this.gb_CommServer2.Controls.Add(this.lbl_seconds2);
			this.gb_CommServer2.Controls.Add(this.tb_Server2Address);
			this.gb_CommServer2.Controls.Add(this.lbl_seconds3);
			this.gb_CommServer2.Controls.Add(this.num_CommInterval2);
			this.gb_CommServer2.Controls.Add(this.num_CommDisconnect2);
			this.gb_CommServer2.Controls.Add(this.num_CommAttempts2);
			this.gb_CommServer2.Controls.Add(this.chk_CommDisconnect2);
			this.gb_CommServer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gb_CommServer2.Location = new System.Drawing.Point(446, 13);
			this.gb_CommServer2.Name = "gb_CommServer2";
			this.gb_CommServer2.Size = new System.Drawing.Size(158, 185);
			this.gb_CommServer2.TabIndex = 15;
			this.gb_CommServer2.TabStop = false;
			this.gb_CommServer2.Text = "Backup server";
			// tb_Server2Port
			this.tb_Server2Port.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.tb_Server2Port.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.tb_Server2Port.Location = new System.Drawing.Point(15, 44);
			this.tb_Server2Port.Name = "tb_Server2Port";
			this.tb_Server2Port.Size = new System.Drawing.Size(56, 20);
			this.tb_Server2Port.TabIndex = 15;
			this.tb_Server2Port.Leave += new System.EventHandler(this.UpdateAutoCompleteSource);
			// lbl_seconds2
			this.lbl_seconds2.AutoSize = true;
			this.lbl_seconds2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_seconds2.Location = new System.Drawing.Point(68, 77);
			this.lbl_seconds2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lbl_seconds2.Name = "lbl_seconds2";
			this.lbl_seconds2.Size = new System.Drawing.Size(18, 13);
			this.lbl_seconds2.TabIndex = 7;
			this.lbl_seconds2.Text = "[s]";
			// tb_Server2Address
			this.tb_Server2Address.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.tb_Server2Address.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.tb_Server2Address.Location = new System.Drawing.Point(15, 18);
			this.tb_Server2Address.Name = "tb_Server2Address";
			this.tb_Server2Address.Size = new System.Drawing.Size(128, 20);
			this.tb_Server2Address.TabIndex = 14;
			this.tb_Server2Address.TextChanged += new System.EventHandler(this.tb_Server2Address_TextChanged);
			this.tb_Server2Address.Leave += new System.EventHandler(this.UpdateAutoCompleteSource);
			// lbl_seconds3
			this.lbl_seconds3.AutoSize = true;
			this.lbl_seconds3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_seconds3.Location = new System.Drawing.Point(68, 155);
			this.lbl_seconds3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lbl_seconds3.Name = "lbl_seconds3";
			this.lbl_seconds3.Size = new System.Drawing.Size(18, 13);
			this.lbl_seconds3.TabIndex = 8;
			this.lbl_seconds3.Text = "[s]";
			// num_CommInterval2
			this.num_CommInterval2.CustExceedValueColor = System.Drawing.Color.Red;
			this.num_CommInterval2.CustExceedValueSignalEnabled = true;
			this.num_CommInterval2.CustRoundingEnabled = true;
			this.num_CommInterval2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.num_CommInterval2.Location = new System.Drawing.Point(15, 75);
			this.num_CommInterval2.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
			this.num_CommInterval2.Minimum = new decimal(new int[] {
            70,
            0,
            0,
            0});
			this.num_CommInterval2.Name = "num_CommInterval2";
			this.num_CommInterval2.Size = new System.Drawing.Size(50, 20);
			this.num_CommInterval2.TabIndex = 2;
			this.num_CommInterval2.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
			// num_CommDisconnect2
			this.num_CommDisconnect2.CustExceedValueColor = System.Drawing.Color.Red;
			this.num_CommDisconnect2.CustExceedValueSignalEnabled = true;
			this.num_CommDisconnect2.CustRoundingEnabled = true;
			this.num_CommDisconnect2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.num_CommDisconnect2.Location = new System.Drawing.Point(15, 153);
			this.num_CommDisconnect2.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
			this.num_CommDisconnect2.Name = "num_CommDisconnect2";
			this.num_CommDisconnect2.Size = new System.Drawing.Size(50, 20);
			this.num_CommDisconnect2.TabIndex = 5;
			this.num_CommDisconnect2.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.num_CommDisconnect2.ValueChanged += new System.EventHandler(this.num_CommDisconnect2_ValueChanged);
			// num_CommAttempts2
			this.num_CommAttempts2.CustExceedValueColor = System.Drawing.Color.Red;
			this.num_CommAttempts2.CustExceedValueSignalEnabled = true;
			this.num_CommAttempts2.CustRoundingEnabled = false;
			this.num_CommAttempts2.Location = new System.Drawing.Point(15, 105);
			this.num_CommAttempts2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_CommAttempts2.Name = "num_CommAttempts2";
			this.num_CommAttempts2.Size = new System.Drawing.Size(50, 20);
			this.num_CommAttempts2.TabIndex = 3;
			this.num_CommAttempts2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// chk_CommDisconnect2
			this.chk_CommDisconnect2.AutoSize = true;
			this.chk_CommDisconnect2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chk_CommDisconnect2.Location = new System.Drawing.Point(15, 136);
			this.chk_CommDisconnect2.Name = "chk_CommDisconnect2";
			this.chk_CommDisconnect2.Size = new System.Drawing.Size(104, 17);
			this.chk_CommDisconnect2.TabIndex = 4;
			this.chk_CommDisconnect2.Text = "Disconnect after";
			this.chk_CommDisconnect2.UseVisualStyleBackColor = true;
			this.chk_CommDisconnect2.CheckedChanged += new System.EventHandler(this.chk_CommDisconnect2_CheckedChanged);
			// gb_CommServer1
			this.gb_CommServer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb_CommServer1.Controls.Add(this.tb_Server1Port);
			this.gb_CommServer1.Controls.Add(this.num_CommInterval1);
			this.gb_CommServer1.Controls.Add(this.tb_Server1Address);
			this.gb_CommServer1.Controls.Add(this.lbl_seconds1);
			this.gb_CommServer1.Controls.Add(this.num_CommAttempts1);
			this.gb_CommServer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gb_CommServer1.Location = new System.Drawing.Point(275, 13);
			this.gb_CommServer1.Name = "gb_CommServer1";
			this.gb_CommServer1.Size = new System.Drawing.Size(158, 136);
			this.gb_CommServer1.TabIndex = 13;
			this.gb_CommServer1.TabStop = false;
			this.gb_CommServer1.Text = "Main server";
			// tb_Server1Port
			this.tb_Server1Port.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.tb_Server1Port.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.tb_Server1Port.Location = new System.Drawing.Point(15, 44);
			this.tb_Server1Port.Name = "tb_Server1Port";
			this.tb_Server1Port.Size = new System.Drawing.Size(56, 20);
			this.tb_Server1Port.TabIndex = 3;
			this.tb_Server1Port.Leave += new System.EventHandler(this.UpdateAutoCompleteSource);
			// num_CommInterval1
			this.num_CommInterval1.CustExceedValueColor = System.Drawing.Color.Red;
			this.num_CommInterval1.CustExceedValueSignalEnabled = true;
			this.num_CommInterval1.CustRoundingEnabled = true;
			this.num_CommInterval1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.num_CommInterval1.Location = new System.Drawing.Point(15, 75);
			this.num_CommInterval1.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
			this.num_CommInterval1.Minimum = new decimal(new int[] {
            70,
            0,
            0,
            0});
			this.num_CommInterval1.Name = "num_CommInterval1";
			this.num_CommInterval1.Size = new System.Drawing.Size(50, 20);
			this.num_CommInterval1.TabIndex = 2;
			this.num_CommInterval1.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
			// tb_Server1Address
			this.tb_Server1Address.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.tb_Server1Address.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.tb_Server1Address.Location = new System.Drawing.Point(15, 18);
			this.tb_Server1Address.Name = "tb_Server1Address";
			this.tb_Server1Address.Size = new System.Drawing.Size(128, 20);
			this.tb_Server1Address.TabIndex = 2;
			this.tb_Server1Address.TextChanged += new System.EventHandler(this.tb_Server1Address_TextChanged);
			this.tb_Server1Address.Leave += new System.EventHandler(this.UpdateAutoCompleteSource);
			// lbl_seconds1
			this.lbl_seconds1.AutoSize = true;
			this.lbl_seconds1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_seconds1.Location = new System.Drawing.Point(68, 77);
			this.lbl_seconds1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lbl_seconds1.Name = "lbl_seconds1";
			this.lbl_seconds1.Size = new System.Drawing.Size(18, 13);
			this.lbl_seconds1.TabIndex = 0;
			this.lbl_seconds1.Text = "[s]";
			// num_CommAttempts1
			this.num_CommAttempts1.CustExceedValueColor = System.Drawing.Color.Red;
			this.num_CommAttempts1.CustExceedValueSignalEnabled = true;
			this.num_CommAttempts1.CustRoundingEnabled = false;
			this.num_CommAttempts1.Location = new System.Drawing.Point(15, 105);
			this.num_CommAttempts1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_CommAttempts1.Name = "num_CommAttempts1";
			this.num_CommAttempts1.Size = new System.Drawing.Size(50, 20);
			this.num_CommAttempts1.TabIndex = 3;
			this.num_CommAttempts1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// gb_CommMobileData
			this.gb_CommMobileData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb_CommMobileData.Controls.Add(this.gb_ServersApn1);
			this.gb_CommMobileData.Controls.Add(this.lbl_seconds4);
			this.gb_CommMobileData.Controls.Add(this.lbl_CommInterval);
			this.gb_CommMobileData.Controls.Add(this.chk_CommAlwaysStartWithPrimary);
			this.gb_CommMobileData.Controls.Add(this.gb_CommServer2);
			this.gb_CommMobileData.Controls.Add(this.gb_CommServer1);
			this.gb_CommMobileData.Controls.Add(this.lbl_CommAttemptsSwitching);
			this.gb_CommMobileData.Controls.Add(this.lbl_ServerPort);
			this.gb_CommMobileData.Controls.Add(this.lbl_ServerAddress);
			this.gb_CommMobileData.Controls.Add(this.lbl_CommGPRSTestEventsPeriod);
			this.gb_CommMobileData.Controls.Add(this.num_CommGprsTestEventsPeriod);
			this.gb_CommMobileData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gb_CommMobileData.Location = new System.Drawing.Point(3, 124);
			this.gb_CommMobileData.Name = "gb_CommMobileData";
			this.gb_CommMobileData.Size = new System.Drawing.Size(614, 341);
			this.gb_CommMobileData.TabIndex = 9;
			this.gb_CommMobileData.TabStop = false;
			this.gb_CommMobileData.Text = "Mobile data transmission";
			// gb_ServersApn1
			this.gb_ServersApn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gb_ServersApn1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb_ServersApn1.BackColor = System.Drawing.Color.Transparent;
			this.gb_ServersApn1.Controls.Add(this.pnl_Apn1);
			this.gb_ServersApn1.Controls.Add(this.lbl_ServersApnUserPass);
			this.gb_ServersApn1.Controls.Add(this.lbl_ServersApnScheme);
			this.gb_ServersApn1.Controls.Add(this.lbl_ServersApnUserId);
			this.gb_ServersApn1.Controls.Add(this.label24);
			this.gb_ServersApn1.Controls.Add(this.lbl_Apn);
			this.gb_ServersApn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gb_ServersApn1.Location = new System.Drawing.Point(6, 210);
			this.gb_ServersApn1.Name = "gb_ServersApn1";
			this.gb_ServersApn1.Size = new System.Drawing.Size(273, 124);
			this.gb_ServersApn1.TabIndex = 30;
			this.gb_ServersApn1.TabStop = false;
			this.gb_ServersApn1.Text = "APN Parameters";
			// pnl_Apn1
			this.pnl_Apn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pnl_Apn1.Controls.Add(this.cb_Server1ApnList);
			this.pnl_Apn1.Controls.Add(this.tb_Server1ApnUserId);
			this.pnl_Apn1.Controls.Add(this.bt_Server1AddApn);
			this.pnl_Apn1.Controls.Add(this.tb_Server1ApnUserPass);
			this.pnl_Apn1.Controls.Add(this.bt_Server1DeleteApn);
			this.pnl_Apn1.Controls.Add(this.tb_Server1Apn);
			this.pnl_Apn1.Location = new System.Drawing.Point(135, 17);
			this.pnl_Apn1.Name = "pnl_Apn1";
			this.pnl_Apn1.Size = new System.Drawing.Size(132, 101);
			this.pnl_Apn1.TabIndex = 41;
			// cb_Server1ApnList
			this.cb_Server1ApnList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cb_Server1ApnList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_Server1ApnList.FormattingEnabled = true;
			this.cb_Server1ApnList.Location = new System.Drawing.Point(4, 6);
			this.cb_Server1ApnList.Name = "cb_Server1ApnList";
			this.cb_Server1ApnList.Size = new System.Drawing.Size(101, 21);
			this.cb_Server1ApnList.TabIndex = 1;
			this.cb_Server1ApnList.SelectedIndexChanged += new System.EventHandler(this.cboAccAccessPointParamsList_SelectedIndexChanged);
			// tb_Server1ApnUserId
			this.tb_Server1ApnUserId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_Server1ApnUserId.Location = new System.Drawing.Point(4, 53);
			this.tb_Server1ApnUserId.Name = "tb_Server1ApnUserId";
			this.tb_Server1ApnUserId.Size = new System.Drawing.Size(101, 20);
			this.tb_Server1ApnUserId.TabIndex = 5;
			// bt_Server1AddApn
			this.bt_Server1AddApn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_Server1AddApn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bt_Server1AddApn.Location = new System.Drawing.Point(111, 29);
			this.bt_Server1AddApn.Name = "bt_Server1AddApn";
			this.bt_Server1AddApn.Size = new System.Drawing.Size(16, 23);
			this.bt_Server1AddApn.TabIndex = 4;
			this.bt_Server1AddApn.Text = "+";
			this.bt_Server1AddApn.UseVisualStyleBackColor = true;
			this.bt_Server1AddApn.Click += new System.EventHandler(this.btnAccAccessPointAdd_Click);
			// tb_Server1ApnUserPass
			this.tb_Server1ApnUserPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_Server1ApnUserPass.Location = new System.Drawing.Point(4, 76);
			this.tb_Server1ApnUserPass.Name = "tb_Server1ApnUserPass";
			this.tb_Server1ApnUserPass.Size = new System.Drawing.Size(101, 20);
			this.tb_Server1ApnUserPass.TabIndex = 6;
			// bt_Server1DeleteApn
			this.bt_Server1DeleteApn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_Server1DeleteApn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bt_Server1DeleteApn.Location = new System.Drawing.Point(111, 5);
			this.bt_Server1DeleteApn.Name = "bt_Server1DeleteApn";
			this.bt_Server1DeleteApn.Size = new System.Drawing.Size(16, 23);
			this.bt_Server1DeleteApn.TabIndex = 2;
			this.bt_Server1DeleteApn.Text = "-";
			this.bt_Server1DeleteApn.UseVisualStyleBackColor = true;
			this.bt_Server1DeleteApn.Click += new System.EventHandler(this.btnAccessAccessPointRemove_Click);
			// tb_Server1Apn
			this.tb_Server1Apn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_Server1Apn.Location = new System.Drawing.Point(4, 30);
			this.tb_Server1Apn.Name = "tb_Server1Apn";
			this.tb_Server1Apn.Size = new System.Drawing.Size(101, 20);
			this.tb_Server1Apn.TabIndex = 3;
			// lbl_ServersApnUserPass
			this.lbl_ServersApnUserPass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_ServersApnUserPass.Location = new System.Drawing.Point(6, 96);
			this.lbl_ServersApnUserPass.Name = "lbl_ServersApnUserPass";
			this.lbl_ServersApnUserPass.Size = new System.Drawing.Size(138, 13);
			this.lbl_ServersApnUserPass.TabIndex = 29;
			this.lbl_ServersApnUserPass.Text = "User Password";
			// lbl_ServersApnScheme
			this.lbl_ServersApnScheme.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_ServersApnScheme.Location = new System.Drawing.Point(6, 26);
			this.lbl_ServersApnScheme.Name = "lbl_ServersApnScheme";
			this.lbl_ServersApnScheme.Size = new System.Drawing.Size(136, 13);
			this.lbl_ServersApnScheme.TabIndex = 39;
			this.lbl_ServersApnScheme.Text = "APN Scheme";
			// lbl_ServersApnUserId
			this.lbl_ServersApnUserId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_ServersApnUserId.Location = new System.Drawing.Point(6, 73);
			this.lbl_ServersApnUserId.Name = "lbl_ServersApnUserId";
			this.lbl_ServersApnUserId.Size = new System.Drawing.Size(138, 13);
			this.lbl_ServersApnUserId.TabIndex = 31;
			this.lbl_ServersApnUserId.Text = "User ID";
			// label24
			this.label24.AutoSize = true;
			this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label24.Location = new System.Drawing.Point(416, 20);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(71, 13);
			this.label24.TabIndex = 32;
			this.label24.Text = "APN Scheme";
			// lbl_Apn
			this.lbl_Apn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_Apn.Location = new System.Drawing.Point(6, 50);
			this.lbl_Apn.Name = "lbl_Apn";
			this.lbl_Apn.Size = new System.Drawing.Size(138, 13);
			this.lbl_Apn.TabIndex = 30;
			this.lbl_Apn.Text = "APN";
			// lbl_seconds4
			this.lbl_seconds4.AutoSize = true;
			this.lbl_seconds4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbl_seconds4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_seconds4.Location = new System.Drawing.Point(249, 150);
			this.lbl_seconds4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lbl_seconds4.Name = "lbl_seconds4";
			this.lbl_seconds4.Size = new System.Drawing.Size(18, 13);
			this.lbl_seconds4.TabIndex = 0;
			this.lbl_seconds4.Text = "[s]";
			// lbl_CommInterval
			this.lbl_CommInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbl_CommInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_CommInterval.Location = new System.Drawing.Point(5, 81);
			this.lbl_CommInterval.Name = "lbl_CommInterval";
			this.lbl_CommInterval.Size = new System.Drawing.Size(261, 31);
			this.lbl_CommInterval.TabIndex = 11;
			this.lbl_CommInterval.Text = "Interval between subsequent connection attempts";
			this.lbl_CommInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// chk_CommAlwaysStartWithPrimary
			this.chk_CommAlwaysStartWithPrimary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.chk_CommAlwaysStartWithPrimary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chk_CommAlwaysStartWithPrimary.Location = new System.Drawing.Point(9, 174);
			this.chk_CommAlwaysStartWithPrimary.Name = "chk_CommAlwaysStartWithPrimary";
			this.chk_CommAlwaysStartWithPrimary.Size = new System.Drawing.Size(431, 20);
			this.chk_CommAlwaysStartWithPrimary.TabIndex = 2;
			this.chk_CommAlwaysStartWithPrimary.Text = "Start with main server after connection failure";
			this.chk_CommAlwaysStartWithPrimary.UseVisualStyleBackColor = true;
			// lbl_CommAttemptsSwitching
			this.lbl_CommAttemptsSwitching.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbl_CommAttemptsSwitching.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_CommAttemptsSwitching.Location = new System.Drawing.Point(6, 105);
			this.lbl_CommAttemptsSwitching.Name = "lbl_CommAttemptsSwitching";
			this.lbl_CommAttemptsSwitching.Size = new System.Drawing.Size(261, 42);
			this.lbl_CommAttemptsSwitching.TabIndex = 12;
			this.lbl_CommAttemptsSwitching.Text = "Number of connection attempts before switching to the other server";
			this.lbl_CommAttemptsSwitching.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// lbl_ServerPort
			this.lbl_ServerPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbl_ServerPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_ServerPort.Location = new System.Drawing.Point(6, 56);
			this.lbl_ServerPort.Name = "lbl_ServerPort";
			this.lbl_ServerPort.Size = new System.Drawing.Size(129, 20);
			this.lbl_ServerPort.TabIndex = 13;
			this.lbl_ServerPort.Text = "Server Port";
			this.lbl_ServerPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// lbl_ServerAddress
			this.lbl_ServerAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbl_ServerAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_ServerAddress.Location = new System.Drawing.Point(6, 30);
			this.lbl_ServerAddress.Name = "lbl_ServerAddress";
			this.lbl_ServerAddress.Size = new System.Drawing.Size(129, 20);
			this.lbl_ServerAddress.TabIndex = 14;
			this.lbl_ServerAddress.Text = "Server IP Address";
			this.lbl_ServerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// lbl_CommGPRSTestEventsPeriod
			this.lbl_CommGPRSTestEventsPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbl_CommGPRSTestEventsPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_CommGPRSTestEventsPeriod.Location = new System.Drawing.Point(6, 150);
			this.lbl_CommGPRSTestEventsPeriod.Name = "lbl_CommGPRSTestEventsPeriod";
			this.lbl_CommGPRSTestEventsPeriod.Size = new System.Drawing.Size(184, 13);
			this.lbl_CommGPRSTestEventsPeriod.TabIndex = 10;
			this.lbl_CommGPRSTestEventsPeriod.Text = "Test events period";
			// num_CommGprsTestEventsPeriod
			this.num_CommGprsTestEventsPeriod.CustExceedValueColor = System.Drawing.Color.Red;
			this.num_CommGprsTestEventsPeriod.CustExceedValueSignalEnabled = true;
			this.num_CommGprsTestEventsPeriod.CustRoundingEnabled = true;
			this.num_CommGprsTestEventsPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.num_CommGprsTestEventsPeriod.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.num_CommGprsTestEventsPeriod.Location = new System.Drawing.Point(196, 148);
			this.num_CommGprsTestEventsPeriod.Maximum = new decimal(new int[] {
            259200,
            0,
            0,
            0});
			this.num_CommGprsTestEventsPeriod.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.num_CommGprsTestEventsPeriod.Name = "num_CommGprsTestEventsPeriod";
			this.num_CommGprsTestEventsPeriod.Size = new System.Drawing.Size(50, 20);
			this.num_CommGprsTestEventsPeriod.TabIndex = 1;
			this.num_CommGprsTestEventsPeriod.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
			// cgb_TransmitterSim
			this.cgb_TransmitterSim.ActualBackColor = System.Drawing.Color.Transparent;
			this.cgb_TransmitterSim.BackColor = System.Drawing.Color.Transparent;
			this.cgb_TransmitterSim.BorderColor = System.Drawing.Color.Black;
			this.cgb_TransmitterSim.BorderWidth = 1F;
			this.cgb_TransmitterSim.Location = new System.Drawing.Point(0, 0);
			this.cgb_TransmitterSim.Name = "cgb_TransmitterSim";
			this.cgb_TransmitterSim.Size = new System.Drawing.Size(200, 100);
			this.cgb_TransmitterSim.TabIndex = 0;
			this.cgb_TransmitterSim.TabStop = false;
			// grpOperatingMode
			this.grpOperatingMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpOperatingMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.grpOperatingMode.Controls.Add(this.lbl_HHMM1);
			this.grpOperatingMode.Controls.Add(this.ch_HandleSms);
			this.grpOperatingMode.Controls.Add(this.lbl_HHMM2);
			this.grpOperatingMode.Controls.Add(this.ud_PeriodWhenError);
			this.grpOperatingMode.Controls.Add(this.lblPeriodWhenError);
			this.grpOperatingMode.Controls.Add(this.ud_PeriodWhenSuccess);
			this.grpOperatingMode.Controls.Add(this.lblPeriodWhenSuccess);
			this.grpOperatingMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.grpOperatingMode.Location = new System.Drawing.Point(213, 3);
			this.grpOperatingMode.Name = "grpOperatingMode";
			this.grpOperatingMode.Size = new System.Drawing.Size(404, 112);
			this.grpOperatingMode.TabIndex = 12;
			this.grpOperatingMode.TabStop = false;
			this.grpOperatingMode.Text = "Operating mode";
			// ActiveTrackBPAccessTab
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpOperatingMode);
			this.Controls.Add(this.gb_TransmitterAccess);
			this.Controls.Add(this.gb_CommMobileData);
			this.Name = "ActiveTrackBPAccessTab";
			this.Size = new System.Drawing.Size(620, 468);
			this.gb_TransmitterAccess.ResumeLayout(false);
			this.gb_TransmitterAccess.PerformLayout();
			this.gb_CommServer2.ResumeLayout(false);
			this.gb_CommServer2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_CommInterval2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_CommDisconnect2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts2)).EndInit();
			this.gb_CommServer1.ResumeLayout(false);
			this.gb_CommServer1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_CommInterval1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts1)).EndInit();
			this.gb_CommMobileData.ResumeLayout(false);
			this.gb_CommMobileData.PerformLayout();
			this.gb_ServersApn1.ResumeLayout(false);
			this.gb_ServersApn1.PerformLayout();
			this.pnl_Apn1.ResumeLayout(false);
			this.pnl_Apn1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_CommGprsTestEventsPeriod)).EndInit();
			this.grpOperatingMode.ResumeLayout(false);
			this.grpOperatingMode.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
