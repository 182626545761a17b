/*
 * Lets the user edit accelerometer alarm, event signalling and advanced device settings, and moves
 * them between the device memory, a parameters model and the on-screen controls. Init builds the
 * volume list, creates one grid row per volume parameter, copies the model into the controls and
 * then applies localized texts. LoadData goes device to model to controls through GetModelData,
 * and SaveData goes controls to model to device through SetModelData. Both directions walk
 * Model.Volume.VolumeParams in order and pair each entry with the grid row at the same index.
 * Event handlers keep enabling, prealarm limits and the X/Y/Z rest-position boxes consistent with
 * the checkboxes and the position combo.
 */
using System;
using System.Windows.Forms;

using Configurator.Resources;
using Configurator.Model.ActiveTrackBP;
using Configurator.Logic.Device.Memory.Parameters;
using Configurator.Logic.Device.Memory.Parameters.AG;

namespace Configurator.Tabs.ActiveTrackBP {
	public partial class ActiveTrackBPDeviceParametersTab : Forms.ConfigurationSection {

		#region Model

		/// <summary>
		/// Shared list behind the grid's volume combo column: index 0 holds the localized no-volume
		/// label and indexes 1 to 9 hold the strings "1" to "9". A stored volume level is used
		/// directly as an index into this list, so its order must not change.
		/// </summary>
		private BindingSource _bsVolume;

		/// <summary>
		/// Single model instance that every load, save and grid-building pass reads or writes.
		/// </summary>
		private ActiveTrackBPDeviceParametersModel Model = new ActiveTrackBPDeviceParametersModel();

		#endregion Model


		#region Constructors

		public ActiveTrackBPDeviceParametersTab() {
			this.InitializeComponent();
		}

		#endregion Constructors

