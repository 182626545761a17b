/*
 * Hosts the CPX configuration tabs in a WinForms control: zones, partitions, outputs, wireless
 * devices, remote controllers and emergency buttons. InitTabCPX creates the child controls and the
 * six output rows, and SelectTabsForDeviceType decides which tab pages appear. PopulateGUI then
 * reads device parameters into the controls, and CreateMemory writes them back. PopulateGUI and
 * CreateMemory dereference ctrlInputCPX, ctrlWless, ctrlRemote and ctrlEmergencyCPX, which
 * InitTabCPX creates, so InitTabCPX has to run first. The EventLevel counter lets handlers tell a
 * direct user change from one raised while code fills controls. OutputNames holds the custom
 * output names that the main form reads through ChangeEventNames.
 */
namespace Configurator.Tabs.Cpx
{
	using System;
	using Configurator.Common;
	using Configurator.Devices.Wireless;
	using Configurator.Forms;
	using Configurator.Forms.Controls.InputsOutputs;
	using Configurator.Localization;
	using Configurator.Logic.Device;
	using Configurator.Logic.Device.Factory;
	using Configurator.Logic.Device.Factory.Family;
	using Configurator.Logic.Device.Inputs.CPX;
	using Configurator.Logic.Device.Memory.Parameters.CPX;
	using Configurator.Model;
	using Configurator.Resources;
	using Memory;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using System.Xml;
	using Configurator.Settings;

	/// <summary>
	/// Zakładka wejść i wyjść CPX
	/// </summary>
	public partial class InputsOutputs : UserControl, IConfigurationTab, ILocalizableControl
	{
		/// <summary>
		/// Output rows, filled once by InitOutputs with exactly six entries. Several methods index
		/// Outputs[0] to Outputs[5] directly and rely on that count.
		/// </summary>
		private List<Output> Outputs;
		/// <summary>
		/// Wired plus wireless output count from the model caps. The handlers accept a row index
		/// from a control Tag only when it is below this value.
		/// </summary>
		private int OutputCount;
		/// <summary>Nazwy Wyjść</summary>
		private List<string> OutputNames;
		private List<bool> OutputNameDefault;
		/// <summary>
		/// Begins with the standard template names. Partition TextChanged replaces it with
		/// GetPartitionsNames, where a null entry means the name still equals the default.
		/// </summary>
		private string[] partitionNames;
		private IntPtr wlessHandle, remotesHandle, inputsHandle, emergencyHandle;
		private frmProgLX _Main;
		/// <summary>
		/// True while SelectTabsForDeviceType clears and re-adds tab pages. During that time
		/// tabIO_SelectedIndexChanged does not sync input data.
		/// </summary>
		private bool tabsBusy;
		/// <summary>
		/// True only inside InitLocale. In that window SetOutputText stores "" for a name equal to
		/// the default, and the partition TextChanged handlers are ignored.
		/// </summary>
		private bool defaultValues;
		/// <summary>Ta klasa skacze po TextBoxach w tabeli na klawisz Enter lub strzałki (dół, góra)</summary>
		private FocusChanger focusChanger;
		#region Localization
		private RemoteInputControl ctrlRemote;
		private WirelessDeviceControl ctrlWless;
		private InputControlCPX ctrlInputCPX;
		private EmergencyCPX ctrlEmergencyCPX;

		/// <summary>
		/// Resource manager for this control
		/// </summary>
		private OtherDefaultCultureComponentResourceManager myResources;
		#endregion
		private const byte modeLockMask = 0x80;
		private const byte byte0 = 0x00000000;
		private CPXInputModule inputModule;
		private IDeviceModel _DeviceModel;
		/// <summary>
		/// Nesting depth of programmatic updates. A handler that raises it and then sees 1 was
		/// fired directly by the user; a higher value means it was triggered from inside another
		/// update.
		/// </summary>
		private int EventLevel;

		/// <summary>
		/// Tworzy instancje klasy InputsOutputs.
		/// </summary>
		public InputsOutputs()
		{
			// The partition names are computed before InitializeComponent, so they already exist
			// when the designer sets the partition text boxes and fires TextChanged.
			myResources = new OtherDefaultCultureComponentResourceManager(GetType());
			partitionNames = GetStandardPartitionsNames();

			InitializeComponent();
			Outputs = new List<Output>();

			// Starts at zero so the first user-driven handler call raises it to exactly 1.
			EventLevel = 0;
		}

		/// <summary>
		/// Inicjalizuje kontrolki i tablele.
		/// </summary>
		/// <param name="deviceType">Typ urządzenia.</param>
		/// <param name="mainFrame">Formatka główna.</param>
		public void InitTabCPX(DeviceType deviceType, frmProgLX mainFrame)
		{
			// Raised for the whole setup, so type and mode handlers fired while rows are rebuilt
			// do not reset the selected on-time modes.
			EventLevel++;
			_Main = mainFrame;
			_DeviceModel = mainFrame._DeviceModel;

			// For example, 3 wired and 3 wireless outputs give OutputCount 6.
			OutputCount = _DeviceModel.Caps.OutputCount;
			if (_DeviceModel.Caps.WirelessOutputCount > 0)
				OutputCount += _DeviceModel.Caps.WirelessOutputCount;

			OutputNames = new List<string>();

			// An empty entry means the output still shows its default name.
			while (OutputNames.Count < OutputCount)
				OutputNames.Add("");

			inputModule = new CPXInputModule(deviceType);

			// Old input controls are disposed before the page is cleared, because clearing only
			// detaches them.
			foreach (var control in tabInputs.Controls)
				Functions.DisposeControl(control as Control);

			tabInputs.Controls.Clear();
			ctrlInputCPX = new InputControlCPX(ref inputModule);
			tabInputs.Controls.Add(ctrlInputCPX);

			// The previous wireless control is detached before a new one for this model replaces
			// it.
			if (ctrlWless != null)
				tabWlessInputs.Controls.Remove(ctrlWless);
			ctrlWless = new WirelessDeviceControl(mainFrame, _DeviceModel);
			ctrlWless.Dock = DockStyle.Fill;
			tabWlessInputs.Controls.Add(ctrlWless);
			// The page is only populated here. SelectTabsForDeviceType adds it back when the
			// device type supports wireless devices.
			tabIO.TabPages.Remove(tabWlessInputs);

			if (ctrlRemote != null)
				tabRemotes.Controls.Remove(ctrlRemote);
			ctrlRemote = new RemoteInputControl(mainFrame);
			ctrlRemote.Dock = DockStyle.Fill;
			tabRemotes.Controls.Add(ctrlRemote);
			tabIO.TabPages.Remove(tabRemotes);

			if (ctrlEmergencyCPX != null)
				tabEmergency.Controls.Remove(ctrlEmergencyCPX);
			ctrlEmergencyCPX = new EmergencyCPX(_DeviceModel);
			ctrlEmergencyCPX.Dock = DockStyle.Fill;
			tabEmergency.Controls.Add(ctrlEmergencyCPX);
			tabIO.TabPages.Remove(tabEmergency);

			DeviceCaps deviceCaps = DeviceCapsFactory.GetDeviceCaps(deviceType);

			// Remote serials and the wireless device list are loaded only for models that have
			// wireless devices.
			if (_DeviceModel.Has.WirelessDevice)
			{

				ctrlRemote.RefreshSerials();
				ctrlRemote.Init(deviceCaps.UsersCount);

				ctrlWless.WiLessDevices.Clear();
				ctrlWless.SetDevicesList();
			}
			// InitOutputs guarantees the six rows that the next lines index.
			InitOutputs();
			// Rows 4–6 and both row headers are shown only when the model reports wireless
			// outputs.
			bool wirelessOutputTab = _DeviceModel.Caps.WirelessOutputCount > 0;


			lbl_WiredOutputsRowsHeader.Visible = wirelessOutputTab;
			lbl_WirelessOutputsRowsHeader.Visible = wirelessOutputTab;
			Output out4 = Outputs[3];
			Output out5 = Outputs[4];
			Output out6 = Outputs[5];
			out4.SetVisible(wirelessOutputTab);
			out5.SetVisible(wirelessOutputTab);
			out6.SetVisible(wirelessOutputTab);
			gb_Timer1.Visible = true;
			gb_Timer2.Visible = true;
			// The timer row gets a quarter of the partition table height, and the partition groups
			// get the rest.
			tablePartitions.RowStyles[1].SizeType = SizeType.Percent;
			tablePartitions.RowStyles[1].Height = 25;

			OutputLineLocale();

			var focusControls = new List<Control>();

			// Each included row adds six controls in column order. A wired row is always included,
			// and a wireless row only when the wireless rows are visible. The 6 passed to
			// FocusChanger matches that row width.
			foreach (var v in Outputs)
				if(v.Index < _DeviceModel.Caps.OutputCount || wirelessOutputTab)
			focusControls.AddRange(new List<Control>() {
				v.Name,
				v.Type,
				v.P1,
				v.P2,
				v.OnMode,
				v.Duration
			});
			focusChanger = new FocusChanger(focusControls, 6);

			SetLocale();

			EventLevel--;
		}

