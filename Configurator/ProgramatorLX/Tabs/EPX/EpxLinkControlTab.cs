/*
 * Edits antenna-switching and per-link watchdog settings held in one EpxLinkControlModel, which is
 * the only place the data lives between calls. InitModule and LoadData fill the model first and
 * then copy it into the controls with GetModelData; SaveData runs the other way, copying controls
 * into the model with SetModelData before the model writes the device. The event handlers tie each
 * number box to its checkbox so that a value of 0 means the feature is off and an enabled box
 * always holds at least 1.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ProgramatorLX.Model;
using ProgramatorLX.Model.EPX;
using Debug = System.Diagnostics.Debug;

namespace ProgramatorLX.Tabs.EPX {
	public partial class EpxLinkControlTab: UserControl, IModule {
		/// <summary>
		/// These getters read the model, not the controls, so they reflect the last InitModule,
		/// LoadData or SaveData and not edits still pending in the UI.
		/// </summary>
		public UInt32 GprsWatchdogOptions {
			get { return model.GprsWatchdogOptions; }
		}

		public UInt32 GprsWatchdogTimeout {
			get { return model.GprsWatchdogTimeout; }
		}

		public UInt32 GsmWatchdogOptions {
			get { return model.GsmWatchdogOptions; }
		}

		public UInt32 GsmWatchdogTimeout {
			get { return model.GsmWatchdogTimeout; }
		}

		private EpxLinkControlModel model = new EpxLinkControlModel();

		public EpxLinkControlTab() {
			InitializeComponent();
		}

		/// <summary>
		/// The disabled states set here are only a starting point; GetModelData and the handlers it
		/// triggers re-enable whichever boxes end up with a nonzero value.
		/// </summary>
		public void InitModule() {
			num_AntennaTestBackup.Enabled = false;
			num_AntennaSwitchBack.Enabled = false;
			num_EthResetAfter.Enabled = false;
			num_GprsResetAfter.Enabled = false;
			num_SmsResetAfter.Enabled = false;

			cb_EnableAntennaSwitching.Checked = false;
			cb_AntennaTestBackup.Enabled = false;
			cb_AntennaSwitchBack.Enabled = false;

			model.InitModel();
			GetModelData();
		}

		/// <summary>
		/// Order matters because each assignment can fire a handler. Example: TestBackupPeriod 0
		/// with TestBackup true: the value line leaves the box unchecked, then checking it at the
		/// TestBackup line loads the default 12. Values outside a NumericUpDown's Minimum or
		/// Maximum make the Value setter throw.
		/// </summary>
		private void GetModelData() {
			num_AntennaTestBackup.Value = model.TestBackupPeriod;
			num_AntennaSwitchBack.Value = model.SwitchBackPeriod;
			num_AntennaTestBackup.Enabled = num_AntennaTestBackup.Value > 0;
			num_AntennaSwitchBack.Enabled = num_AntennaSwitchBack.Value > 0;

			cb_AntennaSwitchBack.Checked = model.SwitchBack;
			cb_AntennaTestBackup.Checked = model.TestBackup;
			// Assigned after the period boxes so its handler, when it fires, decides their final
			// Enabled state.
			cb_EnableAntennaSwitching.Checked = model.EnableSwitching;


			cb_EthDeviceReset.Checked = model.EthDevReset;
			cb_EthModemReset.Checked = model.EthModReset;
			cb_EthTurnOn.Checked = model.EthernetOn;

			cb_GprsDeviceReset.Checked = model.GprsDevReset;
			cb_GprsModemReset.Checked = model.GprsModReset;
			cb_GprsTurnOn.Checked = model.GprsOn;

			cb_SmsDeviceReset.Checked = model.SmsDevReset;
			cb_SmsModemReset.Checked = model.SmsModReset;
			cb_SmsTurnOn.Checked = model.SmsOn;

			// Assigned after the TurnOn checkboxes, so the model's time replaces any 1 that a
			// TurnOn handler put in.
			num_EthResetAfter.Value = model.EthernetResetTime;
			num_GprsResetAfter.Value = model.GprsResetTime;
			num_SmsResetAfter.Value = model.SmsResetTime;

			cb_EthOut1.Checked = model.EthOut1;
			cb_EthOut2.Checked = model.EthOut2;
			cb_EthOut3.Checked = model.EthOut3;

			cb_GprsOut1.Checked = model.GprsOut1;
			cb_GprsOut2.Checked = model.GprsOut2;
			cb_GprsOut3.Checked = model.GprsOut3;

			cb_SmsOut1.Checked = model.SmsOut1;
			cb_SmsOut2.Checked = model.SmsOut2;
			cb_SmsOut3.Checked = model.SmsOut3;

			// Both buttons are set explicitly so that exactly one ends up checked whatever the
			// earlier state was.
			rb_AntennaFirst.Checked = !model.MainAntenna;
			rb_AntennaSecond.Checked = model.MainAntenna;
		}

		private void SetModelData() {
			model.EnableSwitching = cb_EnableAntennaSwitching.Checked;

			model.EthDevReset = cb_EthDeviceReset.Checked;
			model.EthModReset = cb_EthModemReset.Checked;
			model.EthernetOn = cb_EthTurnOn.Checked;

			model.GprsDevReset = cb_GprsDeviceReset.Checked;
			model.GprsModReset = cb_GprsModemReset.Checked;
			model.GprsOn = cb_GprsTurnOn.Checked;

			model.SmsDevReset = cb_SmsDeviceReset.Checked;
			model.SmsModReset = cb_SmsModemReset.Checked;
			model.SmsOn = cb_SmsTurnOn.Checked;

			model.TestBackupPeriod = num_AntennaTestBackup.Value;
			model.SwitchBackPeriod = num_AntennaSwitchBack.Value;

			model.EthernetResetTime = num_EthResetAfter.Value;
			model.GprsResetTime = num_GprsResetAfter.Value;
			model.SmsResetTime = num_SmsResetAfter.Value;

			model.EthOut1 = cb_EthOut1.Checked;
			model.EthOut2 = cb_EthOut2.Checked;
			model.EthOut3 = cb_EthOut3.Checked;

			model.GprsOut1 = cb_GprsOut1.Checked;
			model.GprsOut2 = cb_GprsOut2.Checked;
			model.GprsOut3 = cb_GprsOut3.Checked;

			model.SmsOut1 = cb_SmsOut1.Checked;
			model.SmsOut2 = cb_SmsOut2.Checked;
			model.SmsOut3 = cb_SmsOut3.Checked;

			// true means the second antenna is the main one.
			model.MainAntenna = !rb_AntennaFirst.Checked;
		}

		/// <summary>
		/// Only the tab, its direct children and the children of the two outer group boxes are
		/// visited; controls inside cgb_Sms, cgb_Gprs and cgb_Ethernet sit one level deeper and are
		/// not reached by these loops.
		/// </summary>
		public void SetLocale(CultureInfo cul) {
			System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(GetType());

			this.SuspendLayout();
			res.ApplyResources(this, "$this", cul);
			foreach (Control con in this.Controls) {
				res.ApplyResources(con, con.Name, cul);
			}

			foreach (Control con in gb_Antennas.Controls) {
				res.ApplyResources(con, con.Name, cul);
			}

			foreach (Control con in gb_Watchdog.Controls) {
				res.ApplyResources(con, con.Name, cul);
			}
			this.ResumeLayout();
		}

		public void LoadData(Memory.Device device) {
			model.LoadDeviceData(device);
			GetModelData();
		}

		public void SaveData(Memory.Device device) {
			SetModelData();
			model.SaveDeviceData(device);
		}

		/// <summary>
		/// Turning on raises a time below 1 to 1; turning off zeroes it, so 0 is what SetModelData
		/// stores for an unchecked link. The GPRS and SMS handlers below follow the same rule.
		/// </summary>
		private void cb_EthTurnOn_CheckedChanged(object sender, EventArgs e) {
			if (cb_EthTurnOn.Checked) {
				if (num_EthResetAfter.Value < 1) {
					num_EthResetAfter.Value = 1;
				}
				num_EthResetAfter.Enabled = true;
			} else {
				num_EthResetAfter.Value = 0;
				num_EthResetAfter.Enabled = false;
			}
		}

		private void cb_GprsTurnOn_CheckedChanged(object sender, EventArgs e) {
			if (cb_GprsTurnOn.Checked) {
				if (num_GprsResetAfter.Value < 1) {
					num_GprsResetAfter.Value = 1;
				}
				num_GprsResetAfter.Enabled = true;
			} else {
				num_GprsResetAfter.Value = 0;
				num_GprsResetAfter.Enabled = false;
			}
		}

		private void cb_SmsTurnOn_CheckedChanged(object sender, EventArgs e) {
			if (cb_SmsTurnOn.Checked) {
				if (num_SmsResetAfter.Value < 1) {
					num_SmsResetAfter.Value = 1;
				}
				num_SmsResetAfter.Enabled = true;
			} else {
				num_SmsResetAfter.Value = 0;
				num_SmsResetAfter.Enabled = false;
			}
		}

		/// <summary>
		/// Checking the box loads a default period of 15 when no period is set yet. The
		/// change then reaches num_AntennaSwitchBack_ValueChanged, which leaves the box checked.
		/// </summary>
		private void cb_AntennaSwitchBack_CheckedChanged(object sender, EventArgs e) {
			if (cb_AntennaSwitchBack.Checked) {
				if (num_AntennaSwitchBack.Value < 1) {
					num_AntennaSwitchBack.Value = 15;
				}
				num_AntennaSwitchBack.Enabled = true;
			} else {
				num_AntennaSwitchBack.Value = 0;
				num_AntennaSwitchBack.Enabled = false;
			}
		}

		/// <summary>
		/// Uses a default of 12 where switch-back uses 15; either change then reaches the matching
		/// ValueChanged handler, which leaves the checkbox as it is.
		/// </summary>
		private void cb_AntennaTestBackup_CheckedChanged(object sender, EventArgs e) {
			if (cb_AntennaTestBackup.Checked) {
				if (num_AntennaTestBackup.Value < 1) {
					num_AntennaTestBackup.Value = 12;
				}
				num_AntennaTestBackup.Enabled = true;
			} else {
				num_AntennaTestBackup.Value = 0;
				num_AntennaTestBackup.Enabled = false;
			}
		}

		/// <summary>
		/// Setting Checked to the value it already has raises no event, which stops the checkbox
		/// and value handlers from calling each other without end.
		/// </summary>
		private void num_AntennaSwitchBack_ValueChanged(object sender, EventArgs e) {
			if (num_AntennaSwitchBack.Value < 1) {
				cb_AntennaSwitchBack.Checked = false;
			} else {
				cb_AntennaSwitchBack.Checked = true;
			}
		}

		private void num_AntennaTestBackup_ValueChanged(object sender, EventArgs e) {
			if (num_AntennaTestBackup.Value < 1) {
				cb_AntennaTestBackup.Checked = false;
			} else {
				cb_AntennaTestBackup.Checked = true;
			}
		}

		/// <summary>
		/// A period box with value 0 stays disabled even when switching is enabled; only boxes
		/// holding a period follow this checkbox.
		/// </summary>
		private void cb_EnableAntennaSwitching_CheckedChanged(object sender, EventArgs e) {
			cb_AntennaSwitchBack.Enabled = cb_EnableAntennaSwitching.Checked;
			cb_AntennaTestBackup.Enabled = cb_EnableAntennaSwitching.Checked;
			if (num_AntennaTestBackup.Value > 0) {
				num_AntennaTestBackup.Enabled = cb_EnableAntennaSwitching.Checked;
			}
			if (num_AntennaSwitchBack.Value > 0) {
				num_AntennaSwitchBack.Enabled = cb_EnableAntennaSwitching.Checked;
			}
		}
	}
}