		#region Metody publiczne
		/// <summary>
		/// _bsVolume has to be filled before the grid rows are built, because InitVolume indexes it
		/// by each parameter's default level. The rows have to exist before GetModelData, which
		/// addresses them by position.
		/// </summary>
		public override void Init(bool setInstallerMode = false, Memory.Device defultDevice = null) {
			Model.InitModel();
			_bsVolume = new BindingSource();
			_bsVolume.Add(this.GetLabel("BrakGlosnosci"));
			for (int i = 1; i < 10; ++i) {
				_bsVolume.Add(i.ToString());
			}
			this.PrepareAGTabDeviceParametersMicSpk(true);
			this.GetModelData();
			this.SetLocale();
		}
		/// <summary>
		/// Copies the model into the controls. A zero Mandown acceleration or Tilt value means the
		/// function is off, and a zero prealarm time means the prealarm is off.
		/// </summary>
		private void GetModelData() {
			chkAGDeviceParamsAkcelerometrMANDOWN.Checked = (Model.Accelerometer.MandownAcceleration > 0);
			agMandownSensitivityControl1.Value = Model.Accelerometer.MandownAcceleration;
			Functions.SafeSetNumericUpDown(nudAGDeviceParamsAkcelerometrImmobilityPerid, Model.Accelerometer.MandownTimeout.ToSeconds());
			Functions.SafeSetNumericUpDown(nudAGDeviceParamsAkcelerometrMandownPrealarm, Model.Accelerometer.AccelMandownPrealarm.ToSeconds());
			chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked = Model.Accelerometer.AccelMandownPrealarm.ToSeconds() > 0;
			chkAGDeviceParamsAkcelerometrTILT.Checked = (Model.Accelerometer.Tilt > 0);
			Functions.SafeSetNumericUpDown(nudAGDeviceParamsAkcelerometrDeviationDeviationTime, Model.Accelerometer.TiltTimeout.ToSeconds());
			decimal prealarm = Model.Accelerometer.AccelTiltPrealarm.ToSeconds();
			chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked = prealarm > 0;
			Functions.SafeSetNumericUpDown(nudAGDeviceParamsAkcelerometrTiltPrealarm, prealarm);
			// The positions are stored unsigned and reinterpreted as short so that negative
			// milli-G values come back out. For example, 64536 becomes -1000, which is shown as
			// -1.000. The X/Y/Z boxes span -32.768 to 32.767, so any short divided by 1000 fits.
			short xPosition = (short) Model.Accelerometer.PositionX;
			short yPosition = (short) Model.Accelerometer.PositionY;
			short zPosition = (short) Model.Accelerometer.PositionZ;
			Functions.SafeSetNumericUpDown(nudAGDeviceParamsAkcelerometrDeviationPositionX, xPosition / 1000m);
			Functions.SafeSetNumericUpDown(nudAGDeviceParamsAkcelerometrDeviationPositionY, yPosition / 1000m);
			Functions.SafeSetNumericUpDown(nudAGDeviceParamsAkcelerometrDeviationPositionZ, zPosition / 1000m);
			// Matches the stored axes against the fixed presets that the combo handler writes. Any
			// other combination falls back to index 0.
			int positionIndex = 0;
			if (xPosition == 32767 && zPosition == 32767 && yPosition == 0) { // 0
				positionIndex=0;
			} else if (xPosition == 0 && yPosition == 0 && zPosition == -1000) { // 1
				positionIndex=1;
			} else if (xPosition == 0 && yPosition == 0 &&  zPosition == 1000) { // 2
				positionIndex=2;
			} else if (xPosition == 0 && yPosition == 32767 && zPosition == 0) { // 3
				positionIndex=3;
			} else if (xPosition == 0 && yPosition == 1000 && zPosition == 0) { // 4
				positionIndex=4;
			} else if (xPosition == 0 && yPosition == -1000 && zPosition == 0) { // 5
				positionIndex = 5;
			}

			// Setting the index raises cmbAGDeviceParamsAkcelerometrTILT_SelectedIndexChanged,
			// which overwrites the X/Y/Z boxes with that preset's values.
			cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex = positionIndex;

			// Relies on the grid holding at least as many rows as VolumeParams, in the same order
			// that PrepareAGTabDeviceParametersMicSpk added them.
			int i = 0;
			foreach (ActiveTrackBPDeviceParametersModel.VolumeParamModel model in Model.Volume.VolumeParams) {
				GetVolume(model.Value, dgvAGEventSignalization.Rows[i++]);
			}
			chkAGAllowReset.Checked = Model.Advanced.AllowReset;
			chkAGAllowPoweroff.Checked = Model.Advanced.AllowPowerOff;
			chkAGDeviceParamsAdvancedOtherTurnOffLeds.Checked = Model.Advanced.TurnOffLeds;
			chkAGDeviceParamsAdvancedOtherSignalServerLost.Checked = Model.Advanced.SignalServerLost;
		}
		/// <summary>
		/// Splits a stored byte into a volume level and a vibration flag. For example, 3 combined
		/// with VibrateMask shows "3" with vibration ticked. A level outside the ten list entries
		/// is shown as the no-volume entry.
		/// </summary>
		private void GetVolume(byte value, DataGridViewRow row) {
			int volume = value&~AGVolumeParam.VibrateMask;
			if (volume >= _bsVolume.Count) {
				volume = 0;
			}
			row.Cells[1].Value = _bsVolume[volume];
			row.Cells[2].Value = (value&AGVolumeParam.VibrateMask) > 0;
		}

		#endregion Metody publiczne


		#region Metody prywatne