		/// <summary>
		/// Reapplies localized resources, refreshes the output names and mode lists, sets the timer
		/// and row-header captions, and finally converts partition names still at the previous
		/// culture's default.
		/// </summary>
		public void SetLocale()
		{
			LocalizationManager.SetLocale(this, null);

			OutputLineLocale();

			gb_Timer1.Text = myResources.GetString("gb_Timer1.Text");
			gb_Timer2.Text = myResources.GetString("gb_Timer2.Text");
			lbl_WiredOutputsRowsHeader.Text = LocalResource.WiredOutputs;
			lbl_WirelessOutputsRowsHeader.Text = LocalResource.WirelessOutputs;

			ChangePartitionsNamesIfDefault();
		}

		/// <summary>
		/// Ustawia wszystkie zminne konfiguracyjne centrali na wartość domyslne.
		/// </summary>
		public void InitTab(IDeviceModel deviceModel = null)
		{
			// Resets every output row, the chirp timing, the partition times and flags, and the
			// auto-arm schedules to defaults. The counter stays raised so the resets do not count
			// as user edits.
			EventLevel++;

			InitOutputs();

			foreach (Output o in Outputs)
			{
				// Type 0 makes SetOutputControls disable the partition checkboxes and the mode
				// combo for that row.
				o.SelectedTypeNumeric = 0;
				o.OnMode.SelectedIndex = 0;
				o.P1.Checked = false;
				o.P2.Checked = false;
				o.Duration.Value = (decimal)CPXFamily.DefaultOutputDuration;
			}

			nuChirpDuration.Value = 250;
			nuChirpInterval.Value = 250;

			nuP1_alarm.Value = 0;
			nuP1_exit.Value = 0;

			nuP2_alarm.Value = 0;
			nuP2_exit.Value = 0;

			chkP1_showEntry.Checked = false;
			chkP1_showExit.Checked = false;
			chkP2_showEntry.Checked = false;
			chkP2_showExit.Checked = false;

			cb_AutoArm1.Checked = false;
			cb_AutoArm2.Checked = false;
			cb_AutoDisarm1.Checked = false;
			cb_AutoDisarm2.Checked = false;

			// The pickers get the current time, but with the checkboxes cleared the schedule is
			// written without its enable byte.
			dateTimeAutoArm1.Value = DateTime.Now;
			dateTimeAutoArm2.Value = DateTime.Now;
			dateTimeAutoDisarm1.Value = DateTime.Now;
			dateTimeAutoDisarm2.Value = DateTime.Now;

			OutputLineLocale();

			EventLevel--;
		}

		private void InitOutputs()
		{
			// The guard makes repeated calls from InitTabCPX and InitTab reuse the existing rows
			// instead of adding duplicates.
			if (Outputs.Count == 0)
			{
				Outputs.Add(new Output(0, false, lbl_num1, tbOutput1, cbOutput1Type, chkOutput1P1, chkOutput1P2, cbOutput1TimeMode, nuOutput1Duration, labelOut1sec));

				Outputs.Add(new Output(1, false, lbl_num2, tbOutput2, cbOutput2Type, chkOutput2P1, chkOutput2P2, cbOutput2TimeMode, nuOutput2Duration, labelOut2sec));

				Outputs.Add(new Output(2, false, lbl_num3, tbOutput3, cbOutput3Type, chkOutput3P1, chkOutput3P2, cbOutput3TimeMode, nuOutput3Duration, labelOut3sec));

				Outputs.Add(new Output(3, true, lbl_num4, tbOutput4, cbOutput4Type, chkOutput4P1, chkOutput4P2, cbOutput4TimeMode, nuOutput4Duration, labelOut4sec));

				Outputs.Add(new Output(4, true, lbl_num5, tbOutput5, cbOutput5Type, chkOutput5P1, chkOutput5P2, cbOutput5TimeMode, nuOutput5Duration, labelOut5sec));

				Outputs.Add(new Output(5, true, lbl_num6, tbOutput6, cbOutput6Type, chkOutput6P1, chkOutput6P2, cbOutput6TimeMode, nuOutput6Duration, labelOut6sec));
			}
		}

		/// <summary>
		/// Applies the given culture to the whole control and its children, then refreshes names
		/// and lists that resources alone do not cover.
		/// </summary>
		public void InitLocale(CultureInfo cu)
		{
			// While this is true, TextChanged events caused by resource text do not overwrite
			// custom output or partition names.
			defaultValues = true;

			SuspendLayout();
			LocalizationUtils.ApplyResources(this, cu);

			// Checklist items are rewritten in place, so their checked states are kept.
			UpdateCblInputs(cblPart1Inputs);
			UpdateCblInputs(cblPart2Inputs);
			SetPartitionGroupBoxName();

			if (ctrlInputCPX != null)
				ctrlInputCPX.SetLocale();

			if (ctrlWless != null)
			{
				ctrlWless.Dock = DockStyle.None;
				ctrlWless.SetLocale();
				ctrlWless.Dock = DockStyle.Fill;
			}

			if (ctrlRemote != null)
			{
				ctrlRemote.Dock = DockStyle.None;
				ctrlRemote.SetLocale();
				ctrlRemote.Dock = DockStyle.Fill;
			}

			if (ctrlEmergencyCPX != null)
			{
				ctrlEmergencyCPX.Dock = DockStyle.None;
				ctrlEmergencyCPX.SetLocale();
				ctrlEmergencyCPX.Dock = DockStyle.Fill;
			}

			// The handlers ignore sender and args. Calling them with nulls just re-syncs each
			// picker's Enabled with its checkbox.
			cb_AutoArm1_CheckedChanged(null, null);
			cb_AutoDisarm1_CheckedChanged(null, null);
			cb_AutoArm2_CheckedChanged(null, null);
			cb_AutoDisarm2_CheckedChanged(null, null);

			ResumeLayout();
			OutputLineLocale();
			defaultValues = false;
		}

		private void SetPartitionGroupBoxName()
		{
			// The short partition name is added as a prefix only when a device instance exists and
			// the model supports new partition names.
			if (Device.ActiveInstance != null && _DeviceModel.Has.NewPartitionName)
			{
				grpPartition1.Text = Functions.GetPartiitonShortName(1) + " - " + grpPartition1.Text;
				grpPartition2.Text = Functions.GetPartiitonShortName(2) + " - " + grpPartition2.Text;
			}
		}

		/// <summary>
		/// Builds a default output name. Wired outputs number from 1 through the wired template.
		/// Wireless outputs restart at 1 in the wireless template. For example, with 3 wired
		/// outputs, index 4 gives the wireless template with "2". With onlyNumber, index 2 gives
		/// "3". If the template is empty, the fallback "OUT{0}" uses the overall index.
		/// </summary>
		public string GetDefaultOutputName(int index, bool onlyNumber = false)
		{
			int standardOutputsNo = _DeviceModel.Caps.OutputCount;
			string template = "";
			int number = 0;

			if (onlyNumber)
			{
				template = "{0}";
				number = index;
			}
			else
			{
				if (index < standardOutputsNo)
				{
					template = LocalResource.OutputNameTemplate;
					number = index;
				}
				else
				{
					template = LocalResource.OutputNameTemplateDefaultWireless;
					number = index - standardOutputsNo;
				}

				if (string.IsNullOrEmpty(template))
				{
					template = "OUT{0}";
					number = index;
				}
			}
			return template.Replace("{0}", (number + 1).ToString());
		}

