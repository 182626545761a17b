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
	using Configurator.Logic.Device.Inputs;
	using Configurator.Logic.Device.Inputs.CPX;
	using Configurator.Logic.Device.Memory;
	using Configurator.Logic.Device.Memory.ParamTypes;
	using Configurator.Logic.Device.Memory.Parameters.CPX;
	using Configurator.Model;
	using Configurator.Resources;
	using Memory;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;
	using Configurator.Settings;

	public partial class InputsOutputs : UserControl, IConfigurationTab, ILocalizableControl
	{
		#region WiLess Devices Handling
		public bool WiLessDevicesEdited
		{
			get
			{
				bool inputsEdited = ctrlWless != null && ctrlWless.WiLessDevices != null && ctrlWless.WiLessDevices.IsModified;
				bool remotesEdited = ctrlRemote != null && ctrlRemote.WiLessRemotes != null && ctrlRemote.WiLessRemotes.IsModified;
				return inputsEdited || remotesEdited; 
			}
		}

		public ReadOnlyCollection<IWirelessDeviceInfo> WiLessRemotes
		{
			get
			{
				return new ReadOnlyCollection<IWirelessDeviceInfo>(ctrlRemote.WiLessRemotes);
			}
		}

		public ReadOnlyCollection<IWirelessDeviceInfo> WiLessDevices
		{
			get
			{
				return new ReadOnlyCollection<IWirelessDeviceInfo>(ctrlWless.WiLessDevices);
			}
		}

		private class PopulateWiLessListsVisitor : WirelessDeviceInfoDetails.WiLessDeviceInfoVisitor
		{
			private readonly WirelessDevicesListWithSnapshotVal wiLessDevices;
			private readonly WirelessDevicesListWithSnapshotVal wiLessRemotes;

			public PopulateWiLessListsVisitor(WirelessDevicesListWithSnapshotVal wiLessDevices,
											  WirelessDevicesListWithSnapshotVal wilessRemotes)
			{
				this.wiLessDevices = wiLessDevices;
				wiLessRemotes = wilessRemotes;
			}

			private void AddToWiLessDevices(IWilessInput wdi)
			{
				wiLessDevices.Add(wdi);
			}

			private void AddToWiLessRemotes(IWilessRemote wdi)
			{
				wiLessRemotes.Add(wdi);
			}

			private void AddToWiLessDevices(IWilessOutput wdi)
			{
				wiLessDevices.Add(wdi);
			}

			public override void VisitFl10(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Fl10DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitGs10(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gs10DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitGs11(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gs11DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitGs12(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gs12DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitGs21(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gs21DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitGs22(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gs22DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitKp1w(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Kp1wDeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitKp2w(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Kp2wDeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitMc10(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Mc10DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitMc11(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Mc11DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitMd10(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Md10DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitP300(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.P300DeviceInfo wdi)
			{
				AddToWiLessRemotes(wdi);
			}

			public override void VisitPir10(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Pir10DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitPir11(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Pir11DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitRc10(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Rc10DeviceInfo wdi)
			{
				AddToWiLessRemotes(wdi);
			}

			public override void VisitSd10(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Sd10DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitSd20(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Sd20DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitGb10(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gb10DeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitBm8000w(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Bm8000c2wDeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitBm8000c3w(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Bm8000c3wDeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}

			public override void VisitUnknownWilessDevice(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.UnknownDeviceInfo wdi)
			{
				wiLessDevices.Add(wdi);
			}

			public override void VisitUnknownWiLessRemote(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.UnknownWiLessRemoteDeviceInfo wdi)
			{
				AddToWiLessRemotes(wdi);
			}

			public override void VisitUnknownWiLessInputSensor(WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.UnknownWiLessInputDeviceInfo wdi)
			{
				AddToWiLessDevices(wdi);
			}
		}
		#endregion
		#region Properties

		public CPXInputModule InputModule
		{
			get { return inputModule; }
		}
		#endregion
		private List<CheckBox> ignWhenArmedChkList = new List<CheckBox>();
		private List<CheckBox> alarmWhenArmedChkList = new List<CheckBox>();
		private byte[] statusMap = new byte[] { 1, 0, 3, 2, 7, 6, 64 };

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.Label chirpMsLabel2;
			System.Windows.Forms.Label chirpMsLabel1;
			System.Windows.Forms.Label chirpDelayLabel;
			System.Windows.Forms.Label chirpDurationLabel;
			System.Windows.Forms.Label label19;
			System.Windows.Forms.Label label40;
			System.Windows.Forms.Label label23;
			System.Windows.Forms.Label labelPartitionName2;
			System.Windows.Forms.Label label21;
			System.Windows.Forms.Label label39;
			System.Windows.Forms.Label labelPartitionName1;
			System.Windows.Forms.Label lblAutoarm2;
			System.Windows.Forms.Label lblAutoDisarm2;
			System.Windows.Forms.Label lblAutoarm1;
			System.Windows.Forms.Label lblAutoDisarm1;
			this.lbl_num3 = new System.Windows.Forms.Label();
			this.lbl_num2 = new System.Windows.Forms.Label();
			this.lbl_num1 = new System.Windows.Forms.Label();
			this.lbl_WiredOutputsRowsHeader = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lbl_num4 = new System.Windows.Forms.Label();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.chkP2_showExit = new System.Windows.Forms.CheckBox();
			this.label22 = new System.Windows.Forms.Label();
			this.cblPart2Inputs = new System.Windows.Forms.CheckedListBox();
			this.chkP2_showEntry = new System.Windows.Forms.CheckBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label45 = new System.Windows.Forms.Label();
			this.nuP2_exit = new System.Windows.Forms.NumericUpDown();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label46 = new System.Windows.Forms.Label();
			this.nuP2_alarm = new System.Windows.Forms.NumericUpDown();
			this.panel6 = new System.Windows.Forms.Panel();
			this.tbPartitionName2 = new Configurator.Forms.TextBoxWithByteLimit();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.cblPart1Inputs = new System.Windows.Forms.CheckedListBox();
			this.chkP1_showExit = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label43 = new System.Windows.Forms.Label();
			this.nuP1_exit = new System.Windows.Forms.NumericUpDown();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label44 = new System.Windows.Forms.Label();
			this.nuP1_alarm = new System.Windows.Forms.NumericUpDown();
			this.chkP1_showEntry = new System.Windows.Forms.CheckBox();
			this.label20 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.tbPartitionName1 = new Configurator.Forms.TextBoxWithByteLimit();
			this.tablePartitions = new System.Windows.Forms.TableLayoutPanel();
			this.grpPartition2 = new System.Windows.Forms.GroupBox();
			this.grpPartition1 = new System.Windows.Forms.GroupBox();
			this.gb_Timer1 = new System.Windows.Forms.GroupBox();
			this.tableTimer1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.cb_AutoArm1 = new System.Windows.Forms.CheckBox();
			this.dateTimeAutoArm1 = new System.Windows.Forms.DateTimePicker();
			this.panel10 = new System.Windows.Forms.Panel();
			this.cb_AutoDisarm1 = new System.Windows.Forms.CheckBox();
			this.dateTimeAutoDisarm1 = new System.Windows.Forms.DateTimePicker();
			this.gb_Timer2 = new System.Windows.Forms.GroupBox();
			this.tableTimer2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.cb_AutoArm2 = new System.Windows.Forms.CheckBox();
			this.dateTimeAutoArm2 = new System.Windows.Forms.DateTimePicker();
			this.panel8 = new System.Windows.Forms.Panel();
			this.cb_AutoDisarm2 = new System.Windows.Forms.CheckBox();
			this.dateTimeAutoDisarm2 = new System.Windows.Forms.DateTimePicker();
			this.tabRemotes = new System.Windows.Forms.TabPage();
			this.tabWlessInputs = new System.Windows.Forms.TabPage();
			this.tabOutputs = new System.Windows.Forms.TabPage();
			this.chirpOptionsGrp = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.nuChirpDuration = new System.Windows.Forms.NumericUpDown();
			this.nuChirpInterval = new System.Windows.Forms.NumericUpDown();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lblName = new System.Windows.Forms.Label();
			this.tbOutput5 = new Configurator.Forms.TextBoxWithByteLimit();
			this.tbOutput4 = new Configurator.Forms.TextBoxWithByteLimit();
			this.tbOutput3 = new Configurator.Forms.TextBoxWithByteLimit();
			this.tbOutput2 = new Configurator.Forms.TextBoxWithByteLimit();
			this.tbOutput1 = new Configurator.Forms.TextBoxWithByteLimit();
			this.lbl_num5 = new System.Windows.Forms.Label();
			this.tbOutput6 = new Configurator.Forms.TextBoxWithByteLimit();
			this.lbl_num6 = new System.Windows.Forms.Label();
			this.labelOut1sec = new System.Windows.Forms.Label();
			this.labelOut2sec = new System.Windows.Forms.Label();
			this.labelOut3sec = new System.Windows.Forms.Label();
			this.labelOut4sec = new System.Windows.Forms.Label();
			this.labelOut5sec = new System.Windows.Forms.Label();
			this.labelOut6sec = new System.Windows.Forms.Label();
			this.nuOutput1Duration = new System.Windows.Forms.NumericUpDown();
			this.nuOutput2Duration = new System.Windows.Forms.NumericUpDown();
			this.nuOutput3Duration = new System.Windows.Forms.NumericUpDown();
			this.nuOutput4Duration = new System.Windows.Forms.NumericUpDown();
			this.nuOutput5Duration = new System.Windows.Forms.NumericUpDown();
			this.nuOutput6Duration = new System.Windows.Forms.NumericUpDown();
			this.cbOutput6TimeMode = new System.Windows.Forms.ComboBox();
			this.cbOutput1TimeMode = new System.Windows.Forms.ComboBox();
			this.cbOutput2TimeMode = new System.Windows.Forms.ComboBox();
			this.cbOutput3TimeMode = new System.Windows.Forms.ComboBox();
			this.cbOutput4TimeMode = new System.Windows.Forms.ComboBox();
			this.cbOutput5TimeMode = new System.Windows.Forms.ComboBox();
			this.chkOutput1P1 = new System.Windows.Forms.CheckBox();
			this.chkOutput1P2 = new System.Windows.Forms.CheckBox();
			this.cbOutput1Type = new System.Windows.Forms.ComboBox();
			this.chkOutput2P1 = new System.Windows.Forms.CheckBox();
			this.chkOutput2P2 = new System.Windows.Forms.CheckBox();
			this.cbOutput2Type = new System.Windows.Forms.ComboBox();
			this.chkOutput3P1 = new System.Windows.Forms.CheckBox();
			this.chkOutput3P2 = new System.Windows.Forms.CheckBox();
			this.cbOutput3Type = new System.Windows.Forms.ComboBox();
			this.chkOutput4P1 = new System.Windows.Forms.CheckBox();
			this.chkOutput4P2 = new System.Windows.Forms.CheckBox();
			this.cbOutput4Type = new System.Windows.Forms.ComboBox();
			this.chkOutput5P1 = new System.Windows.Forms.CheckBox();
			this.chkOutput5P2 = new System.Windows.Forms.CheckBox();
			this.cbOutput5Type = new System.Windows.Forms.ComboBox();
			this.chkOutput6P1 = new System.Windows.Forms.CheckBox();
			this.chkOutput6P2 = new System.Windows.Forms.CheckBox();
			this.cbOutput6Type = new System.Windows.Forms.ComboBox();
			this.lblOutputType = new System.Windows.Forms.Label();
			this.labelPartitionNumber1 = new System.Windows.Forms.Label();
			this.labelPartitionNumber2 = new System.Windows.Forms.Label();
			this.lbl_WirelessOutputsRowsHeader = new System.Windows.Forms.Label();
			this.tabParts = new System.Windows.Forms.TabPage();
			this.tabIO = new System.Windows.Forms.TabControl();
			this.tabInputs = new System.Windows.Forms.TabPage();
			this.tabEmergency = new System.Windows.Forms.TabPage();
			chirpMsLabel2 = new System.Windows.Forms.Label();
			chirpMsLabel1 = new System.Windows.Forms.Label();
			chirpDelayLabel = new System.Windows.Forms.Label();
			chirpDurationLabel = new System.Windows.Forms.Label();
			label19 = new System.Windows.Forms.Label();
			label40 = new System.Windows.Forms.Label();
			label23 = new System.Windows.Forms.Label();
			labelPartitionName2 = new System.Windows.Forms.Label();
			label21 = new System.Windows.Forms.Label();
			label39 = new System.Windows.Forms.Label();
			labelPartitionName1 = new System.Windows.Forms.Label();
			lblAutoarm2 = new System.Windows.Forms.Label();
			lblAutoDisarm2 = new System.Windows.Forms.Label();
			lblAutoarm1 = new System.Windows.Forms.Label();
			lblAutoDisarm1 = new System.Windows.Forms.Label();
			this.tableLayoutPanel4.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuP2_exit)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuP2_alarm)).BeginInit();
			this.panel6.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuP1_exit)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuP1_alarm)).BeginInit();
			this.panel5.SuspendLayout();
			this.tablePartitions.SuspendLayout();
			this.grpPartition2.SuspendLayout();
			this.grpPartition1.SuspendLayout();
			this.gb_Timer1.SuspendLayout();
			this.tableTimer1.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel10.SuspendLayout();
			this.gb_Timer2.SuspendLayout();
			this.tableTimer2.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel8.SuspendLayout();
			this.tabOutputs.SuspendLayout();
			this.chirpOptionsGrp.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuChirpDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuChirpInterval)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput1Duration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput2Duration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput3Duration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput4Duration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput5Duration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput6Duration)).BeginInit();
			this.tabParts.SuspendLayout();
			this.tabIO.SuspendLayout();
			this.SuspendLayout();
			chirpMsLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chirpMsLabel2.AutoSize = true;
			chirpMsLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			chirpMsLabel2.Location = new System.Drawing.Point(181, 32);
			chirpMsLabel2.Margin = new System.Windows.Forms.Padding(0);
			chirpMsLabel2.Name = "chirpMsLabel2";
			chirpMsLabel2.Size = new System.Drawing.Size(26, 13);
			chirpMsLabel2.TabIndex = 0;
			chirpMsLabel2.Text = "[ms]";
			chirpMsLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chirpMsLabel1.AutoSize = true;
			chirpMsLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			chirpMsLabel1.Location = new System.Drawing.Point(181, 6);
			chirpMsLabel1.Margin = new System.Windows.Forms.Padding(0);
			chirpMsLabel1.Name = "chirpMsLabel1";
			chirpMsLabel1.Size = new System.Drawing.Size(26, 13);
			chirpMsLabel1.TabIndex = 0;
			chirpMsLabel1.Text = "[ms]";
			chirpDelayLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chirpDelayLabel.AutoSize = true;
			chirpDelayLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			chirpDelayLabel.Location = new System.Drawing.Point(2, 32);
			chirpDelayLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			chirpDelayLabel.Name = "chirpDelayLabel";
			chirpDelayLabel.Size = new System.Drawing.Size(113, 13);
			chirpDelayLabel.TabIndex = 12;
			chirpDelayLabel.Text = "Delay between signals";
			chirpDurationLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chirpDurationLabel.AutoSize = true;
			chirpDurationLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			chirpDurationLabel.Location = new System.Drawing.Point(2, 6);
			chirpDurationLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			chirpDurationLabel.Name = "chirpDurationLabel";
			chirpDurationLabel.Size = new System.Drawing.Size(77, 13);
			chirpDurationLabel.TabIndex = 0;
			chirpDurationLabel.Text = "Signal duration";
			label19.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			label19.AutoSize = true;
			label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label19.Location = new System.Drawing.Point(391, 3);
			label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label19.Name = "label19";
			label19.Size = new System.Drawing.Size(47, 13);
			label19.TabIndex = 0;
			label19.Text = "Duration";
			label40.Anchor = System.Windows.Forms.AnchorStyles.Right;
			label40.AutoSize = true;
			label40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label40.Location = new System.Drawing.Point(86, 231);
			label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label40.Name = "label40";
			label40.Size = new System.Drawing.Size(55, 13);
			label40.TabIndex = 0;
			label40.Text = "Alarm time";
			label23.Anchor = System.Windows.Forms.AnchorStyles.Right;
			label23.AutoSize = true;
			label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label23.Location = new System.Drawing.Point(77, 201);
			label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label23.Name = "label23";
			label23.Size = new System.Drawing.Size(64, 13);
			label23.TabIndex = 0;
			label23.Text = "Time for exit";
			labelPartitionName2.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelPartitionName2.AutoSize = true;
			labelPartitionName2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelPartitionName2.Location = new System.Drawing.Point(67, 261);
			labelPartitionName2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			labelPartitionName2.Name = "labelPartitionName2";
			labelPartitionName2.Size = new System.Drawing.Size(74, 13);
			labelPartitionName2.TabIndex = 0;
			labelPartitionName2.Text = "Partition name";
			label21.Anchor = System.Windows.Forms.AnchorStyles.Right;
			label21.AutoSize = true;
			label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label21.Location = new System.Drawing.Point(77, 201);
			label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label21.Name = "label21";
			label21.Size = new System.Drawing.Size(64, 13);
			label21.TabIndex = 0;
			label21.Text = "Time for exit";
			label39.Anchor = System.Windows.Forms.AnchorStyles.Right;
			label39.AutoSize = true;
			label39.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label39.Location = new System.Drawing.Point(86, 231);
			label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label39.Name = "label39";
			label39.Size = new System.Drawing.Size(55, 13);
			label39.TabIndex = 0;
			label39.Text = "Alarm time";
			labelPartitionName1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelPartitionName1.AutoSize = true;
			labelPartitionName1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelPartitionName1.Location = new System.Drawing.Point(67, 261);
			labelPartitionName1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			labelPartitionName1.Name = "labelPartitionName1";
			labelPartitionName1.Size = new System.Drawing.Size(74, 13);
			labelPartitionName1.TabIndex = 0;
			labelPartitionName1.Text = "Partition name";
			lblAutoarm2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			lblAutoarm2.AutoSize = true;
			lblAutoarm2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblAutoarm2.Location = new System.Drawing.Point(2, 13);
			lblAutoarm2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblAutoarm2.Name = "lblAutoarm2";
			lblAutoarm2.Size = new System.Drawing.Size(137, 13);
			lblAutoarm2.TabIndex = 0;
			lblAutoarm2.Text = "Auto-Arm";
			lblAutoDisarm2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			lblAutoDisarm2.AutoSize = true;
			lblAutoDisarm2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblAutoDisarm2.Location = new System.Drawing.Point(2, 53);
			lblAutoDisarm2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblAutoDisarm2.Name = "lblAutoDisarm2";
			lblAutoDisarm2.Size = new System.Drawing.Size(137, 13);
			lblAutoDisarm2.TabIndex = 0;
			lblAutoDisarm2.Text = "Auto-disarm";
			lblAutoarm1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			lblAutoarm1.AutoSize = true;
			lblAutoarm1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblAutoarm1.Location = new System.Drawing.Point(2, 13);
			lblAutoarm1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblAutoarm1.Name = "lblAutoarm1";
			lblAutoarm1.Size = new System.Drawing.Size(137, 13);
			lblAutoarm1.TabIndex = 0;
			lblAutoarm1.Text = "Auto-arm";
			lblAutoDisarm1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			lblAutoDisarm1.AutoSize = true;
			lblAutoDisarm1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblAutoDisarm1.Location = new System.Drawing.Point(2, 53);
			lblAutoDisarm1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblAutoDisarm1.Name = "lblAutoDisarm1";
			lblAutoDisarm1.Size = new System.Drawing.Size(137, 13);
			lblAutoDisarm1.TabIndex = 0;
			lblAutoDisarm1.Text = "Auto-disarm";
			this.lbl_num3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_num3.AutoSize = true;
			this.lbl_num3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_num3.Location = new System.Drawing.Point(2, 112);
			this.lbl_num3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_num3.Name = "lbl_num3";
			this.lbl_num3.Size = new System.Drawing.Size(16, 13);
			this.lbl_num3.TabIndex = 0;
			this.lbl_num3.Text = "3.";
			this.lbl_num2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_num2.AutoSize = true;
			this.lbl_num2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_num2.Location = new System.Drawing.Point(2, 86);
			this.lbl_num2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_num2.Name = "lbl_num2";
			this.lbl_num2.Size = new System.Drawing.Size(16, 13);
			this.lbl_num2.TabIndex = 0;
			this.lbl_num2.Text = "2.";
			this.lbl_num1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_num1.AutoSize = true;
			this.lbl_num1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_num1.Location = new System.Drawing.Point(2, 60);
			this.lbl_num1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_num1.Name = "lbl_num1";
			this.lbl_num1.Size = new System.Drawing.Size(16, 13);
			this.lbl_num1.TabIndex = 0;
			this.lbl_num1.Text = "1.";
			this.lbl_WiredOutputsRowsHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbl_WiredOutputsRowsHeader.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.lbl_WiredOutputsRowsHeader, 5);
			this.lbl_WiredOutputsRowsHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_WiredOutputsRowsHeader.Location = new System.Drawing.Point(22, 38);
			this.lbl_WiredOutputsRowsHeader.Margin = new System.Windows.Forms.Padding(2, 6, 2, 3);
			this.lbl_WiredOutputsRowsHeader.Name = "lbl_WiredOutputsRowsHeader";
			this.lbl_WiredOutputsRowsHeader.Size = new System.Drawing.Size(73, 13);
			this.lbl_WiredOutputsRowsHeader.TabIndex = 38;
			this.lbl_WiredOutputsRowsHeader.Text = "Wired outputs";
			this.label17.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label17.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.label17, 2);
			this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label17.Location = new System.Drawing.Point(113, 3);
			this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(45, 13);
			this.label17.TabIndex = 0;
			this.label17.Text = "Partition";
			this.lbl_num4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_num4.AutoSize = true;
			this.lbl_num4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_num4.Location = new System.Drawing.Point(2, 160);
			this.lbl_num4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_num4.Name = "lbl_num4";
			this.lbl_num4.Size = new System.Drawing.Size(16, 13);
			this.lbl_num4.TabIndex = 19;
			this.lbl_num4.Text = "4.";
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.Controls.Add(label40, 0, 5);
			this.tableLayoutPanel4.Controls.Add(this.chkP2_showExit, 1, 2);
			this.tableLayoutPanel4.Controls.Add(this.label22, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.cblPart2Inputs, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.chkP2_showEntry, 0, 2);
			this.tableLayoutPanel4.Controls.Add(label23, 0, 4);
			this.tableLayoutPanel4.Controls.Add(this.panel4, 1, 4);
			this.tableLayoutPanel4.Controls.Add(this.panel3, 1, 5);
			this.tableLayoutPanel4.Controls.Add(this.panel6, 1, 6);
			this.tableLayoutPanel4.Controls.Add(labelPartitionName2, 0, 6);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(2, 15);
			this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 8;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94.51009F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.489902F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(287, 293);
			this.tableLayoutPanel4.TabIndex = 1;
			this.chkP2_showExit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkP2_showExit.AutoSize = true;
			this.chkP2_showExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkP2_showExit.Location = new System.Drawing.Point(194, 164);
			this.chkP2_showExit.Margin = new System.Windows.Forms.Padding(2);
			this.chkP2_showExit.Name = "chkP2_showExit";
			this.chkP2_showExit.Size = new System.Drawing.Size(41, 18);
			this.chkP2_showExit.TabIndex = 3;
			this.chkP2_showExit.Text = "exit";
			this.chkP2_showExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkP2_showExit.UseCompatibleTextRendering = true;
			this.chkP2_showExit.UseVisualStyleBackColor = true;
			this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label22.AutoSize = true;
			this.tableLayoutPanel4.SetColumnSpan(this.label22, 2);
			this.label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label22.Location = new System.Drawing.Point(2, 149);
			this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(130, 13);
			this.label22.TabIndex = 0;
			this.label22.Text = "Quiet signalling of time for:";
			this.cblPart2Inputs.CheckOnClick = true;
			this.tableLayoutPanel4.SetColumnSpan(this.cblPart2Inputs, 2);
			this.cblPart2Inputs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cblPart2Inputs.FormattingEnabled = true;
			this.cblPart2Inputs.Location = new System.Drawing.Point(2, 2);
			this.cblPart2Inputs.Margin = new System.Windows.Forms.Padding(2);
			this.cblPart2Inputs.Name = "cblPart2Inputs";
			this.cblPart2Inputs.Size = new System.Drawing.Size(283, 145);
			this.cblPart2Inputs.TabIndex = 1;
			this.chkP2_showEntry.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkP2_showEntry.AutoSize = true;
			this.chkP2_showEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkP2_showEntry.Location = new System.Drawing.Point(47, 164);
			this.chkP2_showEntry.Margin = new System.Windows.Forms.Padding(2);
			this.chkP2_showEntry.Name = "chkP2_showEntry";
			this.chkP2_showEntry.Size = new System.Drawing.Size(48, 18);
			this.chkP2_showEntry.TabIndex = 2;
			this.chkP2_showEntry.Text = "entry";
			this.chkP2_showEntry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkP2_showEntry.UseCompatibleTextRendering = true;
			this.chkP2_showEntry.UseVisualStyleBackColor = true;
			this.panel4.AutoSize = true;
			this.panel4.Controls.Add(this.label45);
			this.panel4.Controls.Add(this.nuP2_exit);
			this.panel4.Location = new System.Drawing.Point(146, 195);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(114, 25);
			this.panel4.TabIndex = 3;
			this.label45.AutoSize = true;
			this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label45.Location = new System.Drawing.Point(93, 5);
			this.label45.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(18, 13);
			this.label45.TabIndex = 0;
			this.label45.Text = "[s]";
			this.nuP2_exit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.nuP2_exit.Location = new System.Drawing.Point(2, 3);
			this.nuP2_exit.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuP2_exit.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.nuP2_exit.Name = "nuP2_exit";
			this.nuP2_exit.Size = new System.Drawing.Size(91, 20);
			this.nuP2_exit.TabIndex = 4;
			this.nuP2_exit.Leave += new System.EventHandler(this.nuP2_exit_Leave);
			this.panel3.AutoSize = true;
			this.panel3.Controls.Add(this.label46);
			this.panel3.Controls.Add(this.nuP2_alarm);
			this.panel3.Location = new System.Drawing.Point(146, 226);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(115, 23);
			this.panel3.TabIndex = 4;
			this.label46.AutoSize = true;
			this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label46.Location = new System.Drawing.Point(94, 4);
			this.label46.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(18, 13);
			this.label46.TabIndex = 0;
			this.label46.Text = "[s]";
			this.nuP2_alarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.nuP2_alarm.Location = new System.Drawing.Point(3, 1);
			this.nuP2_alarm.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuP2_alarm.Name = "nuP2_alarm";
			this.nuP2_alarm.Size = new System.Drawing.Size(91, 20);
			this.nuP2_alarm.TabIndex = 5;
			this.nuP2_alarm.Leave += new System.EventHandler(this.nuP2_alarm_Leave);
			this.panel6.AutoSize = true;
			this.panel6.Controls.Add(this.tbPartitionName2);
			this.panel6.Location = new System.Drawing.Point(146, 255);
			this.panel6.Name = "panel6";
			this.panel6.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.panel6.Size = new System.Drawing.Size(124, 26);
			this.panel6.TabIndex = 5;
			this.tbPartitionName2.Location = new System.Drawing.Point(3, 3);
			this.tbPartitionName2.MaxLength = 15;
			this.tbPartitionName2.Name = "tbPartitionName2";
			this.tbPartitionName2.Size = new System.Drawing.Size(118, 20);
			this.tbPartitionName2.TabIndex = 6;
			this.tbPartitionName2.Text = "Partition2";
			this.tbPartitionName2.TextChanged += new System.EventHandler(this.tbPartitionName2_TextChanged);
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Controls.Add(this.cblPart1Inputs, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.chkP1_showExit, 1, 2);
			this.tableLayoutPanel3.Controls.Add(label21, 0, 4);
			this.tableLayoutPanel3.Controls.Add(label39, 0, 5);
			this.tableLayoutPanel3.Controls.Add(this.panel1, 1, 4);
			this.tableLayoutPanel3.Controls.Add(this.panel2, 1, 5);
			this.tableLayoutPanel3.Controls.Add(this.chkP1_showEntry, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.label20, 0, 1);
			this.tableLayoutPanel3.Controls.Add(labelPartitionName1, 0, 6);
			this.tableLayoutPanel3.Controls.Add(this.panel5, 1, 6);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 15);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 8;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94.51796F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.482042F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(287, 293);
			this.tableLayoutPanel3.TabIndex = 2;
			this.cblPart1Inputs.CheckOnClick = true;
			this.tableLayoutPanel3.SetColumnSpan(this.cblPart1Inputs, 2);
			this.cblPart1Inputs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cblPart1Inputs.FormattingEnabled = true;
			this.cblPart1Inputs.Location = new System.Drawing.Point(2, 2);
			this.cblPart1Inputs.Margin = new System.Windows.Forms.Padding(2);
			this.cblPart1Inputs.Name = "cblPart1Inputs";
			this.cblPart1Inputs.Size = new System.Drawing.Size(283, 145);
			this.cblPart1Inputs.TabIndex = 1;
			this.chkP1_showExit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkP1_showExit.AutoSize = true;
			this.chkP1_showExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkP1_showExit.Location = new System.Drawing.Point(194, 164);
			this.chkP1_showExit.Margin = new System.Windows.Forms.Padding(2);
			this.chkP1_showExit.Name = "chkP1_showExit";
			this.chkP1_showExit.Size = new System.Drawing.Size(41, 18);
			this.chkP1_showExit.TabIndex = 3;
			this.chkP1_showExit.Text = "exit";
			this.chkP1_showExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkP1_showExit.UseCompatibleTextRendering = true;
			this.chkP1_showExit.UseVisualStyleBackColor = true;
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.label43);
			this.panel1.Controls.Add(this.nuP1_exit);
			this.panel1.Location = new System.Drawing.Point(146, 195);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(115, 25);
			this.panel1.TabIndex = 3;
			this.label43.AutoSize = true;
			this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label43.Location = new System.Drawing.Point(94, 6);
			this.label43.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(18, 13);
			this.label43.TabIndex = 1;
			this.label43.Text = "[s]";
			this.nuP1_exit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.nuP1_exit.Location = new System.Drawing.Point(3, 3);
			this.nuP1_exit.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuP1_exit.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.nuP1_exit.Name = "nuP1_exit";
			this.nuP1_exit.Size = new System.Drawing.Size(91, 20);
			this.nuP1_exit.TabIndex = 4;
			this.nuP1_exit.Leave += new System.EventHandler(this.nuP1_exit_Leave);
			this.panel2.AutoSize = true;
			this.panel2.Controls.Add(this.label44);
			this.panel2.Controls.Add(this.nuP1_alarm);
			this.panel2.Location = new System.Drawing.Point(146, 226);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(115, 23);
			this.panel2.TabIndex = 4;
			this.label44.AutoSize = true;
			this.label44.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label44.Location = new System.Drawing.Point(94, 4);
			this.label44.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(18, 13);
			this.label44.TabIndex = 0;
			this.label44.Text = "[s]";
			this.nuP1_alarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.nuP1_alarm.Location = new System.Drawing.Point(3, 1);
			this.nuP1_alarm.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuP1_alarm.Name = "nuP1_alarm";
			this.nuP1_alarm.Size = new System.Drawing.Size(91, 20);
			this.nuP1_alarm.TabIndex = 5;
			this.nuP1_alarm.Leave += new System.EventHandler(this.nuP1_alarm_Leave);
			this.chkP1_showEntry.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkP1_showEntry.AutoSize = true;
			this.chkP1_showEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkP1_showEntry.Location = new System.Drawing.Point(47, 164);
			this.chkP1_showEntry.Margin = new System.Windows.Forms.Padding(2);
			this.chkP1_showEntry.Name = "chkP1_showEntry";
			this.chkP1_showEntry.Size = new System.Drawing.Size(48, 18);
			this.chkP1_showEntry.TabIndex = 2;
			this.chkP1_showEntry.Text = "entry";
			this.chkP1_showEntry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkP1_showEntry.UseCompatibleTextRendering = true;
			this.chkP1_showEntry.UseVisualStyleBackColor = true;
			this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label20.AutoSize = true;
			this.tableLayoutPanel3.SetColumnSpan(this.label20, 2);
			this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label20.Location = new System.Drawing.Point(2, 149);
			this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(130, 13);
			this.label20.TabIndex = 0;
			this.label20.Text = "Quiet signalling of time for:";
			this.panel5.AutoSize = true;
			this.panel5.Controls.Add(this.tbPartitionName1);
			this.panel5.Location = new System.Drawing.Point(146, 255);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(126, 26);
			this.panel5.TabIndex = 5;
			this.tbPartitionName1.Location = new System.Drawing.Point(3, 3);
			this.tbPartitionName1.MaxLength = 15;
			this.tbPartitionName1.Name = "tbPartitionName1";
			this.tbPartitionName1.Size = new System.Drawing.Size(120, 20);
			this.tbPartitionName1.TabIndex = 6;
			this.tbPartitionName1.Text = "Partition1";
			this.tbPartitionName1.TextChanged += new System.EventHandler(this.tbPartitionName1_TextChanged);
			this.tablePartitions.ColumnCount = 2;
			this.tablePartitions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tablePartitions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tablePartitions.Controls.Add(this.grpPartition2, 1, 0);
			this.tablePartitions.Controls.Add(this.grpPartition1, 0, 0);
			this.tablePartitions.Controls.Add(this.gb_Timer1, 0, 1);
			this.tablePartitions.Controls.Add(this.gb_Timer2, 1, 1);
			this.tablePartitions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tablePartitions.Location = new System.Drawing.Point(10, 11);
			this.tablePartitions.Margin = new System.Windows.Forms.Padding(2);
			this.tablePartitions.Name = "tablePartitions";
			this.tablePartitions.RowCount = 2;
			this.tablePartitions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
			this.tablePartitions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tablePartitions.Size = new System.Drawing.Size(590, 419);
			this.tablePartitions.TabIndex = 0;
			this.grpPartition2.Controls.Add(this.tableLayoutPanel4);
			this.grpPartition2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpPartition2.Location = new System.Drawing.Point(297, 2);
			this.grpPartition2.Margin = new System.Windows.Forms.Padding(2);
			this.grpPartition2.Name = "grpPartition2";
			this.grpPartition2.Padding = new System.Windows.Forms.Padding(2);
			this.grpPartition2.Size = new System.Drawing.Size(291, 310);
			this.grpPartition2.TabIndex = 3;
			this.grpPartition2.TabStop = false;
			this.grpPartition2.Text = "Partition 2";
			this.grpPartition1.Controls.Add(this.tableLayoutPanel3);
			this.grpPartition1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpPartition1.Location = new System.Drawing.Point(2, 2);
			this.grpPartition1.Margin = new System.Windows.Forms.Padding(2);
			this.grpPartition1.Name = "grpPartition1";
			this.grpPartition1.Padding = new System.Windows.Forms.Padding(2);
			this.grpPartition1.Size = new System.Drawing.Size(291, 310);
			this.grpPartition1.TabIndex = 1;
			this.grpPartition1.TabStop = false;
			this.grpPartition1.Text = "Partition 1";
			this.gb_Timer1.Controls.Add(this.tableTimer1);
			this.gb_Timer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gb_Timer1.Location = new System.Drawing.Point(3, 317);
			this.gb_Timer1.Name = "gb_Timer1";
			this.gb_Timer1.Size = new System.Drawing.Size(289, 99);
			this.gb_Timer1.TabIndex = 2;
			this.gb_Timer1.TabStop = false;
			this.gb_Timer1.Text = "Timer";
			this.tableTimer1.ColumnCount = 2;
			this.tableTimer1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableTimer1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableTimer1.Controls.Add(lblAutoarm1, 0, 0);
			this.tableTimer1.Controls.Add(lblAutoDisarm1, 0, 1);
			this.tableTimer1.Controls.Add(this.panel9, 1, 0);
			this.tableTimer1.Controls.Add(this.panel10, 1, 1);
			this.tableTimer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableTimer1.Location = new System.Drawing.Point(3, 16);
			this.tableTimer1.Name = "tableTimer1";
			this.tableTimer1.RowCount = 2;
			this.tableTimer1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableTimer1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableTimer1.Size = new System.Drawing.Size(283, 80);
			this.tableTimer1.TabIndex = 10;
			this.panel9.Controls.Add(this.cb_AutoArm1);
			this.panel9.Controls.Add(this.dateTimeAutoArm1);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel9.Location = new System.Drawing.Point(144, 3);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(136, 34);
			this.panel9.TabIndex = 9;
			this.cb_AutoArm1.AutoSize = true;
			this.cb_AutoArm1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cb_AutoArm1.Location = new System.Drawing.Point(9, 9);
			this.cb_AutoArm1.Name = "cb_AutoArm1";
			this.cb_AutoArm1.Size = new System.Drawing.Size(15, 14);
			this.cb_AutoArm1.TabIndex = 1;
			this.cb_AutoArm1.UseVisualStyleBackColor = true;
			this.cb_AutoArm1.CheckedChanged += new System.EventHandler(this.cb_AutoArm1_CheckedChanged);
			this.dateTimeAutoArm1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.dateTimeAutoArm1.CustomFormat = "HH:mm";
			this.dateTimeAutoArm1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimeAutoArm1.Location = new System.Drawing.Point(30, 7);
			this.dateTimeAutoArm1.Margin = new System.Windows.Forms.Padding(2);
			this.dateTimeAutoArm1.Name = "dateTimeAutoArm1";
			this.dateTimeAutoArm1.ShowUpDown = true;
			this.dateTimeAutoArm1.Size = new System.Drawing.Size(91, 20);
			this.dateTimeAutoArm1.TabIndex = 2;
			this.dateTimeAutoArm1.EnabledChanged += new System.EventHandler(this.dateTimeAutoArm1_EnabledChanged);
			this.panel10.Controls.Add(this.cb_AutoDisarm1);
			this.panel10.Controls.Add(this.dateTimeAutoDisarm1);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Location = new System.Drawing.Point(144, 43);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(136, 34);
			this.panel10.TabIndex = 10;
			this.cb_AutoDisarm1.AutoSize = true;
			this.cb_AutoDisarm1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cb_AutoDisarm1.Location = new System.Drawing.Point(9, 9);
			this.cb_AutoDisarm1.Name = "cb_AutoDisarm1";
			this.cb_AutoDisarm1.Size = new System.Drawing.Size(15, 14);
			this.cb_AutoDisarm1.TabIndex = 3;
			this.cb_AutoDisarm1.UseVisualStyleBackColor = true;
			this.cb_AutoDisarm1.CheckedChanged += new System.EventHandler(this.cb_AutoDisarm1_CheckedChanged);
			this.dateTimeAutoDisarm1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.dateTimeAutoDisarm1.CustomFormat = "HH:mm";
			this.dateTimeAutoDisarm1.Enabled = false;
			this.dateTimeAutoDisarm1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimeAutoDisarm1.Location = new System.Drawing.Point(30, 7);
			this.dateTimeAutoDisarm1.Name = "dateTimeAutoDisarm1";
			this.dateTimeAutoDisarm1.ShowUpDown = true;
			this.dateTimeAutoDisarm1.Size = new System.Drawing.Size(91, 20);
			this.dateTimeAutoDisarm1.TabIndex = 4;
			this.dateTimeAutoDisarm1.EnabledChanged += new System.EventHandler(this.dateTimeAutoDisarm1_EnabledChanged);
			this.gb_Timer2.Controls.Add(this.tableTimer2);
			this.gb_Timer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gb_Timer2.Location = new System.Drawing.Point(298, 317);
			this.gb_Timer2.Name = "gb_Timer2";
			this.gb_Timer2.Size = new System.Drawing.Size(289, 99);
			this.gb_Timer2.TabIndex = 4;
			this.gb_Timer2.TabStop = false;
			this.gb_Timer2.Text = "Timer";
			this.tableTimer2.ColumnCount = 2;
			this.tableTimer2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableTimer2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableTimer2.Controls.Add(lblAutoarm2, 0, 0);
			this.tableTimer2.Controls.Add(lblAutoDisarm2, 0, 1);
			this.tableTimer2.Controls.Add(this.panel7, 1, 0);
			this.tableTimer2.Controls.Add(this.panel8, 1, 1);
			this.tableTimer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableTimer2.Location = new System.Drawing.Point(3, 16);
			this.tableTimer2.Name = "tableTimer2";
			this.tableTimer2.RowCount = 2;
			this.tableTimer2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableTimer2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableTimer2.Size = new System.Drawing.Size(283, 80);
			this.tableTimer2.TabIndex = 9;
			this.panel7.Controls.Add(this.cb_AutoArm2);
			this.panel7.Controls.Add(this.dateTimeAutoArm2);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(144, 3);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(136, 34);
			this.panel7.TabIndex = 9;
			this.cb_AutoArm2.AutoSize = true;
			this.cb_AutoArm2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cb_AutoArm2.Location = new System.Drawing.Point(9, 9);
			this.cb_AutoArm2.Name = "cb_AutoArm2";
			this.cb_AutoArm2.Size = new System.Drawing.Size(15, 14);
			this.cb_AutoArm2.TabIndex = 1;
			this.cb_AutoArm2.UseVisualStyleBackColor = true;
			this.cb_AutoArm2.CheckedChanged += new System.EventHandler(this.cb_AutoArm2_CheckedChanged);
			this.dateTimeAutoArm2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.dateTimeAutoArm2.CustomFormat = "HH:mm";
			this.dateTimeAutoArm2.Enabled = false;
			this.dateTimeAutoArm2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimeAutoArm2.Location = new System.Drawing.Point(30, 7);
			this.dateTimeAutoArm2.Name = "dateTimeAutoArm2";
			this.dateTimeAutoArm2.ShowUpDown = true;
			this.dateTimeAutoArm2.Size = new System.Drawing.Size(91, 20);
			this.dateTimeAutoArm2.TabIndex = 2;
			this.dateTimeAutoArm2.EnabledChanged += new System.EventHandler(this.dateTimeAutoArm2_EnabledChanged);
			this.panel8.Controls.Add(this.cb_AutoDisarm2);
			this.panel8.Controls.Add(this.dateTimeAutoDisarm2);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(144, 43);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(136, 34);
			this.panel8.TabIndex = 10;
			this.cb_AutoDisarm2.AutoSize = true;
			this.cb_AutoDisarm2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cb_AutoDisarm2.Location = new System.Drawing.Point(9, 9);
			this.cb_AutoDisarm2.Name = "cb_AutoDisarm2";
			this.cb_AutoDisarm2.Size = new System.Drawing.Size(15, 14);
			this.cb_AutoDisarm2.TabIndex = 3;
			this.cb_AutoDisarm2.UseVisualStyleBackColor = true;
			this.cb_AutoDisarm2.CheckedChanged += new System.EventHandler(this.cb_AutoDisarm2_CheckedChanged);
			this.dateTimeAutoDisarm2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.dateTimeAutoDisarm2.CustomFormat = "HH:mm";
			this.dateTimeAutoDisarm2.Enabled = false;
			this.dateTimeAutoDisarm2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimeAutoDisarm2.Location = new System.Drawing.Point(30, 7);
			this.dateTimeAutoDisarm2.Name = "dateTimeAutoDisarm2";
			this.dateTimeAutoDisarm2.ShowUpDown = true;
			this.dateTimeAutoDisarm2.Size = new System.Drawing.Size(91, 20);
			this.dateTimeAutoDisarm2.TabIndex = 4;
			this.dateTimeAutoDisarm2.EnabledChanged += new System.EventHandler(this.dateTimeAutoDisarm2_EnabledChanged);
			this.tabRemotes.Location = new System.Drawing.Point(4, 22);
			this.tabRemotes.Name = "tabRemotes";
			this.tabRemotes.Padding = new System.Windows.Forms.Padding(3);
			this.tabRemotes.Size = new System.Drawing.Size(610, 441);
			this.tabRemotes.TabIndex = 4;
			this.tabRemotes.Text = "Remote Controllers";
			this.tabRemotes.UseVisualStyleBackColor = true;
			this.tabWlessInputs.Location = new System.Drawing.Point(4, 22);
			this.tabWlessInputs.Name = "tabWlessInputs";
			this.tabWlessInputs.Padding = new System.Windows.Forms.Padding(3);
			this.tabWlessInputs.Size = new System.Drawing.Size(610, 441);
			this.tabWlessInputs.TabIndex = 3;
			this.tabWlessInputs.Text = "Wireless Devices";
			this.tabWlessInputs.UseVisualStyleBackColor = true;
			this.tabOutputs.Controls.Add(this.chirpOptionsGrp);
			this.tabOutputs.Controls.Add(this.tableLayoutPanel2);
			this.tabOutputs.Location = new System.Drawing.Point(4, 22);
			this.tabOutputs.Margin = new System.Windows.Forms.Padding(2);
			this.tabOutputs.Name = "tabOutputs";
			this.tabOutputs.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
			this.tabOutputs.Size = new System.Drawing.Size(610, 441);
			this.tabOutputs.TabIndex = 2;
			this.tabOutputs.Text = "Outputs";
			this.tabOutputs.UseVisualStyleBackColor = true;
			this.chirpOptionsGrp.Controls.Add(this.tableLayoutPanel1);
			this.chirpOptionsGrp.Location = new System.Drawing.Point(8, 256);
			this.chirpOptionsGrp.Name = "chirpOptionsGrp";
			this.chirpOptionsGrp.Size = new System.Drawing.Size(587, 73);
			this.chirpOptionsGrp.TabIndex = 1;
			this.chirpOptionsGrp.TabStop = false;
			this.chirpOptionsGrp.Text = "Chirp Options";
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.49181F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanel1.Controls.Add(this.nuChirpDuration, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.nuChirpInterval, 1, 1);
			this.tableLayoutPanel1.Controls.Add(chirpMsLabel1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(chirpMsLabel2, 2, 1);
			this.tableLayoutPanel1.Controls.Add(chirpDelayLabel, 0, 1);
			this.tableLayoutPanel1.Controls.Add(chirpDurationLabel, 0, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(27, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(213, 52);
			this.tableLayoutPanel1.TabIndex = 2;
			this.nuChirpDuration.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.nuChirpDuration.AutoSize = true;
			this.nuChirpDuration.Location = new System.Drawing.Point(123, 3);
			this.nuChirpDuration.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuChirpDuration.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nuChirpDuration.Minimum = new decimal(new int[] { 40, 0, 0, 0 });
			this.nuChirpDuration.Name = "nuChirpDuration";
			this.nuChirpDuration.Size = new System.Drawing.Size(58, 20);
			this.nuChirpDuration.TabIndex = 19;
			this.nuChirpDuration.Value = new decimal(new int[] { 250, 0, 0, 0 });
			this.nuChirpDuration.Leave += new System.EventHandler(this.nuChirpDuration_Leave);
			this.nuChirpInterval.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.nuChirpInterval.AutoSize = true;
			this.nuChirpInterval.Location = new System.Drawing.Point(123, 29);
			this.nuChirpInterval.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuChirpInterval.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nuChirpInterval.Minimum = new decimal(new int[] { 40, 0, 0, 0 });
			this.nuChirpInterval.Name = "nuChirpInterval";
			this.nuChirpInterval.Size = new System.Drawing.Size(58, 20);
			this.nuChirpInterval.TabIndex = 20;
			this.nuChirpInterval.Value = new decimal(new int[] { 250, 0, 0, 0 });
			this.nuChirpInterval.Leave += new System.EventHandler(this.nuChirpInterval_Leave);
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 8;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this.tableLayoutPanel2.Controls.Add(label19, 5, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblName, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.tbOutput5, 1, 8);
			this.tableLayoutPanel2.Controls.Add(this.tbOutput4, 1, 7);
			this.tableLayoutPanel2.Controls.Add(this.lbl_num4, 0, 7);
			this.tableLayoutPanel2.Controls.Add(this.tbOutput3, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.tbOutput2, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.tbOutput1, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.lbl_num3, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.lbl_num2, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.lbl_num5, 0, 8);
			this.tableLayoutPanel2.Controls.Add(this.tbOutput6, 1, 9);
			this.tableLayoutPanel2.Controls.Add(this.lbl_num6, 0, 9);
			this.tableLayoutPanel2.Controls.Add(this.lbl_num1, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.labelOut1sec, 7, 3);
			this.tableLayoutPanel2.Controls.Add(this.labelOut2sec, 7, 4);
			this.tableLayoutPanel2.Controls.Add(this.labelOut3sec, 7, 5);
			this.tableLayoutPanel2.Controls.Add(this.labelOut4sec, 7, 7);
			this.tableLayoutPanel2.Controls.Add(this.labelOut5sec, 7, 8);
			this.tableLayoutPanel2.Controls.Add(this.labelOut6sec, 7, 9);
			this.tableLayoutPanel2.Controls.Add(this.nuOutput1Duration, 6, 3);
			this.tableLayoutPanel2.Controls.Add(this.nuOutput2Duration, 6, 4);
			this.tableLayoutPanel2.Controls.Add(this.nuOutput3Duration, 6, 5);
			this.tableLayoutPanel2.Controls.Add(this.nuOutput4Duration, 6, 7);
			this.tableLayoutPanel2.Controls.Add(this.nuOutput5Duration, 6, 8);
			this.tableLayoutPanel2.Controls.Add(this.nuOutput6Duration, 6, 9);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput6TimeMode, 5, 9);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput1TimeMode, 5, 3);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput2TimeMode, 5, 4);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput3TimeMode, 5, 5);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput4TimeMode, 5, 7);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput5TimeMode, 5, 8);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput1P1, 2, 3);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput1P2, 3, 3);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput1Type, 4, 3);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput2P1, 2, 4);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput2P2, 3, 4);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput2Type, 4, 4);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput3P1, 2, 5);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput3P2, 3, 5);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput3Type, 4, 5);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput4P1, 2, 7);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput4P2, 3, 7);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput4Type, 4, 7);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput5P1, 2, 8);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput5P2, 3, 8);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput5Type, 4, 8);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput6P1, 2, 9);
			this.tableLayoutPanel2.Controls.Add(this.chkOutput6P2, 3, 9);
			this.tableLayoutPanel2.Controls.Add(this.cbOutput6Type, 4, 9);
			this.tableLayoutPanel2.Controls.Add(this.label17, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblOutputType, 4, 0);
			this.tableLayoutPanel2.Controls.Add(this.labelPartitionNumber1, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.labelPartitionNumber2, 3, 1);
			this.tableLayoutPanel2.Controls.Add(this.lbl_WiredOutputsRowsHeader, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.lbl_WirelessOutputsRowsHeader, 1, 6);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 10);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 11;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 76.92308F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.07692F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(595, 237);
			this.tableLayoutPanel2.TabIndex = 0;
			this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblName.AutoSize = true;
			this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblName.Location = new System.Drawing.Point(45, 3);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(35, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name";
			this.tbOutput5.Location = new System.Drawing.Point(23, 183);
			this.tbOutput5.MaxLength = 31;
			this.tbOutput5.Name = "tbOutput5";
			this.tbOutput5.Size = new System.Drawing.Size(77, 20);
			this.tbOutput5.TabIndex = 50;
			this.tbOutput5.TextChanged += new System.EventHandler(this.tbOutput_TextChanged);
			this.tbOutput5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.tbOutput4.Location = new System.Drawing.Point(23, 157);
			this.tbOutput4.MaxLength = 31;
			this.tbOutput4.Name = "tbOutput4";
			this.tbOutput4.Size = new System.Drawing.Size(77, 20);
			this.tbOutput4.TabIndex = 40;
			this.tbOutput4.TextChanged += new System.EventHandler(this.tbOutput_TextChanged);
			this.tbOutput4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.tbOutput3.Location = new System.Drawing.Point(23, 109);
			this.tbOutput3.MaxLength = 31;
			this.tbOutput3.Name = "tbOutput3";
			this.tbOutput3.Size = new System.Drawing.Size(77, 20);
			this.tbOutput3.TabIndex = 13;
			this.tbOutput3.TextChanged += new System.EventHandler(this.tbOutput_TextChanged);
			this.tbOutput3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.tbOutput2.Location = new System.Drawing.Point(23, 83);
			this.tbOutput2.MaxLength = 31;
			this.tbOutput2.Name = "tbOutput2";
			this.tbOutput2.Size = new System.Drawing.Size(77, 20);
			this.tbOutput2.TabIndex = 7;
			this.tbOutput2.TextChanged += new System.EventHandler(this.tbOutput_TextChanged);
			this.tbOutput2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.tbOutput1.Location = new System.Drawing.Point(23, 57);
			this.tbOutput1.MaxLength = 31;
			this.tbOutput1.Name = "tbOutput1";
			this.tbOutput1.Size = new System.Drawing.Size(77, 20);
			this.tbOutput1.TabIndex = 1;
			this.tbOutput1.TextChanged += new System.EventHandler(this.tbOutput_TextChanged);
			this.tbOutput1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.lbl_num5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_num5.AutoSize = true;
			this.lbl_num5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_num5.Location = new System.Drawing.Point(2, 186);
			this.lbl_num5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_num5.Name = "lbl_num5";
			this.lbl_num5.Size = new System.Drawing.Size(16, 13);
			this.lbl_num5.TabIndex = 23;
			this.lbl_num5.Text = "5.";
			this.tbOutput6.Location = new System.Drawing.Point(23, 209);
			this.tbOutput6.MaxLength = 31;
			this.tbOutput6.Name = "tbOutput6";
			this.tbOutput6.Size = new System.Drawing.Size(77, 20);
			this.tbOutput6.TabIndex = 60;
			this.tbOutput6.TextChanged += new System.EventHandler(this.tbOutput_TextChanged);
			this.tbOutput6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.lbl_num6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_num6.AutoSize = true;
			this.lbl_num6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_num6.Location = new System.Drawing.Point(2, 212);
			this.lbl_num6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_num6.Name = "lbl_num6";
			this.lbl_num6.Size = new System.Drawing.Size(16, 13);
			this.lbl_num6.TabIndex = 24;
			this.lbl_num6.Text = "6.";
			this.labelOut1sec.AutoSize = true;
			this.labelOut1sec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelOut1sec.Location = new System.Drawing.Point(576, 60);
			this.labelOut1sec.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.labelOut1sec.Name = "labelOut1sec";
			this.labelOut1sec.Size = new System.Drawing.Size(18, 13);
			this.labelOut1sec.TabIndex = 0;
			this.labelOut1sec.Text = "[s]";
			this.labelOut2sec.AutoSize = true;
			this.labelOut2sec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelOut2sec.Location = new System.Drawing.Point(576, 86);
			this.labelOut2sec.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.labelOut2sec.Name = "labelOut2sec";
			this.labelOut2sec.Size = new System.Drawing.Size(18, 13);
			this.labelOut2sec.TabIndex = 0;
			this.labelOut2sec.Text = "[s]";
			this.labelOut3sec.AutoSize = true;
			this.labelOut3sec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelOut3sec.Location = new System.Drawing.Point(576, 112);
			this.labelOut3sec.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.labelOut3sec.Name = "labelOut3sec";
			this.labelOut3sec.Size = new System.Drawing.Size(18, 13);
			this.labelOut3sec.TabIndex = 0;
			this.labelOut3sec.Text = "[s]";
			this.labelOut4sec.AutoSize = true;
			this.labelOut4sec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelOut4sec.Location = new System.Drawing.Point(576, 160);
			this.labelOut4sec.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.labelOut4sec.Name = "labelOut4sec";
			this.labelOut4sec.Size = new System.Drawing.Size(18, 13);
			this.labelOut4sec.TabIndex = 3;
			this.labelOut4sec.Text = "[s]";
			this.labelOut5sec.AutoSize = true;
			this.labelOut5sec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelOut5sec.Location = new System.Drawing.Point(576, 186);
			this.labelOut5sec.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.labelOut5sec.Name = "labelOut5sec";
			this.labelOut5sec.Size = new System.Drawing.Size(18, 13);
			this.labelOut5sec.TabIndex = 28;
			this.labelOut5sec.Text = "[s]";
			this.labelOut6sec.AutoSize = true;
			this.labelOut6sec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelOut6sec.Location = new System.Drawing.Point(576, 212);
			this.labelOut6sec.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.labelOut6sec.Name = "labelOut6sec";
			this.labelOut6sec.Size = new System.Drawing.Size(18, 13);
			this.labelOut6sec.TabIndex = 35;
			this.labelOut6sec.Text = "[s]";
			this.nuOutput1Duration.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.nuOutput1Duration.Location = new System.Drawing.Point(515, 57);
			this.nuOutput1Duration.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuOutput1Duration.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.nuOutput1Duration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nuOutput1Duration.Name = "nuOutput1Duration";
			this.nuOutput1Duration.Size = new System.Drawing.Size(61, 20);
			this.nuOutput1Duration.TabIndex = 5;
			this.nuOutput1Duration.Tag = "0";
			this.nuOutput1Duration.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nuOutput1Duration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.nuOutput1Duration.Leave += new System.EventHandler(this.nuOutputDuration_Leave);
			this.nuOutput1Duration.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.nuOutput2Duration.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.nuOutput2Duration.Location = new System.Drawing.Point(515, 83);
			this.nuOutput2Duration.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuOutput2Duration.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.nuOutput2Duration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nuOutput2Duration.Name = "nuOutput2Duration";
			this.nuOutput2Duration.Size = new System.Drawing.Size(61, 20);
			this.nuOutput2Duration.TabIndex = 11;
			this.nuOutput2Duration.Tag = "1";
			this.nuOutput2Duration.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nuOutput2Duration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.nuOutput2Duration.Leave += new System.EventHandler(this.nuOutputDuration_Leave);
			this.nuOutput2Duration.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.nuOutput3Duration.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.nuOutput3Duration.Location = new System.Drawing.Point(515, 109);
			this.nuOutput3Duration.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuOutput3Duration.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.nuOutput3Duration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nuOutput3Duration.Name = "nuOutput3Duration";
			this.nuOutput3Duration.Size = new System.Drawing.Size(61, 20);
			this.nuOutput3Duration.TabIndex = 17;
			this.nuOutput3Duration.Tag = "2";
			this.nuOutput3Duration.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nuOutput3Duration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.nuOutput3Duration.Leave += new System.EventHandler(this.nuOutputDuration_Leave);
			this.nuOutput3Duration.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.nuOutput4Duration.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.nuOutput4Duration.Location = new System.Drawing.Point(515, 157);
			this.nuOutput4Duration.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuOutput4Duration.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.nuOutput4Duration.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nuOutput4Duration.Name = "nuOutput4Duration";
			this.nuOutput4Duration.Size = new System.Drawing.Size(61, 20);
			this.nuOutput4Duration.TabIndex = 44;
			this.nuOutput4Duration.Tag = "3";
			this.nuOutput4Duration.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.nuOutput4Duration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.nuOutput4Duration.Leave += new System.EventHandler(this.nuOutputDuration_Leave);
			this.nuOutput4Duration.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.nuOutput5Duration.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.nuOutput5Duration.Location = new System.Drawing.Point(515, 183);
			this.nuOutput5Duration.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuOutput5Duration.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.nuOutput5Duration.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nuOutput5Duration.Name = "nuOutput5Duration";
			this.nuOutput5Duration.Size = new System.Drawing.Size(61, 20);
			this.nuOutput5Duration.TabIndex = 54;
			this.nuOutput5Duration.Tag = "4";
			this.nuOutput5Duration.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.nuOutput5Duration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.nuOutput5Duration.Leave += new System.EventHandler(this.nuOutputDuration_Leave);
			this.nuOutput5Duration.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.nuOutput6Duration.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.nuOutput6Duration.Location = new System.Drawing.Point(515, 209);
			this.nuOutput6Duration.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.nuOutput6Duration.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.nuOutput6Duration.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nuOutput6Duration.Name = "nuOutput6Duration";
			this.nuOutput6Duration.Size = new System.Drawing.Size(61, 20);
			this.nuOutput6Duration.TabIndex = 64;
			this.nuOutput6Duration.Tag = "5";
			this.nuOutput6Duration.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.nuOutput6Duration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.nuOutput6Duration.Leave += new System.EventHandler(this.nuOutputDuration_Leave);
			this.nuOutput6Duration.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.cbOutput6TimeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput6TimeMode.Items.AddRange(new object[] {
			"Specific time",
			"Według opcji partycji \"Czas trwania alarmu\"",
			"Do rozbrojenia (pamięć alarmu)",
			"Dopóki partycja jest uzbrojona",
			"Dopóki trwa awaria",
			"Dopóki trwa zagłuszanie"});
			this.cbOutput6TimeMode.Location = new System.Drawing.Point(318, 208);
			this.cbOutput6TimeMode.Margin = new System.Windows.Forms.Padding(2);
			this.cbOutput6TimeMode.Name = "cbOutput6TimeMode";
			this.cbOutput6TimeMode.Size = new System.Drawing.Size(193, 21);
			this.cbOutput6TimeMode.TabIndex = 73;
			this.cbOutput6TimeMode.Tag = "5";
			this.cbOutput6TimeMode.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput6TimeMode.SelectedIndexChanged += new System.EventHandler(this.cbOutputOnTimeMode_SelectedIndexChanged);
			this.cbOutput6TimeMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput6TimeMode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.cbOutput1TimeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput1TimeMode.Items.AddRange(new object[] {
			"Specific time",
			"Według opcji partycji \"Czas trwania alarmu\"",
			"Do rozbrojenia (pamięć alarmu)",
			"Dopóki partycja jest uzbrojona",
			"Dopóki trwa awaria",
			"Dopóki trwa zagłuszanie"});
			this.cbOutput1TimeMode.Location = new System.Drawing.Point(318, 56);
			this.cbOutput1TimeMode.Margin = new System.Windows.Forms.Padding(2);
			this.cbOutput1TimeMode.Name = "cbOutput1TimeMode";
			this.cbOutput1TimeMode.Size = new System.Drawing.Size(193, 21);
			this.cbOutput1TimeMode.TabIndex = 74;
			this.cbOutput1TimeMode.Tag = "0";
			this.cbOutput1TimeMode.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput1TimeMode.SelectedIndexChanged += new System.EventHandler(this.cbOutputOnTimeMode_SelectedIndexChanged);
			this.cbOutput1TimeMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput1TimeMode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.cbOutput2TimeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput2TimeMode.Items.AddRange(new object[] {
			"Specific time",
			"Według opcji partycji \"Czas trwania alarmu\"",
			"Do rozbrojenia (pamięć alarmu)",
			"Dopóki partycja jest uzbrojona",
			"Dopóki trwa awaria",
			"Dopóki trwa zagłuszanie"});
			this.cbOutput2TimeMode.Location = new System.Drawing.Point(318, 82);
			this.cbOutput2TimeMode.Margin = new System.Windows.Forms.Padding(2);
			this.cbOutput2TimeMode.Name = "cbOutput2TimeMode";
			this.cbOutput2TimeMode.Size = new System.Drawing.Size(193, 21);
			this.cbOutput2TimeMode.TabIndex = 75;
			this.cbOutput2TimeMode.Tag = "1";
			this.cbOutput2TimeMode.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput2TimeMode.SelectedIndexChanged += new System.EventHandler(this.cbOutputOnTimeMode_SelectedIndexChanged);
			this.cbOutput2TimeMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput2TimeMode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.cbOutput3TimeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput3TimeMode.Items.AddRange(new object[] {
			"Specific time",
			"Według opcji partycji \"Czas trwania alarmu\"",
			"Do rozbrojenia (pamięć alarmu)",
			"Dopóki partycja jest uzbrojona",
			"Dopóki trwa awaria",
			"Dopóki trwa zagłuszanie"});
			this.cbOutput3TimeMode.Location = new System.Drawing.Point(318, 108);
			this.cbOutput3TimeMode.Margin = new System.Windows.Forms.Padding(2);
			this.cbOutput3TimeMode.Name = "cbOutput3TimeMode";
			this.cbOutput3TimeMode.Size = new System.Drawing.Size(193, 21);
			this.cbOutput3TimeMode.TabIndex = 76;
			this.cbOutput3TimeMode.Tag = "2";
			this.cbOutput3TimeMode.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput3TimeMode.SelectedIndexChanged += new System.EventHandler(this.cbOutputOnTimeMode_SelectedIndexChanged);
			this.cbOutput3TimeMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput3TimeMode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.cbOutput4TimeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput4TimeMode.Items.AddRange(new object[] {
			"Specific time",
			"Według opcji partycji \"Czas trwania alarmu\"",
			"Do rozbrojenia (pamięć alarmu)",
			"Dopóki partycja jest uzbrojona",
			"Dopóki trwa awaria",
			"Dopóki trwa zagłuszanie"});
			this.cbOutput4TimeMode.Location = new System.Drawing.Point(318, 156);
			this.cbOutput4TimeMode.Margin = new System.Windows.Forms.Padding(2);
			this.cbOutput4TimeMode.Name = "cbOutput4TimeMode";
			this.cbOutput4TimeMode.Size = new System.Drawing.Size(193, 21);
			this.cbOutput4TimeMode.TabIndex = 77;
			this.cbOutput4TimeMode.Tag = "3";
			this.cbOutput4TimeMode.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput4TimeMode.SelectedIndexChanged += new System.EventHandler(this.cbOutputOnTimeMode_SelectedIndexChanged);
			this.cbOutput4TimeMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput4TimeMode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.cbOutput5TimeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput5TimeMode.Items.AddRange(new object[] {
			"Specific time",
			"Według opcji partycji \"Czas trwania alarmu\"",
			"Do rozbrojenia (pamięć alarmu)",
			"Dopóki partycja jest uzbrojona",
			"Dopóki trwa awaria",
			"Dopóki trwa zagłuszanie"});
			this.cbOutput5TimeMode.Location = new System.Drawing.Point(318, 182);
			this.cbOutput5TimeMode.Margin = new System.Windows.Forms.Padding(2);
			this.cbOutput5TimeMode.Name = "cbOutput5TimeMode";
			this.cbOutput5TimeMode.Size = new System.Drawing.Size(193, 21);
			this.cbOutput5TimeMode.TabIndex = 78;
			this.cbOutput5TimeMode.Tag = "4";
			this.cbOutput5TimeMode.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput5TimeMode.SelectedIndexChanged += new System.EventHandler(this.cbOutputOnTimeMode_SelectedIndexChanged);
			this.cbOutput5TimeMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput5TimeMode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.chkOutput1P1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput1P1.AutoSize = true;
			this.chkOutput1P1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput1P1.Location = new System.Drawing.Point(113, 60);
			this.chkOutput1P1.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput1P1.Name = "chkOutput1P1";
			this.chkOutput1P1.Size = new System.Drawing.Size(15, 14);
			this.chkOutput1P1.TabIndex = 3;
			this.chkOutput1P1.UseVisualStyleBackColor = true;
			this.chkOutput1P1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.chkOutput1P1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
			this.chkOutput1P2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput1P2.AutoSize = true;
			this.chkOutput1P2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput1P2.Location = new System.Drawing.Point(143, 60);
			this.chkOutput1P2.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput1P2.Name = "chkOutput1P2";
			this.chkOutput1P2.Size = new System.Drawing.Size(15, 14);
			this.chkOutput1P2.TabIndex = 4;
			this.chkOutput1P2.UseVisualStyleBackColor = true;
			this.chkOutput1P2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.chkOutput1P2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
			this.cbOutput1Type.DisplayMember = "Name";
			this.cbOutput1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput1Type.FormattingEnabled = true;
			this.cbOutput1Type.Location = new System.Drawing.Point(168, 56);
			this.cbOutput1Type.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.cbOutput1Type.Name = "cbOutput1Type";
			this.cbOutput1Type.Size = new System.Drawing.Size(148, 21);
			this.cbOutput1Type.TabIndex = 2;
			this.cbOutput1Type.Tag = "0";
			this.cbOutput1Type.ValueMember = "Value";
			this.cbOutput1Type.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput1Type.SelectedIndexChanged += new System.EventHandler(this.cbOutputType_SelectedIndexChanged);
			this.cbOutput1Type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput1Type.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.chkOutput2P1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput2P1.AutoSize = true;
			this.chkOutput2P1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput2P1.Location = new System.Drawing.Point(113, 86);
			this.chkOutput2P1.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput2P1.Name = "chkOutput2P1";
			this.chkOutput2P1.Size = new System.Drawing.Size(15, 14);
			this.chkOutput2P1.TabIndex = 9;
			this.chkOutput2P1.UseVisualStyleBackColor = true;
			this.chkOutput2P1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.chkOutput2P1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
			this.chkOutput2P2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput2P2.AutoSize = true;
			this.chkOutput2P2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput2P2.Location = new System.Drawing.Point(143, 86);
			this.chkOutput2P2.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput2P2.Name = "chkOutput2P2";
			this.chkOutput2P2.Size = new System.Drawing.Size(15, 14);
			this.chkOutput2P2.TabIndex = 10;
			this.chkOutput2P2.UseVisualStyleBackColor = true;
			this.chkOutput2P2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.chkOutput2P2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
			this.cbOutput2Type.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbOutput2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput2Type.FormattingEnabled = true;
			this.cbOutput2Type.Location = new System.Drawing.Point(168, 82);
			this.cbOutput2Type.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.cbOutput2Type.Name = "cbOutput2Type";
			this.cbOutput2Type.Size = new System.Drawing.Size(148, 21);
			this.cbOutput2Type.TabIndex = 8;
			this.cbOutput2Type.Tag = "1";
			this.cbOutput2Type.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput2Type.SelectedIndexChanged += new System.EventHandler(this.cbOutputType_SelectedIndexChanged);
			this.cbOutput2Type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput2Type.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.chkOutput3P1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput3P1.AutoSize = true;
			this.chkOutput3P1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput3P1.Location = new System.Drawing.Point(113, 112);
			this.chkOutput3P1.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput3P1.Name = "chkOutput3P1";
			this.chkOutput3P1.Size = new System.Drawing.Size(15, 14);
			this.chkOutput3P1.TabIndex = 15;
			this.chkOutput3P1.UseVisualStyleBackColor = true;
			this.chkOutput3P1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.chkOutput3P1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
			this.chkOutput3P2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput3P2.AutoSize = true;
			this.chkOutput3P2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput3P2.Location = new System.Drawing.Point(143, 112);
			this.chkOutput3P2.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput3P2.Name = "chkOutput3P2";
			this.chkOutput3P2.Size = new System.Drawing.Size(15, 14);
			this.chkOutput3P2.TabIndex = 16;
			this.chkOutput3P2.UseVisualStyleBackColor = true;
			this.chkOutput3P2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.chkOutput3P2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
			this.cbOutput3Type.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbOutput3Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput3Type.FormattingEnabled = true;
			this.cbOutput3Type.Location = new System.Drawing.Point(168, 108);
			this.cbOutput3Type.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.cbOutput3Type.Name = "cbOutput3Type";
			this.cbOutput3Type.Size = new System.Drawing.Size(148, 21);
			this.cbOutput3Type.TabIndex = 14;
			this.cbOutput3Type.Tag = "2";
			this.cbOutput3Type.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput3Type.SelectedIndexChanged += new System.EventHandler(this.cbOutputType_SelectedIndexChanged);
			this.cbOutput3Type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput3Type.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.chkOutput4P1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput4P1.AutoSize = true;
			this.chkOutput4P1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput4P1.Location = new System.Drawing.Point(113, 160);
			this.chkOutput4P1.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput4P1.Name = "chkOutput4P1";
			this.chkOutput4P1.Size = new System.Drawing.Size(15, 14);
			this.chkOutput4P1.TabIndex = 42;
			this.chkOutput4P1.UseVisualStyleBackColor = true;
			this.chkOutput4P2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput4P2.AutoSize = true;
			this.chkOutput4P2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput4P2.Location = new System.Drawing.Point(143, 160);
			this.chkOutput4P2.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput4P2.Name = "chkOutput4P2";
			this.chkOutput4P2.Size = new System.Drawing.Size(15, 14);
			this.chkOutput4P2.TabIndex = 43;
			this.chkOutput4P2.UseVisualStyleBackColor = true;
			this.cbOutput4Type.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbOutput4Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput4Type.FormattingEnabled = true;
			this.cbOutput4Type.Location = new System.Drawing.Point(168, 156);
			this.cbOutput4Type.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.cbOutput4Type.Name = "cbOutput4Type";
			this.cbOutput4Type.Size = new System.Drawing.Size(148, 21);
			this.cbOutput4Type.TabIndex = 41;
			this.cbOutput4Type.Tag = "3";
			this.cbOutput4Type.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput4Type.SelectedIndexChanged += new System.EventHandler(this.cbOutputType_SelectedIndexChanged);
			this.cbOutput4Type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput4Type.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.chkOutput5P1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput5P1.AutoSize = true;
			this.chkOutput5P1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput5P1.Location = new System.Drawing.Point(113, 186);
			this.chkOutput5P1.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput5P1.Name = "chkOutput5P1";
			this.chkOutput5P1.Size = new System.Drawing.Size(15, 14);
			this.chkOutput5P1.TabIndex = 52;
			this.chkOutput5P1.UseVisualStyleBackColor = true;
			this.chkOutput5P2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput5P2.AutoSize = true;
			this.chkOutput5P2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput5P2.Location = new System.Drawing.Point(143, 186);
			this.chkOutput5P2.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput5P2.Name = "chkOutput5P2";
			this.chkOutput5P2.Size = new System.Drawing.Size(15, 14);
			this.chkOutput5P2.TabIndex = 53;
			this.chkOutput5P2.UseVisualStyleBackColor = true;
			this.cbOutput5Type.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbOutput5Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput5Type.FormattingEnabled = true;
			this.cbOutput5Type.Location = new System.Drawing.Point(168, 182);
			this.cbOutput5Type.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.cbOutput5Type.Name = "cbOutput5Type";
			this.cbOutput5Type.Size = new System.Drawing.Size(148, 21);
			this.cbOutput5Type.TabIndex = 51;
			this.cbOutput5Type.Tag = "4";
			this.cbOutput5Type.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput5Type.SelectedIndexChanged += new System.EventHandler(this.cbOutputType_SelectedIndexChanged);
			this.cbOutput5Type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput5Type.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.chkOutput6P1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput6P1.AutoSize = true;
			this.chkOutput6P1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput6P1.Location = new System.Drawing.Point(113, 212);
			this.chkOutput6P1.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput6P1.Name = "chkOutput6P1";
			this.chkOutput6P1.Size = new System.Drawing.Size(15, 14);
			this.chkOutput6P1.TabIndex = 62;
			this.chkOutput6P1.UseVisualStyleBackColor = true;
			this.chkOutput6P2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkOutput6P2.AutoSize = true;
			this.chkOutput6P2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkOutput6P2.Location = new System.Drawing.Point(143, 212);
			this.chkOutput6P2.Margin = new System.Windows.Forms.Padding(2);
			this.chkOutput6P2.Name = "chkOutput6P2";
			this.chkOutput6P2.Size = new System.Drawing.Size(15, 14);
			this.chkOutput6P2.TabIndex = 63;
			this.chkOutput6P2.UseVisualStyleBackColor = true;
			this.cbOutput6Type.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbOutput6Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutput6Type.FormattingEnabled = true;
			this.cbOutput6Type.Location = new System.Drawing.Point(168, 208);
			this.cbOutput6Type.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.cbOutput6Type.Name = "cbOutput6Type";
			this.cbOutput6Type.Size = new System.Drawing.Size(148, 21);
			this.cbOutput6Type.TabIndex = 61;
			this.cbOutput6Type.Tag = "5";
			this.cbOutput6Type.DropDown += new System.EventHandler(this.Combo_DropDown);
			this.cbOutput6Type.SelectedIndexChanged += new System.EventHandler(this.cbOutputType_SelectedIndexChanged);
			this.cbOutput6Type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbOutput6Type.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			this.lblOutputType.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblOutputType.AutoSize = true;
			this.lblOutputType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblOutputType.Location = new System.Drawing.Point(210, 3);
			this.lblOutputType.Name = "lblOutputType";
			this.lblOutputType.Size = new System.Drawing.Size(62, 13);
			this.lblOutputType.TabIndex = 0;
			this.lblOutputType.Text = "Output type";
			this.labelPartitionNumber1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.labelPartitionNumber1.AutoSize = true;
			this.labelPartitionNumber1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPartitionNumber1.Location = new System.Drawing.Point(114, 19);
			this.labelPartitionNumber1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelPartitionNumber1.Name = "labelPartitionNumber1";
			this.labelPartitionNumber1.Size = new System.Drawing.Size(13, 13);
			this.labelPartitionNumber1.TabIndex = 66;
			this.labelPartitionNumber1.Text = "1";
			this.labelPartitionNumber2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.labelPartitionNumber2.AutoSize = true;
			this.labelPartitionNumber2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPartitionNumber2.Location = new System.Drawing.Point(144, 19);
			this.labelPartitionNumber2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelPartitionNumber2.Name = "labelPartitionNumber2";
			this.labelPartitionNumber2.Size = new System.Drawing.Size(13, 13);
			this.labelPartitionNumber2.TabIndex = 67;
			this.labelPartitionNumber2.Text = "2";
			this.lbl_WirelessOutputsRowsHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbl_WirelessOutputsRowsHeader.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.lbl_WirelessOutputsRowsHeader, 4);
			this.lbl_WirelessOutputsRowsHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_WirelessOutputsRowsHeader.Location = new System.Drawing.Point(22, 138);
			this.lbl_WirelessOutputsRowsHeader.Margin = new System.Windows.Forms.Padding(2, 6, 2, 3);
			this.lbl_WirelessOutputsRowsHeader.Name = "lbl_WirelessOutputsRowsHeader";
			this.lbl_WirelessOutputsRowsHeader.Size = new System.Drawing.Size(85, 13);
			this.lbl_WirelessOutputsRowsHeader.TabIndex = 37;
			this.lbl_WirelessOutputsRowsHeader.Text = "Wireless outputs";
			this.tabParts.Controls.Add(this.tablePartitions);
			this.tabParts.Location = new System.Drawing.Point(4, 22);
			this.tabParts.Margin = new System.Windows.Forms.Padding(2);
			this.tabParts.Name = "tabParts";
			this.tabParts.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
			this.tabParts.Size = new System.Drawing.Size(610, 441);
			this.tabParts.TabIndex = 1;
			this.tabParts.Text = "Partitions";
			this.tabParts.UseVisualStyleBackColor = true;
			this.tabIO.Controls.Add(this.tabInputs);
			this.tabIO.Controls.Add(this.tabParts);
			this.tabIO.Controls.Add(this.tabOutputs);
			this.tabIO.Controls.Add(this.tabWlessInputs);
			this.tabIO.Controls.Add(this.tabRemotes);
			this.tabIO.Controls.Add(this.tabEmergency);
			this.tabIO.Location = new System.Drawing.Point(0, 0);
			this.tabIO.Margin = new System.Windows.Forms.Padding(2);
			this.tabIO.Name = "tabIO";
			this.tabIO.SelectedIndex = 0;
			this.tabIO.Size = new System.Drawing.Size(618, 467);
			this.tabIO.TabIndex = 0;
			this.tabIO.SelectedIndexChanged += new System.EventHandler(this.tabIO_SelectedIndexChanged);
			this.tabInputs.AutoScroll = true;
			this.tabInputs.Location = new System.Drawing.Point(4, 22);
			this.tabInputs.Margin = new System.Windows.Forms.Padding(2);
			this.tabInputs.Name = "tabInputs";
			this.tabInputs.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.tabInputs.Size = new System.Drawing.Size(610, 441);
			this.tabInputs.TabIndex = 0;
			this.tabInputs.Text = "Zones";
			this.tabInputs.UseVisualStyleBackColor = true;
			this.tabEmergency.Location = new System.Drawing.Point(4, 22);
			this.tabEmergency.Name = "tabEmergency";
			this.tabEmergency.Padding = new System.Windows.Forms.Padding(3);
			this.tabEmergency.Size = new System.Drawing.Size(610, 441);
			this.tabEmergency.TabIndex = 5;
			this.tabEmergency.Text = "Emergency Buttons";
			this.tabEmergency.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabIO);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "InputsOutputs";
			this.Size = new System.Drawing.Size(620, 468);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuP2_exit)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuP2_alarm)).EndInit();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuP1_exit)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuP1_alarm)).EndInit();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.tablePartitions.ResumeLayout(false);
			this.grpPartition2.ResumeLayout(false);
			this.grpPartition1.ResumeLayout(false);
			this.gb_Timer1.ResumeLayout(false);
			this.tableTimer1.ResumeLayout(false);
			this.tableTimer1.PerformLayout();
			this.panel9.ResumeLayout(false);
			this.panel9.PerformLayout();
			this.panel10.ResumeLayout(false);
			this.panel10.PerformLayout();
			this.gb_Timer2.ResumeLayout(false);
			this.tableTimer2.ResumeLayout(false);
			this.tableTimer2.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.tabOutputs.ResumeLayout(false);
			this.chirpOptionsGrp.ResumeLayout(false);
			this.chirpOptionsGrp.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuChirpDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuChirpInterval)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput1Duration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput2Duration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput3Duration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput4Duration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput5Duration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuOutput6Duration)).EndInit();
			this.tabParts.ResumeLayout(false);
			this.tabIO.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TabPage tabRemotes;
		private System.Windows.Forms.TabPage tabWlessInputs;
		private System.Windows.Forms.TabPage tabOutputs;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.ComboBox cbOutput1Type;
		private System.Windows.Forms.ComboBox cbOutput2Type;
		private System.Windows.Forms.ComboBox cbOutput3Type;
		private System.Windows.Forms.CheckBox chkOutput1P1;
		private System.Windows.Forms.CheckBox chkOutput1P2;
		private System.Windows.Forms.CheckBox chkOutput2P1;
		private System.Windows.Forms.CheckBox chkOutput2P2;
		private System.Windows.Forms.CheckBox chkOutput3P1;
		private System.Windows.Forms.CheckBox chkOutput3P2;
		private System.Windows.Forms.NumericUpDown nuOutput1Duration;
		private System.Windows.Forms.NumericUpDown nuOutput2Duration;
		private System.Windows.Forms.NumericUpDown nuOutput3Duration;
		private System.Windows.Forms.Label labelOut2sec;
		private System.Windows.Forms.Label labelOut3sec;
		private System.Windows.Forms.Label labelOut1sec;
		private System.Windows.Forms.NumericUpDown nuChirpInterval;
		private System.Windows.Forms.NumericUpDown nuChirpDuration;
		private System.Windows.Forms.TabPage tabParts;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.CheckBox chkP2_showExit;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.CheckedListBox cblPart2Inputs;
		private System.Windows.Forms.CheckBox chkP2_showEntry;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.NumericUpDown nuP2_exit;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.NumericUpDown nuP2_alarm;
		private System.Windows.Forms.Panel panel6;
		private Configurator.Forms.TextBoxWithByteLimit tbPartitionName2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.CheckedListBox cblPart1Inputs;
		private System.Windows.Forms.CheckBox chkP1_showExit;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.NumericUpDown nuP1_exit;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.NumericUpDown nuP1_alarm;
		private System.Windows.Forms.CheckBox chkP1_showEntry;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Panel panel5;
		private Configurator.Forms.TextBoxWithByteLimit tbPartitionName1;
		private System.Windows.Forms.TabControl tabIO;
		private System.Windows.Forms.TabPage tabInputs;
		private System.Windows.Forms.GroupBox gb_Timer1;
		private System.Windows.Forms.GroupBox gb_Timer2;
		private System.Windows.Forms.DateTimePicker dateTimeAutoDisarm2;
		private System.Windows.Forms.DateTimePicker dateTimeAutoArm2;
		private System.Windows.Forms.TableLayoutPanel tableTimer1;
		private System.Windows.Forms.DateTimePicker dateTimeAutoDisarm1;
		private System.Windows.Forms.DateTimePicker dateTimeAutoArm1;
		private System.Windows.Forms.TableLayoutPanel tableTimer2;
		private System.Windows.Forms.TableLayoutPanel tablePartitions;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.CheckBox cb_AutoArm1;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.CheckBox cb_AutoDisarm1;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.CheckBox cb_AutoArm2;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.CheckBox cb_AutoDisarm2;
		private System.Windows.Forms.TabPage tabEmergency;
		private System.Windows.Forms.Label lblOutputType;
		private Configurator.Forms.TextBoxWithByteLimit tbOutput1;
		private Configurator.Forms.TextBoxWithByteLimit tbOutput2;
		private Configurator.Forms.TextBoxWithByteLimit tbOutput3;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.GroupBox chirpOptionsGrp;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.GroupBox grpPartition2;
		private System.Windows.Forms.GroupBox grpPartition1;
		private System.Windows.Forms.Label labelOut4sec;
		private System.Windows.Forms.NumericUpDown nuOutput4Duration;
		private System.Windows.Forms.CheckBox chkOutput4P2;
		private System.Windows.Forms.CheckBox chkOutput4P1;
		private Configurator.Forms.TextBoxWithByteLimit tbOutput4;
		private System.Windows.Forms.ComboBox cbOutput4Type;
		private System.Windows.Forms.Label lbl_num4;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label lbl_num6;
		private System.Windows.Forms.Label lbl_num5;
		private System.Windows.Forms.ComboBox cbOutput5Type;
		private System.Windows.Forms.CheckBox chkOutput5P1;
		private System.Windows.Forms.CheckBox chkOutput5P2;
		private System.Windows.Forms.NumericUpDown nuOutput5Duration;
		private System.Windows.Forms.Label labelOut5sec;
		private System.Windows.Forms.ComboBox cbOutput6Type;
		private Configurator.Forms.TextBoxWithByteLimit tbOutput6;
		private System.Windows.Forms.CheckBox chkOutput6P1;
		private System.Windows.Forms.CheckBox chkOutput6P2;
		private System.Windows.Forms.NumericUpDown nuOutput6Duration;
		private System.Windows.Forms.Label labelOut6sec;
		private Configurator.Forms.TextBoxWithByteLimit tbOutput5;
		private System.Windows.Forms.Label lbl_WirelessOutputsRowsHeader;
		private System.Windows.Forms.Label lbl_WiredOutputsRowsHeader;
		private System.Windows.Forms.Label labelPartitionNumber1;
		private System.Windows.Forms.Label labelPartitionNumber2;
		private System.Windows.Forms.ComboBox cbOutput6TimeMode;
		private System.Windows.Forms.ComboBox cbOutput1TimeMode;
		private System.Windows.Forms.ComboBox cbOutput2TimeMode;
		private System.Windows.Forms.ComboBox cbOutput3TimeMode;
		private System.Windows.Forms.ComboBox cbOutput4TimeMode;
		private System.Windows.Forms.ComboBox cbOutput5TimeMode;
		private System.Windows.Forms.Label lbl_num3;
		private System.Windows.Forms.Label lbl_num2;
		private System.Windows.Forms.Label lbl_num1;
	}
}