		/// <summary>
		/// Rebuilds the grid from scratch with one row per volume parameter. When rfid is false,
		/// the first two rows become read-only and greyed, so at least two parameters must exist.
		/// </summary>
		private void PrepareAGTabDeviceParametersMicSpk(bool rfid) {
			dgvAGEventSignalization.Rows.Clear();
			colAGEventsSignalization_Volume.DataSource = _bsVolume;

			foreach(ActiveTrackBPDeviceParametersModel.VolumeParamModel model in Model.Volume.VolumeParams) {
				InitVolume(model);
			}

			dgvAGEventSignalization.Rows[0].ReadOnly = !rfid;
			dgvAGEventSignalization.Rows[1].ReadOnly = !rfid;
			if (!rfid) {
				dgvAGEventSignalization.Rows[0].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
				dgvAGEventSignalization.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
				dgvAGEventSignalization.Rows[1].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
				dgvAGEventSignalization.Rows[1].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
			}
		}

		private void InitVolume(ActiveTrackBPDeviceParametersModel.VolumeParamModel paramModel) {

			// The "!" suffix lasts only until SetLocale rewrites the first cell from the resource
			// key alone.
			string name = GetLabel(paramModel.ResourceKey) + "!";

			dgvAGEventSignalization.Rows.Add(
					new object[] { name, _bsVolume[paramModel.Param.Default], paramModel.Param.Vibration });
		}
		/// <summary>
		/// Reverse of GetModelData. An unchecked function or prealarm is written as zero whatever
		/// its box shows.
		/// </summary>
		private void SetModelData() {
			Model.Accelerometer.MandownAcceleration = chkAGDeviceParamsAkcelerometrMANDOWN.Checked ? agMandownSensitivityControl1.Value : (ushort)0;
			Model.Accelerometer.MandownTimeout.FromSeconds(nudAGDeviceParamsAkcelerometrImmobilityPerid.Value);
			Model.Accelerometer.AccelMandownPrealarm.FromSeconds(chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked ? nudAGDeviceParamsAkcelerometrMandownPrealarm.Value : 0);
			// Scales G to milli-G and truncates to short, then stores the two's-complement bits as
			// ushort. For example, -1.000 gives -1000, which is stored as 64536.
			short xPosition = (short) (nudAGDeviceParamsAkcelerometrDeviationPositionX.Value * 1000);
			short yPosition = (short)(nudAGDeviceParamsAkcelerometrDeviationPositionY.Value * 1000);
			short zPosition = (short)(nudAGDeviceParamsAkcelerometrDeviationPositionZ.Value * 1000);
			Model.Accelerometer.PositionX = (ushort) xPosition;
			Model.Accelerometer.PositionY = (ushort) yPosition;
			Model.Accelerometer.PositionZ = (ushort) zPosition;
			// An enabled Tilt is always stored as 45 and a disabled one as 0.
			Model.Accelerometer.Tilt = chkAGDeviceParamsAkcelerometrTILT.Checked ? (byte)45 : (byte)0;
			Model.Accelerometer.TiltTimeout.FromSeconds(nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Value);
			Model.Accelerometer.AccelTiltPrealarm.FromSeconds(chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked ? nudAGDeviceParamsAkcelerometrTiltPrealarm.Value : 0);

			int i = 0;
			foreach (ActiveTrackBPDeviceParametersModel.VolumeParamModel model in Model.Volume.VolumeParams) {
				model.Value = SetVolume(dgvAGEventSignalization.Rows[i++]);
			}
			Model.Advanced.AllowReset = chkAGAllowReset.Checked;
			Model.Advanced.AllowPowerOff = chkAGAllowPoweroff.Checked;
			Model.Advanced.TurnOffLeds = chkAGDeviceParamsAdvancedOtherTurnOffLeds.Checked;
			Model.Advanced.SignalServerLost = chkAGDeviceParamsAdvancedOtherSignalServerLost.Checked;
		}

		/// <summary>
		/// Rebuilds the stored byte from a row: the position of the chosen text in _bsVolume gives
		/// the level, and vibration adds the VibrateMask bit. For example, "9" with vibration is 9
		/// combined with VibrateMask.
		/// </summary>
		private byte SetVolume(DataGridViewRow row) {
			int volume = (byte)_bsVolume.IndexOf(row.Cells[1].Value);
			int value;
			if (!(bool)row.Cells[2].Value) {
				value = 0;
			} else {
				value = AGVolumeParam.VibrateMask;
			}
			return (byte)(volume | value);
		}