		/// <summary>
		/// Returns "" unless the stored name is non-empty and differs from the current default, so
		/// monitoring can tell custom names from default ones.
		/// </summary>
		public string GetOutputNameForMonitoring(int index)
		{
			string defaultName = GetDefaultOutputName(index, false);
			string customName = OutputNames[index];

			string result = "";

			if (!string.IsNullOrEmpty(customName) && customName != defaultName)
				result = customName;

			return result;
		}

		private void OutputLineLocale()
		{
			if (OutputNames != null)
			{
				// The loop is bounded by both lists because OutputNames is rebuilt with the
				// model's total and OutputCount comes from InitTabCPX.
				for (int i = 0; i < OutputNames.Count && i < OutputCount; i++)
				{
					string outputName = "";
					if (string.IsNullOrEmpty(OutputNames[i]))
						outputName = GetDefaultOutputName(i);
					else
						outputName = OutputNames[i];

					if (i < Outputs.Count)
						Outputs[i].Name.Text = outputName;
				}
				// The main form is notified so its event names use the updated output names.
				if (_Main != null && _DeviceModel.Has.ChangeEventNames)
					_Main.ChangeEventNames(_DeviceModel);
			}

			// Every row is refreshed, including the hidden wireless rows, so their type and mode
			// lists match the current culture.
			foreach (var out1 in Outputs)
			{
				UpdateOutputTypesList(out1);
				UpdateOutputOnTimeModes(out1);
			}
		}

		private void UpdateCblInputs(CheckedListBox cblinputs)
		{
			// i holds the item count and d walks the items. Each text is replaced by the input
			// module's current line name.
			for (int i = cblinputs.Items.Count, d = 0; d < i; d++)
				cblinputs.Items[d] = inputModule.GetInputLineName(d);
		}
		#region Out type
		private void UpdateOutputTypesList(Output output)
		{
			EventLevel++;

			// The handler is detached while the list is rebuilt, so repopulating does not fire it
			// for each intermediate selection.
			output.Type.SelectedIndexChanged -= cbOutputType_SelectedIndexChanged;
			output.InitializeTypeList();
			output.Type.SelectedIndexChanged += cbOutputType_SelectedIndexChanged;

			// The handler is then run once by hand. Because EventLevel is already raised, it
			// updates the row without resetting the on-time mode.
			cbOutputType_SelectedIndexChanged(output.Type, null);

			EventLevel--;
		}

		private void cbOutputType_SelectedIndexChanged(object sender, EventArgs e)
		{
			EventLevel++;

			ComboBox cb;
			if ((cb = sender as ComboBox) != null)
			{
				object tag;
				// ReSharper disable once SuspiciousTypeConversion.Global
				if ((tag = cb.Tag) is int)
				{
					var i = (int)tag;
					if (i >= 0 && i < OutputCount)
					{
						SetOutputControls(Outputs[i]);

						// Only a direct user change of type (level 1) resets the mode to the first
						// entry. Programmatic loads keep the mode read from the device.
						if (EventLevel == 1)
							Outputs[i].OnMode.SelectedIndex = 0;
					}
				}
			}

			EventLevel--;
		}
		#endregion
		#region Out OnTime Mode
		/// <summary>
		/// Rebuilds the mode list for the row's type. Items are added in a fixed order:
		/// per-condition, specific time, then alarm memory. Alarm memory is added only for wired
		/// rows on models that support it. The item positions therefore depend on which of the
		/// three the type offers.
		/// </summary>
		private void UpdateOutputOnTimeModes(Output output)
		{
			ComboBox cbMode = output.OnMode;
			int selectedIndex = cbMode.SelectedIndex;
			// A missing selection (-1) is treated as 0 so an index can be restored after the
			// rebuild.
			if (selectedIndex < 0)
				selectedIndex = 0;

			cbMode.Items.Clear();

			byte outType = output.SelectedTypeNumeric;

			if (CPXFamily.PerConditionIndex[outType] >= 0)
			{
				var resourceName = "cbOutputOnTimeMode0_" + outType.ToString();
				string localeName = myResources.GetString(resourceName);
				cbMode.Items.Add(Functions.FirstCase(false, localeName));
			}

			if (CPXFamily.SpecificTimeIndex[outType] >= 0)
				cbMode.Items.Add(Functions.FirstCase(false, myResources.GetString("cbOutputOnTimeMode1")));

			if (output.IsWired && _DeviceModel.Has.AlarmMemory && CPXFamily.AlarmMemoryIndex[outType] >= 0)
				cbMode.Items.Add(Functions.FirstCase(false, myResources.GetString("cbOutputOnTimeMode2")));

			// With no mode, a blank placeholder keeps SelectedIndex valid, and the combo is
			// hidden.
			if (cbMode.Items.Count == 0)
			{
				cbMode.Items.Add("");
				cbMode.Visible = false;
			}

			var cbItmemCount = cbMode.Items.Count;
			// The old index is clamped to the new list length. For example, index 2 with two items
			// becomes 1.
			if (selectedIndex >= cbItmemCount)
				selectedIndex = cbItmemCount - 1;

			cbMode.SelectedIndex = selectedIndex;

			// Called directly so the duration box visibility follows the restored mode.
			cbOutputOnTimeMode_SelectedIndexChanged(output.OnMode, null);
		}
		#endregion
		#region New Device Handling
		/// <summary>
		/// Zaznaczanie tabów z dokładnością do typu (CPX 512 i CPX 1024 ma różne)
		/// </summary>
		/// <param name="deviceType">wybrany typ sterownika</param>
		public void SelectTabsForDeviceType(DeviceType deviceType)
		{
			tabsBusy = true;
			// The model is replaced from the type alone, and all output names are reset to default
			// ("").
			_DeviceModel = DeviceModelFactory.GetDeviceModel(deviceType);
			OutputNames = new List<string>();

			int outputTotal= _DeviceModel.Caps.OutputCount + _DeviceModel.Caps.WirelessOutputCount;
			while (OutputNames.Count < outputTotal)
				OutputNames.Add("");

			// Reading Handle forces each page's window handle to be created before the pages are
			// removed from tabIO.
			wlessHandle = tabWlessInputs.Handle;
			remotesHandle = tabRemotes.Handle;
			inputsHandle = tabInputs.Handle;
			emergencyHandle = tabEmergency.Handle;

			// Pages are rebuilt in display order. The remote and wireless pages are added only for
			// wireless-capable types, and the emergency page only for Cortex types.
			tabIO.TabPages.Clear();

			if (DeviceHas.WirelessDevices(deviceType))
			{
				tabIO.TabPages.Add(tabInputs);
				tabIO.TabPages.Add(tabWlessInputs);
				tabIO.TabPages.Add(tabParts);
				tabIO.TabPages.Add(tabOutputs);
				tabIO.TabPages.Add(tabRemotes);

				if (DeviceHas.CortexDevice(deviceType))
				{
					tabIO.TabPages.Add(tabEmergency);
					RefreshEmergencyTab();
				}

				// The partition lists are sized from the active device's input count. Without an
				// active instance they are left unchanged.
				if(Device.ActiveInstance!=null)
					PreparePartitions(Device.ActiveInstance.Model.Caps.InputCount);
			}
			else
			{
				tabIO.TabPages.Add(tabInputs);
				tabIO.TabPages.Add(tabParts);
				tabIO.TabPages.Add(tabOutputs);

				if (DeviceHas.CortexDevice(deviceType))
				{
					tabIO.TabPages.Add(tabEmergency);
					RefreshEmergencyTab();
				}

				// Non-wireless types always get up to seven partition inputs.
				PreparePartitions(7);
			}
			tabsBusy = false;
		}