		#endregion Metody prywatne

		#region Metody interface'u
		/// <summary>
		/// Can run again after Init, for example when the language changes, so it rebuilds the
		/// language-dependent lists and keeps the current selections.
		/// </summary>
		public override void SetLocale() {
			this.SuspendLayout();

			this.tabAGsubTabAkcelerometr.Text = LocalResource.tabAGsubTabAkcelerometr;
			this.tabAGsubTabMicrophoneSpeaker.Text = LocalResource.tabAGsubTabSpeaker;
			this.tabAGsubTabAdvanced.Text = LocalResource.tabAGsubTabAdvanced;
			//akcelerometr
			grpAGDeviceParamsAkcelerometrSensitivity.Text = LocalResource.lblAGDeviceParamsAkcelerometrSensitivity;
			lblAGDeviceParamsAkcelerometrImmobilityPerid.Text = LocalResource.lblAGDeviceParamsAkcelerometrImmobilityPerid;
			lblAGDeviceParamsAkcelerometrMandownPrealarm.Text = LocalResource.lblAGDeviceParamsAkcelerometrMandownPrealarm;
			lblAGDeviceParamsAkcelerometrMandownPrealarmTime.Text = LocalResource.lblAGDeviceParamsAkcelerometrMandownPrealarmTime;
			agMandownSensitivityControl1.InfoTextControl = LocalResource.agMandownSensitivityControl1_InfoTextControl;
			agMandownSensitivityControl1.InfoTextDefaultMode = LocalResource.agMandownSensitivityControl1_InfoTextDefaultMode;
			agMandownSensitivityControl1.InfoTextCustomMode = LocalResource.agMandownSensitivityControl1_InfoTextCustomMode;
			agMandownSensitivityControl1.InfoTextUnit = LocalResource.unitMilliG;
			grpAGDeviceParamsAkcelerometrDeviation.Text = LocalResource.lblAGDeviceParamsAkcelerometrDeviation;
			lblAGDeviceParamsAkcelerometrDeviationPosition.Text = LocalResource.PozycjaSpoczynkowa;
			lblAGDeviceParamsAkcelerometrDeviationPositionInfo.Text = LocalResource.PrzyspieszenieOsiWzgledemG;
			lblAGDeviceParamsAkcelerometrDeviationDeviationTime.Text = LocalResource.CzasOdchylenia;
			chkAGDeviceParamsAkcelerometrMANDOWN.Text = LocalResource.chkAGDeviceParamsAkcelerometrMANDOWN;
			chkAGDeviceParamsAkcelerometrTILT.Text = LocalResource.chkAGDeviceParamsAkcelerometrTILT;
			linkAGDeviceParamsAkcelerometrMANDOWN.Text = LocalResource.linkAGDeviceParamsAkcelerometrMANDOWN;
			linkAGDeviceParamsAkcelerometrTILT.Text = LocalResource.linkAGDeviceParamsAkcelerometrTILT;
			lblAGDeviceParamsAkcelerometrTiltPrealarm.Text = LocalResource.lblAGDeviceParamsAkcelerometrMandownPrealarm;
			lblAGDeviceParamsAkcelerometrTiltPrealarmTime.Text = LocalResource.lblAGDeviceParamsAkcelerometrTiltPrealarmTime;
			lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit.Text = LocalResource.unitSeconds; 
			//glosnik
			lblAGSignalEvents.Text = LocalResource.lblAGSignalEvents;
			colAGEventsSignalization_Event.HeaderText = LocalResource.lblEvent;
			colAGEventsSignalization_Volume.HeaderText = LocalResource.Glosnosc;
			colAGEventsSignalization_Vibration.HeaderText = LocalResource.Wibracja;
			//zaawansowane
			grpAGResetAndPoweroff.Text = LocalResource.ResetAndPoweroff;
			chkAGAllowPoweroff.Text = LocalResource.AGAllowPowerOff;
			chkAGAllowReset.Text = LocalResource.AGAllowReset;
			grpAGDeviceParamsAdvancedOther.Text = LocalResource.AGDeviceParamsAdvancedOther;
			chkAGDeviceParamsAdvancedOtherTurnOffLeds.Text = LocalResource.AGDeviceParamsAdvancedOtherTrunOffLedsWhenInCharger;
			chkAGDeviceParamsAdvancedOtherSignalServerLost.Text = LocalResource.AGDeviceParamsAdvancedOtherGenerateAudibleSignalOnServerLost;
			// local resource
			BindingSource oldVolume = null;
			if (_bsVolume == null) {
				_bsVolume = new BindingSource();
			} else {
				oldVolume = _bsVolume;
				_bsVolume = new BindingSource();
			}
			_bsVolume.Add(this.GetLabel("BrakGlosnosci"));
			for (int i = 1; i < 10; ++i) {
				_bsVolume.Add(i.ToString());
			}
			this.colAGEventsSignalization_Volume.DataSource = _bsVolume;
			if (dgvAGEventSignalization.Rows.Count > 0) {
				int i = 0;
				foreach (ActiveTrackBPDeviceParametersModel.VolumeParamModel model in Model.Volume.VolumeParams) {
					dgvAGEventSignalization.Rows[i].Cells[0].Value = GetLabel(model.ResourceKey);
					// The old list maps each row's text to its level index, and the same index in
					// the new list gives the localized text, so the chosen level survives the
					// switch. For example, the old no-volume label becomes the new one.
					dgvAGEventSignalization.Rows[i].Cells[1].Value = oldVolume == null ? _bsVolume[0] : _bsVolume[oldVolume.IndexOf(dgvAGEventSignalization.Rows[i].Cells[1].Value)];
					i++;
				}
			}
			//Aksel Tilt
			int selectedIndex = cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex;
			cmbAGDeviceParamsAkcelerometrTILT.Items.Clear();
			// Six entries are created: keys 0 to 3 use the plain index, and keys 4 and 5 carry an
			// "_0" suffix. Their order must match the presets in the combo handler and
			// GetModelData.
			for (int i = 0; i < 4; i++) {
				cmbAGDeviceParamsAkcelerometrTILT.Items.Add(GetLabel("cmbAGDeviceParamsAkcelerometrTILT" + i));
			}
			for (int i = 4; i < 6; i++) {
				cmbAGDeviceParamsAkcelerometrTILT.Items.Add(GetLabel("cmbAGDeviceParamsAkcelerometrTILT" + i + "_0"));
			}
			cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex = selectedIndex;
			this.ResumeLayout();
		}
		public string GetLabel(string code) {
			return Functions.GetLabel(code);
		}
		public override void LoadData(Memory.Device device) {
			Model.LoadDeviceData(device);
			this.GetModelData();
		}