		/// <summary>
		/// Copies output names and bistable flags into the emergency tab. Outputs 4–6 are copied
		/// only up to the model's wireless output count. The bistable note considers only the three
		/// wired outputs.
		/// </summary>
		private void RefreshEmergencyTab()
		{
			if (ctrlEmergencyCPX != null)
			{
				ctrlEmergencyCPX.tb_Out1.Text = Outputs[0].Name.Text;
				ctrlEmergencyCPX.tb_Out2.Text = Outputs[1].Name.Text;
				ctrlEmergencyCPX.tb_Out3.Text = Outputs[2].Name.Text;

				ctrlEmergencyCPX.BistableOut1(Outputs[0].IsBistable);
				ctrlEmergencyCPX.BistableOut2(Outputs[1].IsBistable);
				ctrlEmergencyCPX.BistableOut3(Outputs[2].IsBistable);

				int sirensCount = _DeviceModel.Caps.WirelessOutputCount;
				if (sirensCount > 0)
				{
					ctrlEmergencyCPX.tb_Out4.Text = Outputs[3].Name.Text;
					ctrlEmergencyCPX.BistableOut4(Outputs[3].IsBistable);
				}
				if (sirensCount > 1)
				{
					ctrlEmergencyCPX.tb_Out5.Text = Outputs[4].Name.Text;
					ctrlEmergencyCPX.BistableOut5(Outputs[4].IsBistable);
				}
				if (sirensCount > 2)
				{
					ctrlEmergencyCPX.tb_Out6.Text = Outputs[5].Name.Text;
					ctrlEmergencyCPX.BistableOut6(Outputs[5].IsBistable);
				}

				bool isAnyBistable = Outputs[0].IsBistable || Outputs[1].IsBistable || Outputs[2].IsBistable;
				ctrlEmergencyCPX.setBistableNoteVisible(isAnyBistable);
			}
		}

		/// <summary>
		/// Builds the item list for both partition checklists. It stops at the first input with no
		/// line name, so the list can be shorter than inputCount. Items are recreated, so earlier
		/// checked states are lost.
		/// </summary>
		private void PreparePartitions(int inputCount)
		{
			List<object> cblInputs = new List<object>();
			for (int i = 0; i < inputCount; i++)
			{
				if (inputModule.GetInputLineName(i) == null)
					break;

				cblInputs.Add(inputModule.GetInputLineName(i));
			}

			cblPart1Inputs.Items.Clear();
			cblPart1Inputs.Items.AddRange(cblInputs.ToArray());

			cblPart2Inputs.Items.Clear();
			cblPart2Inputs.Items.AddRange(cblInputs.ToArray());

		}
		#endregion
		#region PopulateGUI
		public void ResetInputModule(DeviceType type)
		{
			inputModule = new CPXInputModule(type);
		}

		/// <summary>
		/// Holds the device's XML snapshot when it carried the newer wireless device collection,
		/// and null when the legacy lists were used.
		/// </summary>
		public XmlDocument WilessDevicesSnapshotFromPopulateGui { get; private set; }

		public void PopulateGUI(Device device)
		{
			EventLevel++;

			// The cast throws InvalidCastException if the device is not an LxDevice.
			LxDevice cpx = (LxDevice)device;

			IDeviceModel deviceModel = DeviceModelFactory.GetDeviceModel(device.getDeviceType());

			// A fresh module is loaded from the device, so entries from an earlier device are not
			// carried over.
			inputModule = new CPXInputModule(device.getDeviceType());
			inputModule.LoadDeviceData(device);

			// With the newer collection, the visitor alone sorts each device into the inputs or
			// remotes list by its concrete type.
			if (cpx.CpxWiLessDevices != null && cpx.CpxWiLessDevices.Devices != null)
			{
				var visitor = new PopulateWiLessListsVisitor(ctrlWless.WiLessDevices, ctrlRemote.WiLessRemotes);
				foreach (var wd in cpx.CpxWiLessDevices.Devices)
					wd.Accept(visitor);

				WilessDevicesSnapshotFromPopulateGui = cpx.CpxWiLessDevices.XmlSnapshot;
			}
			else
			{
				// Legacy path: each collection goes through the visitor and is also passed to
				// Fill. Missing remotes give an empty list.
				var visitor = new PopulateWiLessListsVisitor(ctrlWless.WiLessDevices, ctrlRemote.WiLessRemotes);
				var inputsAndOutputs = new List<IWirelessDeviceInfo>();
				if (cpx.CpxWiLessInputs != null)
				{
					foreach (var wd in cpx.CpxWiLessInputs)
						wd.Accept(visitor);
					inputsAndOutputs.AddRange(cpx.CpxWiLessInputs);
				}

				if (cpx.CpxWiLessOutputs != null)
				{
					foreach (var wd in cpx.CpxWiLessOutputs)
						wd.Accept(visitor);
					inputsAndOutputs.AddRange(cpx.CpxWiLessOutputs);
				}
				ctrlWless.WiLessDevices.Fill(inputsAndOutputs);

				if (cpx.CpxWiLessRemotes != null)
				{
					foreach (var wd in cpx.CpxWiLessRemotes)
						wd.Accept(visitor);

					ctrlRemote.WiLessRemotes.Fill(cpx.CpxWiLessRemotes);
				}
				else
				{
					ctrlRemote.WiLessRemotes.Fill(new List<IWirelessDeviceInfo>());
				}
				WilessDevicesSnapshotFromPopulateGui = null;
			}

			// The input control gets the newly loaded module before it rebuilds its entries, and
			// the wireless control is then limited to the module's wireless input lines.
			ctrlInputCPX.inputMod = inputModule;
			ctrlInputCPX.FromInputModuleToEntries();
			ctrlWless.SetAvailableLines(inputModule.GetWiLessInputsIDList());
			ctrlWless.SetAvailableOutputs();

			#region Load Partitions
			// SetItemChecked throws for an index past the list, so the partition checklists need
			// at least InputCollection.Count items.
			for (int i = 0; i < inputModule.InputCollection.Count; i++)
			{
				CPXInput input = inputModule.InputCollection[i] as CPXInput;
				cblPart1Inputs.SetItemChecked(i, input.Partition1Enabled);
				cblPart2Inputs.SetItemChecked(i, input.Partition2Enabled);
			}

			// czas wejścia i wyjścia

			CPX_PARTITION1_OPTIONS partition1Options = new CPX_PARTITION1_OPTIONS(0);
			device.GetParam(partition1Options);
			uint partitionOptionValue = partition1Options.Get();

			// Bit 0 is the entry flag and bit 1 the exit flag. CreateMemory writes the same
			// layout.
			chkP1_showEntry.Checked = (partitionOptionValue & 1) == 1;
			chkP1_showExit.Checked = (partitionOptionValue & 2) == 2;

			UITools.PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new CPX_PARTITION1_EXIT_TIME(0), nuP1_exit);
			UITools.PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new CPX_PARTITION1_ALARM_DURATION(0), nuP1_alarm);


			CPX_PARTITION2_OPTIONS partition2Options = new CPX_PARTITION2_OPTIONS(0);
			device.GetParam(partition2Options);
			uint partition2OptionValue = partition2Options.Get();

			chkP2_showEntry.Checked = (partition2OptionValue & 1) == 1;
			chkP2_showExit.Checked = (partition2OptionValue & 2) == 2;

			UITools.PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new CPX_PARTITION2_EXIT_TIME(0), nuP2_exit);
			UITools.PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new CPX_PARTITION2_ALARM_DURATION(0), nuP2_alarm);

			//Nazwy partycji
			CPX_PART_TYPE p1Name = new CPX_PART_TYPE(0,"");
			// Partition names are addressed 0 and 1.
			CPX_PART_TYPE p2Name = new CPX_PART_TYPE(1,"");

			device.GetParam(p1Name);
			device.GetParam(p2Name);

			// An empty stored name keeps the text already in the box.
			if(p1Name.Get()!="")
				tbPartitionName1.Text = p1Name.Get();

			if(p2Name.Get()!="")
				tbPartitionName2.Text = p2Name.Get();

			lastCultureCode = "pl-PL";//nazwa kultury używana w .resx
			ChangePartitionsNamesIfDefault();//Domyślne nazwy tej kultury zamień na nazwy aktualnie wybranej kultury
			SetPartitionGroupBoxName();
			#endregion

			// Names are reset before the rows are read, so PopulateGUI_Output only fills in names
			// the device actually stores.
			OutputNames = new List<string>();

			int outputTotal = device.Model.Caps.OutputCount + device.Model.Caps.WirelessOutputCount;
			while (OutputNames.Count < outputTotal)
				OutputNames.Add("");

			foreach (Output output in Outputs)
				PopulateGUI_Output(device, deviceModel, output);

			#region Chrip duration and Interval

			CPX_CHIRP_DURATION chirpDuration = new CPX_CHIRP_DURATION(0);
			CPX_CHIRP_INTERVAL chirpDelay = new CPX_CHIRP_INTERVAL(0);

			if (device.GetParam(chirpDuration))
			{
				try
				{
					// mnożone przez 10 ponieważ wartości w DeviceMemory liczone są w dziesiątkach milisekund
					nuChirpDuration.Value = chirpDuration.Get() * 10;
				}
				catch
				{
					// NumericUpDown.Value throws when outside Minimum..Maximum. For example, a
					// stored 3 gives 30 ms, below 40, so the minimum is used.
					nuChirpDuration.Value = nuChirpDuration.Minimum;
				}
			}
			if (device.GetParam(chirpDelay))
			{
				try
				{
					// mnożone przez 10 ponieważ wartości w DeviceMemory liczone są w dziesiątkach milisekund
					nuChirpInterval.Value = chirpDelay.Get() * 10;
				}
				catch
				{
					nuChirpInterval.Value = nuChirpInterval.Minimum;
				}
			}
			#endregion
			#region Load AutoArm/Disarm

			CPX_PART1_AUTOARM_SCHED cpx_part1_autoarm_sched = new CPX_PART1_AUTOARM_SCHED(0);
			CPX_PART2_AUTOARM_SCHED cpx_part2_autoarm_sched = new CPX_PART2_AUTOARM_SCHED(0);
			CPX_PART1_AUTODISARM_SCHED cpx_part1_autodisarm_sched = new CPX_PART1_AUTODISARM_SCHED(0);
			CPX_PART2_AUTODISARM_SCHED cpx_part2_autodisarm_sched = new CPX_PART2_AUTODISARM_SCHED(0);

			// Each schedule is read only if the device returns it. Bit 31 is the enable flag, and
			// the middle two bytes hold the BCD hour and minute.
			if (device.GetParam(cpx_part1_autoarm_sched))
			{
				dateTimeAutoArm1.Value = ConvertMemoryToDatetime(cpx_part1_autoarm_sched.Get());
				cb_AutoArm1.Checked = (cpx_part1_autoarm_sched.Get() & 0x80000000) == 0x80000000;
				dateTimeAutoArm1.Enabled = cb_AutoArm1.Checked;
			}
			if (device.GetParam(cpx_part2_autoarm_sched))
			{
				dateTimeAutoArm2.Value = ConvertMemoryToDatetime(cpx_part2_autoarm_sched.Get());
				cb_AutoArm2.Checked = (cpx_part2_autoarm_sched.Get() & 0x80000000) == 0x80000000;
				dateTimeAutoArm2.Enabled = cb_AutoArm2.Checked;
			}

			if (device.GetParam(cpx_part1_autodisarm_sched))
			{
				dateTimeAutoDisarm1.Value = ConvertMemoryToDatetime(cpx_part1_autodisarm_sched.Get());
				cb_AutoDisarm1.Checked = (cpx_part1_autodisarm_sched.Get() & 0x80000000) == 0x80000000;
				dateTimeAutoDisarm1.Enabled = cb_AutoDisarm1.Checked;
			}
			if (device.GetParam(cpx_part2_autodisarm_sched))
			{
				dateTimeAutoDisarm2.Value = ConvertMemoryToDatetime(cpx_part2_autodisarm_sched.Get());
				cb_AutoDisarm2.Checked = (cpx_part2_autodisarm_sched.Get() & 0x80000000) == 0x80000000;
				dateTimeAutoDisarm2.Enabled = cb_AutoDisarm2.Checked;
			}
			#endregion

			// Each child control reads its own parameters from the device.
			ctrlWless.GetDeviceData(device);
			ctrlRemote.GetDeviceData(device);
			ctrlEmergencyCPX.GetDeviceData(device);
			//using List<string> instead of string[] as it´s easier to set it´s size.
			List<string> nameList = new List<string>();
			for (int i = 0; i < inputModule.InputCollection.Count; i++)
				nameList.Add(inputModule.GetInputLineNameWithoutDefaultName(i));
			ctrlWless.UpdateLineNames(nameList);
			// Runs last while EventLevel is still raised, so relocalizing does not count as user
			// edits.
			InitLocale(CultureInfo.CurrentCulture);
			EventLevel--;
		}
		#endregion

		#region CreateMemory
		/// <summary>
		/// Writes the tab's settings to the device in a fixed order: input module, partitions,
		/// outputs, chirp timing, remotes and emergency (for selected types), then schedules.
		/// </summary>
		public void CreateMemory(Device device)
		{
			// The UI entries are flushed into the module before the partition flags are overlaid
			// and the module is saved.
			ctrlInputCPX.FromEntriesToInputModule();
			IDeviceModel deviceModel = DeviceModelFactory.GetDeviceModel(device.getDeviceType());

			for (int i = 0; i < inputModule.InputCollection.Count; i++)
			{
				CPXInput cpxInput = inputModule.InputCollection[i] as CPXInput;
				cpxInput.Partition1Enabled = cblPart1Inputs.GetItemChecked(i);
				cpxInput.Partition2Enabled = cblPart2Inputs.GetItemChecked(i);
			}
			inputModule.SaveDeviceData(device);

			#region Save Partitions

			// Bit 0 is entry and bit 1 is exit, matching PopulateGUI.
			uint partition1Options = (chkP1_showEntry.Checked ? 1u : 0)
				 | (chkP1_showExit.Checked ? 2u : 0);
			device.SetParam(new CPX_PARTITION1_OPTIONS(partition1Options));

			// Seconds are multiplied by 100. For example, 30 s is written as 3000.
			device.SetParam(new CPX_PARTITION1_EXIT_TIME((uint)(nuP1_exit.Value * 100)));
			device.SetParam(new CPX_PARTITION1_ALARM_DURATION((uint)(nuP1_alarm.Value * 100)));

			uint partition2Options = (chkP2_showEntry.Checked ? 1u : 0)
				 | (chkP2_showExit.Checked ? 2u : 0);
			device.SetParam(new CPX_PARTITION2_OPTIONS(partition2Options));

			device.SetParam(new CPX_PARTITION2_EXIT_TIME((uint)(nuP2_exit.Value * 100)));
			device.SetParam(new CPX_PARTITION2_ALARM_DURATION((uint)(nuP2_alarm.Value * 100)));

			// przy każdym zapisywaniu ustawień nazwy patycji zapisywane są do centrali
			device.SetParam(new CPX_PART_TYPE(0,tbPartitionName1.Text));

			device.SetParam(new CPX_PART_TYPE(1, tbPartitionName2.Text));
			#endregion

			// The three wired outputs are always written.
			CreateMemory_Output(device, Outputs[0]);
			CreateMemory_Output(device, Outputs[1]);
			CreateMemory_Output(device, Outputs[2]);
			int sirensCount = _DeviceModel.Caps.WirelessOutputCount;

			// Wireless rows are written only up to the wireless count. For example, a count of 2
			// writes rows 4 and 5. The second decrement then reaches 0, so row 6 is skipped.
			if (sirensCount > 0 && !Settings.HideWirelessOutputs)
			{
				CreateMemory_Output(device, Outputs[3]);
				if (--sirensCount > 0)
				{
					CreateMemory_Output(device, Outputs[4]);
				}
				if (--sirensCount > 0)
				{
					CreateMemory_Output(device, Outputs[5]);
				}
			}

			// For example, 250 ms × 0.1 is stored as 25.
			device.SetParam(new CPX_CHIRP_DURATION((uint)(nuChirpDuration.Value * (decimal)0.1)));//Z powodu innych stosowanych wartości w pamięci konwertuje na jednostkę stosowaną w pamięci
			device.SetParam(new CPX_CHIRP_INTERVAL((uint)(nuChirpInterval.Value * (decimal)0.1)));//Z powodu innych stosowanych wartości w pamięci konwertuje na jednostkę stosowaną w pamięci

			// Remote data and emergency data are written only for the device types listed in each
			// condition.
			if (device.getDeviceType() == DeviceType.CPX_512_LCD || device.getDeviceType() == DeviceType.NAV_511 || device.getDeviceType() == DeviceType.CPX_56_LCD || device.getDeviceType() == DeviceType.CPX_512L_NORVINIA)
			{
				ctrlRemote.SetDeviceData(device);
			}

			if (device.getDeviceType() == DeviceType.CPX_512 || device.getDeviceType() == DeviceType.NAV_511 || device.getDeviceType() == DeviceType.CPX_56_LCD || device.getDeviceType() == DeviceType.CPX_512L_NORVINIA)
			{
				ctrlEmergencyCPX.SetDeviceData(device);
			}

			device.SetParam(new CPX_PART1_AUTOARM_SCHED(ConvertDatetimeToMemory(dateTimeAutoArm1, cb_AutoArm1)));
			device.SetParam(new CPX_PART2_AUTOARM_SCHED(ConvertDatetimeToMemory(dateTimeAutoArm2, cb_AutoArm2)));
			device.SetParam(new CPX_PART1_AUTODISARM_SCHED(ConvertDatetimeToMemory(dateTimeAutoDisarm1, cb_AutoDisarm1)));
			device.SetParam(new CPX_PART2_AUTODISARM_SCHED(ConvertDatetimeToMemory(dateTimeAutoDisarm2, cb_AutoDisarm2)));
		}

		/// <summary>
		/// Do niniejszego kodu dodano moduł konwertujący datę/czas używany przez oprogramowanie na ten używany w pamięci centrali.
		/// Stworzono go na potrzeby uzbrajania/rozbrajania według ustawionego harmonogramu.
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		private uint TimeToBCD(DateTime d)
		{
			// Packs HH and mm from the 24-hour time into one BCD byte each. For example, 07:30
			// gives 0x0730.
			uint bcd = 0;
			string timeInHHmm = d.ToString("HHmm");

			for (int i = 0; i < timeInHHmm.Length; i += 2)
				bcd = (bcd << 8) + (byte)(((timeInHHmm[i] - '0') << 4) | (timeInHHmm[i + 1] - '0'));
			return bcd;
		}
		/// <summary>
		/// Zmienia format danych z BCD na int
		/// </summary>
		/// <param name="bcd"></param>
		/// <returns></returns>
		private int BCDToInt(byte bcd)
		{
			// The low nibble is units and the high nibble tens. For example, 0x45 gives 45.
			return (bcd & 0xF) + (((bcd & 0xF0) >> 4) * 10);
		}
		/// <summary>
		/// Konwertuje dane z dateTimePicker'a do odpowiedniego formatu używanego przez pamięć centrali
		/// </summary>
		/// <param name="datetime"></param>
		/// <param name="cb"></param>
		/// <returns></returns>
		private uint ConvertDatetimeToMemory(DateTimePicker datetime, CheckBox cb)
		{
			uint value = 0;

			// The BCD time is shifted into bytes 1–2. For example, 07:30 becomes 0x00073000.
			value += TimeToBCD(datetime.Value) << 8;

			// Enabled sets the whole top byte to 0xFF, so the result is 0xFF073000. The reader
			// tests only bit 31.
			if (cb.Checked)
				value |= 0xff000000;

			return value;
		}
		/// <summary>
		/// Konwertuje dane z pamięci centrali i zwraca datę i czas w formacie DateTime
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private DateTime ConvertMemoryToDatetime(uint value)
		{
			// Decodes the hour from byte 2 and the minute from byte 1. The result is today's date
			// at that time, with seconds at zero.
			int hours = BCDToInt((byte)((value & 0xff0000) >> 16));
			int minutes = BCDToInt((byte)((value & 0xff00) >> 8));
			TimeSpan ts = new TimeSpan(hours, minutes, 0);
			return DateTime.Now.Date + ts;
		}

		private void CreateMemory_User(int p, Device device, TextBox CODE, CheckBox P1A, CheckBox P1D, CheckBox P2A, CheckBox P2D, CheckBox A)
		{
			device.SetParam(new CPX_USER_CODE(p, CODE.Text));
		}

		private void PopulateGUI_User(int p, Device device, TextBox CODE, CheckBox P1A, CheckBox P1D, CheckBox P2A, CheckBox P2D, CheckBox A)
		{
			CPX_USER_CODE userCode = new CPX_USER_CODE(p, "");
		}

		/// <summary>
		/// Writes one output's type, partition options, duration and custom name. The device
		/// numbers outputs from 1.
		/// </summary>
		private void CreateMemory_Output(Device device, Output output)
		{
			int index = output.Index + 1; // +1 ponieważ kontroler (Device) liczy od 1
			byte selectedType = output.SelectedTypeNumeric;

			device.SetParam(new CPX_OUTPUT_TYPE(index, selectedType));

			// Bit 0 is partition 1 and bit 1 is partition 2.
			device.SetParam(new CPX_OUTPUT_OPTIONS(index, (uint)((output.P1.Checked ? 1 : 0) | (output.P2.Checked ? 2 : 0))));

			int duration_mode = output.OnMode.SelectedIndex;
			uint duration = 0;

			// The selected mode index is matched against the type's position for each mode. Alarm
			// memory is stored as the sentinel duration. Any other unmatched mode, such as
			// per-condition, stays 0.
			if (duration_mode == CPXFamily.AlarmMemoryIndex[selectedType] && _DeviceModel.Has.AlarmMemory)
				duration = CPXFamily.AlarmMemoryDurationValue;

			if (duration_mode == CPXFamily.SpecificTimeIndex[selectedType])
			{
				duration = (uint)output.Duration.Value;
				// A timed value is clamped below the sentinel so that reading it back never
				// decodes as alarm memory.
				if (duration > CPXFamily.AlarmMemoryDurationValue)
					duration = CPXFamily.AlarmMemoryDurationValue - 1;
			}

			// Seconds are multiplied by 100, the same unit as the partition times.
			device.SetParam(new CPX_OUTPUT_DURATION(index, (duration * 100)));

			// A name is written only if the model supports names and the user set one. An empty
			// entry leaves the device's name untouched.
			if (DeviceHas.ChangeEventNames(device.getDeviceType()) && OutputNames[index - 1] != "")
				device.SetParam(new CPX_OUTPUT_NAME(index, OutputNames[index - 1]));
		}

		private void PopulateGUI_Output(Device device, IDeviceModel deviceModel, Output output)
		{
			int index = output.Index + 1;  // +1 ponieważ kontroler (Device) liczy od 1

			CPX_OUTPUT_TYPE outputType = new CPX_OUTPUT_TYPE(index, 0);
			CPX_OUTPUT_OPTIONS outputOptions = new CPX_OUTPUT_OPTIONS(index, 0);

			device.GetParam(outputType);
			device.GetParam(outputOptions);
			var outputTypeValue = outputType.Get();
			var outputOptionsValue = outputOptions.Get();
			// The type is set before the mode list is rebuilt, so the list matches the stored
			// type.
			output.SelectedTypeNumeric = outputTypeValue;
			UpdateOutputOnTimeModes(output);

			output.P1.Checked = (outputOptionsValue & 1) != 0;
			output.P2.Checked = (outputOptionsValue & 2) != 0;

			#region OUTPUT NAMING
			if (deviceModel.Has.ChangeEventNames)
			{
				CPX_OUTPUT_NAME customName = new CPX_OUTPUT_NAME(index, "");
				device.GetParam(customName);
				string value = customName.Get();
				if (value != "")
				{
					output.Name.Text = value;
					int outIndex = index - 1;
					if ((outIndex >= 0) && (outIndex < OutputNames.Count))
						OutputNames[outIndex] = value;
				}
				else
				{
					// With no stored name, the row shows the resource default for that output
					// number.
					output.Name.Text = myResources.GetString("tbOutput" + index + ".Text");
				}
				output.Name.Enabled = true;
			}
			else
			{
				output.Name.Text = myResources.GetString("tbOutput" + index + ".Text");
				// Models without naming show the default name in a disabled box.
				output.Name.Enabled = false;
			}
			#endregion
			var outputDurationValue = 0U;
			var outputDuration = new CPX_OUTPUT_DURATION(index, 0);
			if (device.GetParam(outputDuration))
			{
				outputDurationValue = (uint)Functions.TenMiliSecondToSecond(outputDuration.Get());
			}
			var durationMode = 0;
			// Decoding: 0 gives the default duration with mode 0. A value at or above the sentinel
			// means alarm memory, which falls back to mode 0 if the model or type lacks it.
			// Anything else is a specific time.
			if (outputDurationValue > 0)
			{
				if (outputDurationValue >= CPXFamily.AlarmMemoryDurationValue)
				{
					outputDurationValue = CPXFamily.AlarmMemoryDurationValue - 1;
					if (deviceModel.Has.AlarmMemory)
					{
						durationMode = CPXFamily.AlarmMemoryIndex[output.SelectedTypeNumeric];
						if (durationMode < 0)
							durationMode = 0;
					}
				}
				else
				{
					// The type's specific-time position is taken as the mode. The duration is raised to the
					// per-output minimum, which the designer sets to 1 s for wired outputs and 10
					// s for wireless outputs.
					durationMode = CPXFamily.SpecificTimeIndex[output.SelectedTypeNumeric];
					if (durationMode < 0)
						durationMode = 0;
					if (outputDurationValue < CPXFamily.MinimumOutputDuration[output.Index])
						outputDurationValue = CPXFamily.MinimumOutputDuration[output.Index];
				}
			}
			else
				outputDurationValue = CPXFamily.DefaultOutputDuration;

			try
			{
				// ComboBox.SelectedIndex throws for an index past the items, so the catch falls
				// back to the first item, or none.
				output.OnMode.SelectedIndex = durationMode;
			}
			catch
			{
				output.OnMode.SelectedIndex = output.OnMode.Items.Count > 0 ? 0 : -1;
			}
			UITools.PopulateGUI_setNumericUpDownValue(outputDurationValue, output.Duration);
		}
		#endregion
		/// <summary>
		/// No cross-field checks are done here; the tab always reports itself valid.
		/// </summary>
		public bool ValidateConfig()
		{
			return true;
		}

		/// <summary>
		/// Applies a row's type: type 0 disables the partition checkboxes and the mode combo. The
		/// combo is shown only if the type offers at least one mode. The mode list and duration
		/// controls are then rebuilt and the emergency tab refreshed.
		/// </summary>
		private void SetOutputControls(Output output)
		{
			byte selectedType = output.SelectedTypeNumeric;
			bool enabled = selectedType > 0;

			output.P1.Enabled = enabled;
			output.P2.Enabled = enabled;

			output.P1.Visible = true;
			output.P2.Visible = true;

			bool onModeCombo = enabled
				? CPXFamily.SpecificTimeIndex[selectedType] >= 0 ||
				  CPXFamily.PerConditionIndex[selectedType] >= 0 ||
				  CPXFamily.AlarmMemoryIndex[selectedType] >= 0
				: false;

			output.OnMode.Enabled = onModeCombo;
			output.OnMode.Visible = onModeCombo;

			SetOutputDurationControls(output);

			UpdateOutputOnTimeModes(output);		// OnMode

			cbOutputOnTimeMode_SelectedIndexChanged(output.Duration, null);

			RefreshEmergencyTab();
		}

		private void SetOutputDurationControls(Output output)
		{
			int selectedType = output.SelectedTypeNumeric;
			// The duration and its seconds label are shown only when the selected mode sits at the
			// type's specific-time position.
			bool specificTimeMode = CPXFamily.SpecificTimeIndex[selectedType] == output.OnMode.SelectedIndex;

			output.Duration.Enabled = specificTimeMode;
			output.Duration.Visible = specificTimeMode;
			output.Seconds.Enabled = specificTimeMode;
			output.Seconds.Visible = specificTimeMode;

			// A zero value under the first mode is raised to 1.
			if (output.OnMode.SelectedIndex == 0 && output.Duration.Value == 0)
				output.Duration.Value = 1;
		}

		private void cbOutputOnTimeMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			EventLevel++;

			ComboBox cb;
			if ((cb = sender as ComboBox) != null)
			{
				object tag;
				// ReSharper disable once SuspiciousTypeConversion.Global
				if ((tag = cb.Tag) is int)
				{
					var i = (int)tag;
					// The row index comes from the combo's Tag and must be within OutputCount.
					if (i >= 0 && i < OutputCount)
					{
						SetOutputDurationControls(Outputs[i]);
						RefreshEmergencyTab();
					}
				}
			}

			EventLevel--;
		}

		#region IConfigurationTab Members

		/// <summary>
		/// Creates the child controls lazily if this runs before InitTabCPX, then flushes the input
		/// entries and refreshes the wireless control's available lines.
		/// </summary>
		public void SetInputData(DeviceType deviceType, frmProgLX frm)
		{
			if (ctrlInputCPX == null || ctrlWless == null)
				InitTabCPX(deviceType, frm);

			ctrlInputCPX.FromEntriesToInputModule();
			ctrlWless.SetAvailableLines(inputModule.GetWiLessInputsIDList());
		}

		public void SetInputData()
		{
			ctrlInputCPX.FromEntriesToInputModule();
			ctrlWless.SetAvailableLines(inputModule.GetWiLessInputsIDList());
		}

		/// <summary>
		/// Both snapshot setters forward the device's lists, which IsModified in
		/// WiLessDevicesEdited is checked against.
		/// </summary>
		public void SetWiLessDevicesSnapshot(List<IWirelessDeviceInfo> devicesFromCp)
		{
			ctrlWless.WiLessDevices.SetSnapshot(devicesFromCp);
		}

		public void SetWiLessRemotesSnapshot(List<IWirelessDeviceInfo> remotesFromCp)
		{
			ctrlRemote.WiLessRemotes.SetSnapshot(remotesFromCp);
		}

		/// <summary>
		/// Odświeża listy partycji
		/// </summary>
		public void UpdatePartitionLists()
		{
			// The checklists are rebuilt before re-checking, and re-checking uses the same index
			// bound as PopulateGUI.
			PreparePartitions(inputModule.InputCollection.Count);

			for (int i = 0; i < inputModule.InputCollection.Count; i++)
			{
				CPXInput input = inputModule.InputCollection[i] as CPXInput;
				cblPart1Inputs.SetItemChecked(i, input.Partition1Enabled);
				cblPart2Inputs.SetItemChecked(i, input.Partition2Enabled);
			}
		}
		#endregion

		private void tabIO_SelectedIndexChanged(object sender, EventArgs e)
		{
			// On every user tab switch, the current input entries are flushed into the module, and
			// the renamed inputs are pushed to the other tabs and the main form.
			if (!tabsBusy)
			{
				SetInputData();

				if (ctrlRemote != null)
					ctrlRemote.Deselect();

				if (ctrlInputCPX != null)
					ctrlInputCPX.ChangeNames(inputModule.InputCollection);

				if (ctrlWless != null)
				{
					//using List<string> instead of string[] as it´s easier to set it´s size.
					List<string> nameList = new List<string>();
					for (int i = 0; i < inputModule.InputCollection.Count; i++)
						nameList.Add(inputModule.GetInputLineNameWithoutDefaultName(i));
					ctrlWless.UpdateLineNames(nameList);
				}

				UpdatePartitionInputNames();
				if (_Main != null && _DeviceModel.Has.ChangeEventNames)
					_Main.ChangeEventNames(_DeviceModel);
			}
		}
		#region dodane na potrzeby sterowania uzbrajaniem/rozbrajaniem
		private void cb_AutoArm1_CheckedChanged(object sender, EventArgs e)
		{
			dateTimeAutoArm1.Enabled = cb_AutoArm1.Checked;
		}

		private void cb_AutoDisarm1_CheckedChanged(object sender, EventArgs e)
		{
			dateTimeAutoDisarm1.Enabled = cb_AutoDisarm1.Checked;
		}

		private void cb_AutoArm2_CheckedChanged(object sender, EventArgs e)
		{
			dateTimeAutoArm2.Enabled = cb_AutoArm2.Checked;
		}

		private void cb_AutoDisarm2_CheckedChanged(object sender, EventArgs e)
		{
			dateTimeAutoDisarm2.Enabled = cb_AutoDisarm2.Checked;
		}
		#endregion

		public void UpdatePartitionInputNames()
		{
			// Both lists are indexed by the first list's count, since PreparePartitions fills them
			// with the same items.
			if (inputModule != null)
				for (int i = 0; i < cblPart1Inputs.Items.Count; i++)
				{
					cblPart1Inputs.Items[i] = inputModule.GetInputLineName(i);
					cblPart2Inputs.Items[i] = inputModule.GetInputLineName(i);
				}
		}

		/// <summary>
		/// The culture whose default partition names the text boxes currently hold. The resource
		/// defaults are pl-PL.
		/// </summary>
		private string lastCultureCode = "pl-PL";
		/// <summary>
		/// Dzięki metodzie, zmiana kultury nie spowoduje zmiany nazw partycji, jeżeli nazwy partycji są takie same jak w poprzedniej kulturze
		/// </summary>
		private void ChangePartitionsNamesIfDefault()
		{
			var monitoringResource =
				new OtherDefaultCultureComponentResourceManager(typeof(Monitoring)); //Własny typ resource managera
			CultureInfo cultureInfoTemp = new CultureInfo(lastCultureCode);//Po zmianie kultury aplikacji, nazwy kultur w UI są w nowej a nie w poprzedniej kulturze
			String cultureInfoToCompare = cultureInfoTemp.ToString();
			String actualCulture = Thread.CurrentThread.CurrentCulture.ToString();

			// For example, after switching from pl-PL to en-US, a box still showing the pl-PL
			// template for "1" is changed to the en-US template. Names the user edited stay as
			// they are.
			if (cultureInfoToCompare != actualCulture)
			{
				String templateOld = monitoringResource.GetString("PartitionTemplate", cultureInfoTemp);
				String strRef1 = string.Format(templateOld, "1");
				String strRef2 = string.Format(templateOld, "2");

				String templateNew = monitoringResource.GetString("PartitionTemplate");
				if (tbPartitionName1.Text == strRef1)
					tbPartitionName1.Text = string.Format(templateNew, "1");

				if (tbPartitionName2.Text == strRef2)
					tbPartitionName2.Text = string.Format(templateNew, "2");

				lastCultureCode = actualCulture;
			}
		}

		internal string[] GetPartitionsNames()
		{
			var monitoringResource = new OtherDefaultCultureComponentResourceManager(typeof(Monitoring));

			string[] names = new string[2];

			// A name equal to the current culture's default is returned as null, so callers can
			// apply their own default.
			if (tbPartitionName1.Text != monitoringResource.GetString("PartitionTemplate").Replace("{0}", "1"))
				names[0] = tbPartitionName1.Text;
			else
				names[0] = null;

			if (tbPartitionName2.Text != monitoringResource.GetString("PartitionTemplate").Replace("{0}", "2"))
				names[1] = tbPartitionName2.Text;
			else
				names[1] = null;

			return names;
		}

		internal string[] GetStandardPartitionsNames()
		{
			var monitoringResource = new OtherDefaultCultureComponentResourceManager(typeof(Monitoring));

			string[] names = new string[2];

			string PartitionTemplate = monitoringResource.GetString("PartitionTemplate");
			// Without a resource string, the fallback template is "P{0}".
			if (PartitionTemplate == null)
				PartitionTemplate = "P{0}";

			names[0] = PartitionTemplate.Replace("{0}", "1");
			names[1] = PartitionTemplate.Replace("{0}", "2");

			return names;
		}

		/// <summary>
		/// Valid indices are 0 and 1 only.
		/// </summary>
		public string getPartitionName(int index)
		{
			return partitionNames[index];
		}

		private void tbOutput_TextChanged(object sender, EventArgs e)
		{
			TextBoxWithByteLimit editCtrl;
			if ((editCtrl = sender as TextBoxWithByteLimit) != null)
			{
				object tag;
				// ReSharper disable once SuspiciousTypeConversion.Global
				if ((tag = editCtrl.Tag) is int)
				{
					var i = (int)tag;
					if (i >= 0 && i < OutputCount)
						SetOutputText(ref Outputs[i].Name, i);
				}
			}
		}

		/// <summary>
		/// Outside InitLocale, any text is recorded, even one equal to the default. Inside it, text
		/// equal to the default is stored as "" so the row keeps following the localized default.
		/// For example, "OUT1" gives "".
		/// </summary>
		private void SetOutputText(ref TextBoxWithByteLimit tbOutput, int index)
		{
			string value = GetDefaultOutputName(index);

			if (OutputNames != null && (index >= 0 && index < OutputNames.Count))
			{
				if ((tbOutput.Text != value) || (defaultValues == false))
					OutputNames[index] = tbOutput.Text;
				else
					OutputNames[index] = "";//jeżeli na wyjściu od centrali jest wartość nieustawiona
			}
			if (_Main != null && _DeviceModel.Has.ChangeEventNames)
				_Main.ChangeEventNames(_DeviceModel);
		}

		/// <summary>
		/// The index is 1-based. Values out of range return "" instead of throwing.
		/// </summary>
		public string getOutputName(int index)
		{
			if (index < 1 || index > OutputNames.Count)
				return "";

			return OutputNames[index - 1];
		}

		/// <summary>
		/// The siren index is 0-based among the wireless outputs. For example, with 3 wired
		/// outputs, 0 maps to 4 and returns OutputNames[3].
		/// </summary>
		public string getSirenName(int index)
		{
			index += _DeviceModel.Caps.OutputCount + 1;
			if (index < 1 || index > OutputNames.Count)
				return "";

			return OutputNames[index - 1];
		}
		#region Partitions

		private void tbPartitionName1_TextChanged(object sender, EventArgs e)
		{
			// While InitLocale applies resources, these events are ignored so resource text does
			// not replace stored names.
			if (!defaultValues)
				partitionNames = GetPartitionsNames();
		}

		private void tbPartitionName2_TextChanged(object sender, EventArgs e)
		{
			if (!defaultValues)
				partitionNames = GetPartitionsNames();
		}
		#endregion
		#region Style Handling

		private void KeyDownTable(object sender, KeyEventArgs e)
		{
			// FocusChanger moves focus on Enter or the arrow keys within the six-column table, and
			// marks the key handled when it does.
			if (focusChanger.ChangeFocus(sender as Control, e.KeyCode))
				e.Handled = true;
		}

		private void PreviewKeyDownTable(object sender, PreviewKeyDownEventArgs e)
		{
			// Setting IsInputKey lets the arrow keys reach KeyDown instead of being used for the
			// dialog's own focus navigation.
			if (focusChanger.OwnCheckBoxMove(e.KeyCode))
				e.IsInputKey = true;
		}

		private void PreviewKeyDownComboBox(object sender, PreviewKeyDownEventArgs e)
		{
			if (focusChanger.OwnComboBoxMove(e.KeyCode))
				e.IsInputKey = true;
		}

		private void DateTimeRereshBorder(DateTimePicker control)
		{
			// The picker is redrawn when its Enabled state changes.
			control.Refresh();
		}

		private void dateTimeAutoArm1_EnabledChanged(object sender, EventArgs e)
		{
			DateTimeRereshBorder(dateTimeAutoArm1);
		}

		private void dateTimeAutoDisarm1_EnabledChanged(object sender, EventArgs e)
		{
			DateTimeRereshBorder(dateTimeAutoDisarm1);
		}

		private void dateTimeAutoArm2_EnabledChanged(object sender, EventArgs e)
		{
			DateTimeRereshBorder(dateTimeAutoArm2);
		}

		private void dateTimeAutoDisarm2_EnabledChanged(object sender, EventArgs e)
		{
			DateTimeRereshBorder(dateTimeAutoDisarm2);
		}

		private void nuOutputDuration_Leave(object sender, EventArgs e)
		{
			// Each Leave handler calls the same helper on its NumericUpDown when focus leaves it.
			Functions.SetMinimumIfEmpty(sender);
		}

		private void nuChirpDuration_Leave(object sender, EventArgs e)
		{
			Functions.SetMinimumIfEmpty(sender);
		}

		private void nuChirpInterval_Leave(object sender, EventArgs e)
		{
			Functions.SetMinimumIfEmpty(sender);
		}

		private void nuP1_exit_Leave(object sender, EventArgs e)
		{
			Functions.SetMinimumIfEmpty(sender);
		}

		private void nuP1_alarm_Leave(object sender, EventArgs e)
		{
			Functions.SetMinimumIfEmpty(sender);
		}

		private void nuP2_exit_Leave(object sender, EventArgs e)
		{
			Functions.SetMinimumIfEmpty(sender);
		}

		private void nuP2_alarm_Leave(object sender, EventArgs e)
		{
			Functions.SetMinimumIfEmpty(sender);
		}

		private void Combo_DropDown(object sender, EventArgs e)
		{
			// The helper adjusts the drop-down width of the combo being opened.
			Functions.AdjustWidthComboBox_DropDown(sender, e);
		}
		#endregion
	}
}