		/// <summary>
		/// No check is made here, so the result is always null.
		/// </summary>
		public override Control ValidateConfig() {
			Control error = null;
			return error;
		}
		public override void SaveData(Memory.Device device) {
			this.SetModelData();
			Model.SaveDeviceData(device);
		}

		#endregion Metody interface'u

		/// <summary>
		/// Toggles every other control in the Mandown group. The prealarm box is then recalculated
		/// because it also depends on its own checkbox.
		/// </summary>
		private void chkAGDeviceParamsAkcelerometrMANDOWN_CheckedChanged(object sender, EventArgs e) {
			foreach (Control grouperControl in grpAGDeviceParamsAkcelerometrSensitivity.Controls) {
				if (chkAGDeviceParamsAkcelerometrMANDOWN != grouperControl) {
					grouperControl.Enabled = chkAGDeviceParamsAkcelerometrMANDOWN.Checked;
				}
			}
			nudAGDeviceParamsAkcelerometrMandownPrealarm.Enabled = chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked && chkAGDeviceParamsAkcelerometrMANDOWN.Checked;
		}

		private void linkAGDeviceParamsAkcelerometrMANDOWN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
		}

		/// <summary>
		/// Keeps the prealarm time from exceeding the immobility period. For example, with the
		/// period lowered from 120 to 90 seconds, a prealarm of 100 drops to 90 and the maximum
		/// becomes 90.
		/// </summary>
		private void nudAGDeviceParamsAkcelerometrImmobilityPerid_ValueChanged(object sender, EventArgs e) {
			if (nudAGDeviceParamsAkcelerometrMandownPrealarm.Value > nudAGDeviceParamsAkcelerometrImmobilityPerid.Value) {
				nudAGDeviceParamsAkcelerometrMandownPrealarm.Value = nudAGDeviceParamsAkcelerometrImmobilityPerid.Value;
			}
			nudAGDeviceParamsAkcelerometrMandownPrealarm.Maximum = nudAGDeviceParamsAkcelerometrImmobilityPerid.Value;
		}

		/// <summary>
		/// The prealarm box is editable only when both the Mandown function and its prealarm are
		/// checked.
		/// </summary>
		private void chkAGDeviceParamsAkcelerometrMandownPrealarm_CheckedChanged(object sender, EventArgs e) {
			nudAGDeviceParamsAkcelerometrMandownPrealarm.Enabled = chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked && chkAGDeviceParamsAkcelerometrMANDOWN.Checked;
			if (nudAGDeviceParamsAkcelerometrMandownPrealarm.Enabled && nudAGDeviceParamsAkcelerometrMandownPrealarm.Value == 0) {
				nudAGDeviceParamsAkcelerometrMandownPrealarm.Value = (decimal) 5d;
			}
		}

		/// <summary>
		/// Same enabling scheme as the Mandown handler, applied to the Tilt group.
		/// </summary>
		private void chkAGDeviceParamsAkcelerometrTILT_CheckedChanged(object sender, EventArgs e) {
			foreach (Control grouperControl in grpAGDeviceParamsAkcelerometrDeviation.Controls) {
				if (chkAGDeviceParamsAkcelerometrTILT != grouperControl) {
					grouperControl.Enabled = chkAGDeviceParamsAkcelerometrTILT.Checked;
				}
			}
			nudAGDeviceParamsAkcelerometrTiltPrealarm.Enabled = chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked && chkAGDeviceParamsAkcelerometrTILT.Checked;
		}

		private void linkAGDeviceParamsAkcelerometrTILT_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
		}

		/// <summary>
		/// Same clamp as the immobility handler, applied to the Tilt deviation time and its
		/// prealarm.
		/// </summary>
		private void nudAGDeviceParamsAkcelerometrDeviationDeviationTime_ValueChanged(object sender, EventArgs e) {
			if (nudAGDeviceParamsAkcelerometrTiltPrealarm.Value > nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Value) {
				nudAGDeviceParamsAkcelerometrTiltPrealarm.Value = nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Value;
			}
			nudAGDeviceParamsAkcelerometrTiltPrealarm.Maximum = nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Value;
		}

		private void chkAGDeviceParamsAkcelerometrTiltPrealarm_CheckedChanged(object sender, EventArgs e) {
			nudAGDeviceParamsAkcelerometrTiltPrealarm.Enabled = chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked && chkAGDeviceParamsAkcelerometrTILT.Checked;
			if (nudAGDeviceParamsAkcelerometrTiltPrealarm.Enabled && nudAGDeviceParamsAkcelerometrTiltPrealarm.Value == 0) {
				nudAGDeviceParamsAkcelerometrTiltPrealarm.Value = (decimal) 5d;
			}
		}

		/// <summary>
		/// A zero prealarm value clears its checkbox, keeping the pair consistent with how zero is
		/// saved.
		/// </summary>
		private void nudAGDeviceParamsAkcelerometrTiltPrealarm_ValueChanged(object sender, EventArgs e) {
			if (nudAGDeviceParamsAkcelerometrTiltPrealarm.Value == 0) {
				chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked = false;
			}
		}

		private void nudAGDeviceParamsAkcelerometrMandownPrealarm_ValueChanged(object sender, EventArgs e) {
			if (nudAGDeviceParamsAkcelerometrMandownPrealarm.Value == 0) {
				chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked = false;
			}
		}

		/// <summary>
		/// Writes the preset rest position for the chosen entry into the X/Y/Z boxes. For example,
		/// index 4 gives X 0, Y 1.000, Z 0. With no selection (index -1), the boxes keep their
		/// current values after passing through the same milli-G scaling.
		/// </summary>
		private void cmbAGDeviceParamsAkcelerometrTILT_SelectedIndexChanged(object sender, EventArgs e) {
			short x;
			short y;
			short z;
			switch (cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex) {
				case 0:
					x = 32767;
					y = 0;
					z = 32767;
					break;
				case 1:
					x = 0;
					y = 0;
					z = -1000;
					break;
				case 2:
					x = 0;
					y = 0;
					z = 1000;
					break;
				case 3:
					x = 0;
					y = 32767;
					z = 0;
					break;
				case 4:
					x = 0;
					y = 1000;
					z = 0;
					break;
				case 5:
					x = 0;
					y = -1000;
					z = 0;
					break;
				default:
					x = (short) (nudAGDeviceParamsAkcelerometrDeviationPositionX.Value * 1000);
					y = (short) (nudAGDeviceParamsAkcelerometrDeviationPositionY.Value * 1000);
					z = (short) (nudAGDeviceParamsAkcelerometrDeviationPositionZ.Value * 1000);
					break;
			}
			nudAGDeviceParamsAkcelerometrDeviationPositionX.Value = x / 1000m;
			nudAGDeviceParamsAkcelerometrDeviationPositionY.Value = y / 1000m;
			nudAGDeviceParamsAkcelerometrDeviationPositionZ.Value = z / 1000m;
		}

		/// <summary>
		/// Resets the first five rows to volume levels 5, 5, 3, 3 and 9 with vibration off, so the
		/// grid must have at least five rows.
		/// </summary>
		private void linkAGSpeakRestoreDefaults_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			byte[] volume = {5, 5, 3, 3, 9};
			bool[] vibrate = {false, false, false, false, false};
			for (int i = 0; i < volume.Length; ++i) {
				dgvAGEventSignalization.Rows[i].Cells[1].Value = _bsVolume[volume[i]];
				dgvAGEventSignalization.Rows[i].Cells[2].Value = vibrate[i];
			}
		}

		/// <summary>
		/// The handlers are called directly because setting Checked to a value it already has
		/// raises no CheckedChanged, and the child controls' enabled state must still be
		/// recomputed. The whole groups are then enabled or disabled to match handleSms.
		/// </summary>
		public void HandleSmsChanged(bool handleSms) {
			if (!handleSms) {
				chkAGDeviceParamsAkcelerometrMANDOWN.Checked = false;
				chkAGDeviceParamsAkcelerometrMANDOWN_CheckedChanged(null, null);
				chkAGDeviceParamsAkcelerometrTILT.Checked = false;
				chkAGDeviceParamsAkcelerometrTILT_CheckedChanged(null, null);
			}
			grpAGDeviceParamsAkcelerometrSensitivity.Enabled = handleSms;
			grpAGDeviceParamsAkcelerometrDeviation.Enabled = handleSms;
		}
	}
}
