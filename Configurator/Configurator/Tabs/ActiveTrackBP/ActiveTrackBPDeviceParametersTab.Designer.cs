namespace Configurator.Tabs.ActiveTrackBP {
	partial class ActiveTrackBPDeviceParametersTab {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.tabAGsubTabAkcelerometr = new System.Windows.Forms.TabPage();
			this.grpAGDeviceParamsAkcelerometrDeviation = new System.Windows.Forms.GroupBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.lblAGDeviceParamsAkcelerometrDeviationPositionInfo = new System.Windows.Forms.Label();
			this.nudAGDeviceParamsAkcelerometrDeviationPositionZ = new System.Windows.Forms.NumericUpDown();
			this.nudAGDeviceParamsAkcelerometrDeviationPositionX = new System.Windows.Forms.NumericUpDown();
			this.lblAGDeviceParamsAkcelerometrDeviationPositionX = new System.Windows.Forms.Label();
			this.nudAGDeviceParamsAkcelerometrDeviationPositionY = new System.Windows.Forms.NumericUpDown();
			this.lblAGDeviceParamsAkcelerometrDeviationPositionY = new System.Windows.Forms.Label();
			this.lblAGDeviceParamsAkcelerometrDeviationPositionZ = new System.Windows.Forms.Label();
			this.linkAGDeviceParamsAkcelerometrTILT = new System.Windows.Forms.LinkLabel();
			this.chkAGDeviceParamsAkcelerometrTILT = new System.Windows.Forms.CheckBox();
			this.chkAGDeviceParamsAkcelerometrTiltPrealarm = new System.Windows.Forms.CheckBox();
			this.cmbAGDeviceParamsAkcelerometrTILT = new System.Windows.Forms.ComboBox();
			this.lblAGDeviceParamsAkcelerometrDeviationPosition = new System.Windows.Forms.Label();
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTime = new System.Windows.Forms.Label();
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTime = new System.Windows.Forms.Label();
			this.lblAGDeviceParamsAkcelerometrTiltPrealarm = new System.Windows.Forms.Label();
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTimeUnit = new System.Windows.Forms.Label();
			this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime = new System.Windows.Forms.NumericUpDown();
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit = new System.Windows.Forms.Label();
			this.nudAGDeviceParamsAkcelerometrTiltPrealarm = new System.Windows.Forms.NumericUpDown();
			this.grpAGDeviceParamsAkcelerometrSensitivity = new System.Windows.Forms.GroupBox();
			this.agMandownSensitivityControl1 = new Configurator.Tabs.AG.AGMandownSensitivityControl();
			this.linkAGDeviceParamsAkcelerometrMANDOWN = new System.Windows.Forms.LinkLabel();
			this.nudAGDeviceParamsAkcelerometrImmobilityPerid = new System.Windows.Forms.NumericUpDown();
			this.chkAGDeviceParamsAkcelerometrMandownPrealarm = new System.Windows.Forms.CheckBox();
			this.chkAGDeviceParamsAkcelerometrMANDOWN = new System.Windows.Forms.CheckBox();
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTime = new System.Windows.Forms.Label();
			this.lblAGDeviceParamsAkcelerometrMandownPrealarm = new System.Windows.Forms.Label();
			this.lblAGDeviceParamsAkcelerometrImmobilityPerid = new System.Windows.Forms.Label();
			this.lblAGDeviceParamsAkcelerometrImmobilityPeridUnit = new System.Windows.Forms.Label();
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTimeUnit = new System.Windows.Forms.Label();
			this.nudAGDeviceParamsAkcelerometrMandownPrealarm = new System.Windows.Forms.NumericUpDown();
			this.tabAGsubTabAdvanced = new System.Windows.Forms.TabPage();
			this.grpAGDeviceParamsAdvancedOther = new System.Windows.Forms.GroupBox();
			this.chkAGDeviceParamsAdvancedOtherSignalServerLost = new System.Windows.Forms.CheckBox();
			this.chkAGDeviceParamsAdvancedOtherTurnOffLeds = new System.Windows.Forms.CheckBox();
			this.grpAGResetAndPoweroff = new System.Windows.Forms.GroupBox();
			this.chkAGAllowPoweroff = new System.Windows.Forms.CheckBox();
			this.chkAGAllowReset = new System.Windows.Forms.CheckBox();
			this.tabAGsubTabMicrophoneSpeaker = new System.Windows.Forms.TabPage();
			this.dgvAGEventSignalization = new System.Windows.Forms.DataGridView();
			this.colAGEventsSignalization_Event = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAGEventsSignalization_Volume = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colAGEventsSignalization_Vibration = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.lblAGSignalEvents = new System.Windows.Forms.Label();
			this.tabAGsubTabDeviceParams = new System.Windows.Forms.TabControl();
			this.linkAGSpeakRestoreDefaults = new System.Windows.Forms.LinkLabel();
			this.tabAGsubTabAkcelerometr.SuspendLayout();
			this.grpAGDeviceParamsAkcelerometrDeviation.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrDeviationPositionZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrDeviationPositionX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrDeviationPositionY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrTiltPrealarm)).BeginInit();
			this.grpAGDeviceParamsAkcelerometrSensitivity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrImmobilityPerid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrMandownPrealarm)).BeginInit();
			this.tabAGsubTabAdvanced.SuspendLayout();
			this.grpAGDeviceParamsAdvancedOther.SuspendLayout();
			this.grpAGResetAndPoweroff.SuspendLayout();
			this.tabAGsubTabMicrophoneSpeaker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvAGEventSignalization)).BeginInit();
			this.tabAGsubTabDeviceParams.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridViewTextBoxColumn1
			// 
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewTextBoxColumn1.FillWeight = 150.7558F;
			this.dataGridViewTextBoxColumn1.HeaderText = "Zdarzenie";
			this.dataGridViewTextBoxColumn1.MaxInputLength = 15;
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn1.Width = 223;
			// 
			// dataGridViewCheckBoxColumn1
			// 
			this.dataGridViewCheckBoxColumn1.FillWeight = 76.14214F;
			this.dataGridViewCheckBoxColumn1.HeaderText = "Wibracja";
			this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
			this.dataGridViewCheckBoxColumn1.Width = 112;
			// 
			// tabAGsubTabAkcelerometr
			// 
			this.tabAGsubTabAkcelerometr.BackColor = System.Drawing.Color.Transparent;
			this.tabAGsubTabAkcelerometr.Controls.Add(this.grpAGDeviceParamsAkcelerometrDeviation);
			this.tabAGsubTabAkcelerometr.Controls.Add(this.grpAGDeviceParamsAkcelerometrSensitivity);
			this.tabAGsubTabAkcelerometr.Location = new System.Drawing.Point(4, 22);
			this.tabAGsubTabAkcelerometr.Name = "tabAGsubTabAkcelerometr";
			this.tabAGsubTabAkcelerometr.Padding = new System.Windows.Forms.Padding(3);
			this.tabAGsubTabAkcelerometr.Size = new System.Drawing.Size(618, 450);
			this.tabAGsubTabAkcelerometr.TabIndex = 4;
			this.tabAGsubTabAkcelerometr.Text = "Akcelerometr";
			this.tabAGsubTabAkcelerometr.UseVisualStyleBackColor = true;
			// 
			// grpAGDeviceParamsAkcelerometrDeviation
			// 
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.groupBox5);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.linkAGDeviceParamsAkcelerometrTILT);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.chkAGDeviceParamsAkcelerometrTILT);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.chkAGDeviceParamsAkcelerometrTiltPrealarm);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.cmbAGDeviceParamsAkcelerometrTILT);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.lblAGDeviceParamsAkcelerometrDeviationPosition);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.lblAGDeviceParamsAkcelerometrDeviationDeviationTime);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.lblAGDeviceParamsAkcelerometrTiltPrealarmTime);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.lblAGDeviceParamsAkcelerometrTiltPrealarm);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.lblAGDeviceParamsAkcelerometrDeviationDeviationTimeUnit);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit);
			this.grpAGDeviceParamsAkcelerometrDeviation.Controls.Add(this.nudAGDeviceParamsAkcelerometrTiltPrealarm);
			this.grpAGDeviceParamsAkcelerometrDeviation.Location = new System.Drawing.Point(19, 208);
			this.grpAGDeviceParamsAkcelerometrDeviation.Name = "grpAGDeviceParamsAkcelerometrDeviation";
			this.grpAGDeviceParamsAkcelerometrDeviation.Size = new System.Drawing.Size(574, 227);
			this.grpAGDeviceParamsAkcelerometrDeviation.TabIndex = 2;
			this.grpAGDeviceParamsAkcelerometrDeviation.TabStop = false;
			this.grpAGDeviceParamsAkcelerometrDeviation.Text = "Odchylenie od pozycji spoczynkowej generujące alarm TILT";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.lblAGDeviceParamsAkcelerometrDeviationPositionInfo);
			this.groupBox5.Controls.Add(this.nudAGDeviceParamsAkcelerometrDeviationPositionZ);
			this.groupBox5.Controls.Add(this.nudAGDeviceParamsAkcelerometrDeviationPositionX);
			this.groupBox5.Controls.Add(this.lblAGDeviceParamsAkcelerometrDeviationPositionX);
			this.groupBox5.Controls.Add(this.nudAGDeviceParamsAkcelerometrDeviationPositionY);
			this.groupBox5.Controls.Add(this.lblAGDeviceParamsAkcelerometrDeviationPositionY);
			this.groupBox5.Controls.Add(this.lblAGDeviceParamsAkcelerometrDeviationPositionZ);
			this.groupBox5.Location = new System.Drawing.Point(436, 50);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(118, 126);
			this.groupBox5.TabIndex = 0;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "ukryte";
			this.groupBox5.Visible = false;
			// 
			// lblAGDeviceParamsAkcelerometrDeviationPositionInfo
			// 
			this.lblAGDeviceParamsAkcelerometrDeviationPositionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblAGDeviceParamsAkcelerometrDeviationPositionInfo.Location = new System.Drawing.Point(6, 10);
			this.lblAGDeviceParamsAkcelerometrDeviationPositionInfo.Name = "lblAGDeviceParamsAkcelerometrDeviationPositionInfo";
			this.lblAGDeviceParamsAkcelerometrDeviationPositionInfo.Size = new System.Drawing.Size(106, 37);
			this.lblAGDeviceParamsAkcelerometrDeviationPositionInfo.TabIndex = 4;
			this.lblAGDeviceParamsAkcelerometrDeviationPositionInfo.Text = "(przyspieszenie na osiach względem G)";
			this.lblAGDeviceParamsAkcelerometrDeviationPositionInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblAGDeviceParamsAkcelerometrDeviationPositionInfo.Visible = false;
			// 
			// nudAGDeviceParamsAkcelerometrDeviationPositionZ
			// 
			this.nudAGDeviceParamsAkcelerometrDeviationPositionZ.DecimalPlaces = 4;
			this.nudAGDeviceParamsAkcelerometrDeviationPositionZ.Increment = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudAGDeviceParamsAkcelerometrDeviationPositionZ.Location = new System.Drawing.Point(38, 102);
			this.nudAGDeviceParamsAkcelerometrDeviationPositionZ.Maximum = new decimal(new int[] {
			32767,
			0,
			0,
			196608});
			this.nudAGDeviceParamsAkcelerometrDeviationPositionZ.Minimum = new decimal(new int[] {
			32768,
			0,
			0,
			-2147287040});
			this.nudAGDeviceParamsAkcelerometrDeviationPositionZ.Name = "nudAGDeviceParamsAkcelerometrDeviationPositionZ";
			this.nudAGDeviceParamsAkcelerometrDeviationPositionZ.Size = new System.Drawing.Size(58, 20);
			this.nudAGDeviceParamsAkcelerometrDeviationPositionZ.TabIndex = 5;
			this.nudAGDeviceParamsAkcelerometrDeviationPositionZ.Value = new decimal(new int[] {
			1,
			0,
			0,
			-2147483648});
			// 
			// nudAGDeviceParamsAkcelerometrDeviationPositionX
			// 
			this.nudAGDeviceParamsAkcelerometrDeviationPositionX.DecimalPlaces = 4;
			this.nudAGDeviceParamsAkcelerometrDeviationPositionX.Increment = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudAGDeviceParamsAkcelerometrDeviationPositionX.Location = new System.Drawing.Point(38, 50);
			this.nudAGDeviceParamsAkcelerometrDeviationPositionX.Maximum = new decimal(new int[] {
			32767,
			0,
			0,
			196608});
			this.nudAGDeviceParamsAkcelerometrDeviationPositionX.Minimum = new decimal(new int[] {
			32768,
			0,
			0,
			-2147287040});
			this.nudAGDeviceParamsAkcelerometrDeviationPositionX.Name = "nudAGDeviceParamsAkcelerometrDeviationPositionX";
			this.nudAGDeviceParamsAkcelerometrDeviationPositionX.Size = new System.Drawing.Size(58, 20);
			this.nudAGDeviceParamsAkcelerometrDeviationPositionX.TabIndex = 2;
			// 
			// lblAGDeviceParamsAkcelerometrDeviationPositionX
			// 
			this.lblAGDeviceParamsAkcelerometrDeviationPositionX.AutoSize = true;
			this.lblAGDeviceParamsAkcelerometrDeviationPositionX.Location = new System.Drawing.Point(15, 52);
			this.lblAGDeviceParamsAkcelerometrDeviationPositionX.Name = "lblAGDeviceParamsAkcelerometrDeviationPositionX";
			this.lblAGDeviceParamsAkcelerometrDeviationPositionX.Size = new System.Drawing.Size(17, 13);
			this.lblAGDeviceParamsAkcelerometrDeviationPositionX.TabIndex = 54;
			this.lblAGDeviceParamsAkcelerometrDeviationPositionX.Text = "X:";
			// 
			// nudAGDeviceParamsAkcelerometrDeviationPositionY
			// 
			this.nudAGDeviceParamsAkcelerometrDeviationPositionY.DecimalPlaces = 4;
			this.nudAGDeviceParamsAkcelerometrDeviationPositionY.Increment = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudAGDeviceParamsAkcelerometrDeviationPositionY.Location = new System.Drawing.Point(38, 76);
			this.nudAGDeviceParamsAkcelerometrDeviationPositionY.Maximum = new decimal(new int[] {
			32767,
			0,
			0,
			196608});
			this.nudAGDeviceParamsAkcelerometrDeviationPositionY.Minimum = new decimal(new int[] {
			32768,
			0,
			0,
			-2147287040});
			this.nudAGDeviceParamsAkcelerometrDeviationPositionY.Name = "nudAGDeviceParamsAkcelerometrDeviationPositionY";
			this.nudAGDeviceParamsAkcelerometrDeviationPositionY.Size = new System.Drawing.Size(58, 20);
			this.nudAGDeviceParamsAkcelerometrDeviationPositionY.TabIndex = 4;
			// 
			// lblAGDeviceParamsAkcelerometrDeviationPositionY
			// 
			this.lblAGDeviceParamsAkcelerometrDeviationPositionY.AutoSize = true;
			this.lblAGDeviceParamsAkcelerometrDeviationPositionY.Location = new System.Drawing.Point(15, 77);
			this.lblAGDeviceParamsAkcelerometrDeviationPositionY.Name = "lblAGDeviceParamsAkcelerometrDeviationPositionY";
			this.lblAGDeviceParamsAkcelerometrDeviationPositionY.Size = new System.Drawing.Size(17, 13);
			this.lblAGDeviceParamsAkcelerometrDeviationPositionY.TabIndex = 3;
			this.lblAGDeviceParamsAkcelerometrDeviationPositionY.Text = "Y:";
			// 
			// lblAGDeviceParamsAkcelerometrDeviationPositionZ
			// 
			this.lblAGDeviceParamsAkcelerometrDeviationPositionZ.AutoSize = true;
			this.lblAGDeviceParamsAkcelerometrDeviationPositionZ.Location = new System.Drawing.Point(15, 104);
			this.lblAGDeviceParamsAkcelerometrDeviationPositionZ.Name = "lblAGDeviceParamsAkcelerometrDeviationPositionZ";
			this.lblAGDeviceParamsAkcelerometrDeviationPositionZ.Size = new System.Drawing.Size(17, 13);
			this.lblAGDeviceParamsAkcelerometrDeviationPositionZ.TabIndex = 58;
			this.lblAGDeviceParamsAkcelerometrDeviationPositionZ.Text = "Z:";
			// 
			// linkAGDeviceParamsAkcelerometrTILT
			// 
			this.linkAGDeviceParamsAkcelerometrTILT.Location = new System.Drawing.Point(241, 25);
			this.linkAGDeviceParamsAkcelerometrTILT.Name = "linkAGDeviceParamsAkcelerometrTILT";
			this.linkAGDeviceParamsAkcelerometrTILT.Size = new System.Drawing.Size(313, 13);
			this.linkAGDeviceParamsAkcelerometrTILT.TabIndex = 2;
			this.linkAGDeviceParamsAkcelerometrTILT.TabStop = true;
			this.linkAGDeviceParamsAkcelerometrTILT.Text = "Sprawdź ustawienia monitoringu wykrywania odchylenia";
			this.linkAGDeviceParamsAkcelerometrTILT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkAGDeviceParamsAkcelerometrTILT
			// 
			this.chkAGDeviceParamsAkcelerometrTILT.BackColor = System.Drawing.Color.Transparent;
			this.chkAGDeviceParamsAkcelerometrTILT.Checked = true;
			this.chkAGDeviceParamsAkcelerometrTILT.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAGDeviceParamsAkcelerometrTILT.Location = new System.Drawing.Point(35, 23);
			this.chkAGDeviceParamsAkcelerometrTILT.Name = "chkAGDeviceParamsAkcelerometrTILT";
			this.chkAGDeviceParamsAkcelerometrTILT.Size = new System.Drawing.Size(200, 17);
			this.chkAGDeviceParamsAkcelerometrTILT.TabIndex = 1;
			this.chkAGDeviceParamsAkcelerometrTILT.Text = "Włącz funkcję TILT";
			this.chkAGDeviceParamsAkcelerometrTILT.UseVisualStyleBackColor = false;
			this.chkAGDeviceParamsAkcelerometrTILT.CheckedChanged += new System.EventHandler(this.chkAGDeviceParamsAkcelerometrTILT_CheckedChanged);
			// 
			// chkAGDeviceParamsAkcelerometrTiltPrealarm
			// 
			this.chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked = true;
			this.chkAGDeviceParamsAkcelerometrTiltPrealarm.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAGDeviceParamsAkcelerometrTiltPrealarm.Location = new System.Drawing.Point(244, 149);
			this.chkAGDeviceParamsAkcelerometrTiltPrealarm.Name = "chkAGDeviceParamsAkcelerometrTiltPrealarm";
			this.chkAGDeviceParamsAkcelerometrTiltPrealarm.Size = new System.Drawing.Size(23, 24);
			this.chkAGDeviceParamsAkcelerometrTiltPrealarm.TabIndex = 5;
			this.chkAGDeviceParamsAkcelerometrTiltPrealarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkAGDeviceParamsAkcelerometrTiltPrealarm.UseVisualStyleBackColor = true;
			this.chkAGDeviceParamsAkcelerometrTiltPrealarm.CheckedChanged += new System.EventHandler(this.chkAGDeviceParamsAkcelerometrTiltPrealarm_CheckedChanged);
			// 
			// cmbAGDeviceParamsAkcelerometrTILT
			// 
			this.cmbAGDeviceParamsAkcelerometrTILT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAGDeviceParamsAkcelerometrTILT.FormattingEnabled = true;
			this.cmbAGDeviceParamsAkcelerometrTILT.Items.AddRange(new object[] {
			"Poziomo, przyciskami do góry",
			"Poziomo, przyciskami do dołu",
			"Pionowo, przyciskami do góry",
			"Pionowo, przyciskami do dołu",
			"Dowolny"});
			this.cmbAGDeviceParamsAkcelerometrTILT.Location = new System.Drawing.Point(241, 46);
			this.cmbAGDeviceParamsAkcelerometrTILT.Name = "cmbAGDeviceParamsAkcelerometrTILT";
			this.cmbAGDeviceParamsAkcelerometrTILT.Size = new System.Drawing.Size(170, 21);
			this.cmbAGDeviceParamsAkcelerometrTILT.TabIndex = 3;
			this.cmbAGDeviceParamsAkcelerometrTILT.SelectedIndexChanged += new System.EventHandler(this.cmbAGDeviceParamsAkcelerometrTILT_SelectedIndexChanged);
			// 
			// lblAGDeviceParamsAkcelerometrDeviationPosition
			// 
			this.lblAGDeviceParamsAkcelerometrDeviationPosition.Location = new System.Drawing.Point(82, 50);
			this.lblAGDeviceParamsAkcelerometrDeviationPosition.Name = "lblAGDeviceParamsAkcelerometrDeviationPosition";
			this.lblAGDeviceParamsAkcelerometrDeviationPosition.Size = new System.Drawing.Size(142, 13);
			this.lblAGDeviceParamsAkcelerometrDeviationPosition.TabIndex = 0;
			this.lblAGDeviceParamsAkcelerometrDeviationPosition.Text = "Pozycja spoczynkowa";
			this.lblAGDeviceParamsAkcelerometrDeviationPosition.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAGDeviceParamsAkcelerometrDeviationDeviationTime
			// 
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTime.Location = new System.Drawing.Point(82, 109);
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTime.Name = "lblAGDeviceParamsAkcelerometrDeviationDeviationTime";
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTime.Size = new System.Drawing.Size(142, 13);
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTime.TabIndex = 0;
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTime.Text = "Czas odchylenia";
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAGDeviceParamsAkcelerometrTiltPrealarmTime
			// 
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTime.Location = new System.Drawing.Point(9, 184);
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTime.Name = "lblAGDeviceParamsAkcelerometrTiltPrealarmTime";
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTime.Size = new System.Drawing.Size(215, 33);
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTime.TabIndex = 0;
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTime.Text = "Czas odchylenia po którym zostanie zasygnalizowany prealarm";
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAGDeviceParamsAkcelerometrTiltPrealarm
			// 
			this.lblAGDeviceParamsAkcelerometrTiltPrealarm.Location = new System.Drawing.Point(9, 147);
			this.lblAGDeviceParamsAkcelerometrTiltPrealarm.Name = "lblAGDeviceParamsAkcelerometrTiltPrealarm";
			this.lblAGDeviceParamsAkcelerometrTiltPrealarm.Size = new System.Drawing.Size(218, 29);
			this.lblAGDeviceParamsAkcelerometrTiltPrealarm.TabIndex = 0;
			this.lblAGDeviceParamsAkcelerometrTiltPrealarm.Text = "Prealarm (sygnalizacja dźwiekowa przed właściwym alarmem) ";
			this.lblAGDeviceParamsAkcelerometrTiltPrealarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAGDeviceParamsAkcelerometrDeviationDeviationTimeUnit
			// 
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTimeUnit.Location = new System.Drawing.Point(320, 108);
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTimeUnit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTimeUnit.Name = "lblAGDeviceParamsAkcelerometrDeviationDeviationTimeUnit";
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTimeUnit.Size = new System.Drawing.Size(28, 15);
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTimeUnit.TabIndex = 49;
			this.lblAGDeviceParamsAkcelerometrDeviationDeviationTimeUnit.Text = "[s]";
			// 
			// nudAGDeviceParamsAkcelerometrDeviationDeviationTime
			// 
			this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Increment = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Location = new System.Drawing.Point(241, 105);
			this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Maximum = new decimal(new int[] {
			15552000,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Minimum = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Name = "nudAGDeviceParamsAkcelerometrDeviationDeviationTime";
			this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Size = new System.Drawing.Size(79, 20);
			this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime.TabIndex = 4;
			this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Value = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime.ValueChanged += new System.EventHandler(this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime_ValueChanged);
			// 
			// lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit
			// 
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit.Location = new System.Drawing.Point(320, 193);
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit.Name = "lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit";
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit.Size = new System.Drawing.Size(28, 15);
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit.TabIndex = 47;
			this.lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit.Text = "[s]";
			// 
			// nudAGDeviceParamsAkcelerometrTiltPrealarm
			// 
			this.nudAGDeviceParamsAkcelerometrTiltPrealarm.Increment = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrTiltPrealarm.Location = new System.Drawing.Point(241, 190);
			this.nudAGDeviceParamsAkcelerometrTiltPrealarm.Maximum = new decimal(new int[] {
			15552000,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrTiltPrealarm.Minimum = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrTiltPrealarm.Name = "nudAGDeviceParamsAkcelerometrTiltPrealarm";
			this.nudAGDeviceParamsAkcelerometrTiltPrealarm.Size = new System.Drawing.Size(79, 20);
			this.nudAGDeviceParamsAkcelerometrTiltPrealarm.TabIndex = 6;
			this.nudAGDeviceParamsAkcelerometrTiltPrealarm.Value = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrTiltPrealarm.ValueChanged += new System.EventHandler(this.nudAGDeviceParamsAkcelerometrTiltPrealarm_ValueChanged);
			// 
			// grpAGDeviceParamsAkcelerometrSensitivity
			// 
			this.grpAGDeviceParamsAkcelerometrSensitivity.Controls.Add(this.agMandownSensitivityControl1);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Controls.Add(this.linkAGDeviceParamsAkcelerometrMANDOWN);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Controls.Add(this.nudAGDeviceParamsAkcelerometrImmobilityPerid);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Controls.Add(this.chkAGDeviceParamsAkcelerometrMandownPrealarm);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Controls.Add(this.chkAGDeviceParamsAkcelerometrMANDOWN);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Controls.Add(this.lblAGDeviceParamsAkcelerometrMandownPrealarmTime);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Controls.Add(this.lblAGDeviceParamsAkcelerometrMandownPrealarm);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Controls.Add(this.lblAGDeviceParamsAkcelerometrImmobilityPerid);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Controls.Add(this.lblAGDeviceParamsAkcelerometrImmobilityPeridUnit);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Controls.Add(this.lblAGDeviceParamsAkcelerometrMandownPrealarmTimeUnit);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Controls.Add(this.nudAGDeviceParamsAkcelerometrMandownPrealarm);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Location = new System.Drawing.Point(19, 5);
			this.grpAGDeviceParamsAkcelerometrSensitivity.Name = "grpAGDeviceParamsAkcelerometrSensitivity";
			this.grpAGDeviceParamsAkcelerometrSensitivity.Size = new System.Drawing.Size(574, 200);
			this.grpAGDeviceParamsAkcelerometrSensitivity.TabIndex = 1;
			this.grpAGDeviceParamsAkcelerometrSensitivity.TabStop = false;
			this.grpAGDeviceParamsAkcelerometrSensitivity.Text = "Konfiguracja Mandown";
			// 
			// agMandownSensitivityControl1
			// 
			this.agMandownSensitivityControl1.InfoTextControl = "Czułość";
			this.agMandownSensitivityControl1.InfoTextCustomMode = "Dowolna";
			this.agMandownSensitivityControl1.InfoTextDefaultMode = "Domyślna";
			this.agMandownSensitivityControl1.InfoTextUnit = "[mG]";
			this.agMandownSensitivityControl1.Location = new System.Drawing.Point(6, 146);
			this.agMandownSensitivityControl1.Name = "agMandownSensitivityControl1";
			this.agMandownSensitivityControl1.Size = new System.Drawing.Size(562, 50);
			this.agMandownSensitivityControl1.TabIndex = 6;
			this.agMandownSensitivityControl1.Value = ((ushort)(1));
			// 
			// linkAGDeviceParamsAkcelerometrMANDOWN
			// 
			this.linkAGDeviceParamsAkcelerometrMANDOWN.Location = new System.Drawing.Point(241, 20);
			this.linkAGDeviceParamsAkcelerometrMANDOWN.Name = "linkAGDeviceParamsAkcelerometrMANDOWN";
			this.linkAGDeviceParamsAkcelerometrMANDOWN.Size = new System.Drawing.Size(313, 23);
			this.linkAGDeviceParamsAkcelerometrMANDOWN.TabIndex = 2;
			this.linkAGDeviceParamsAkcelerometrMANDOWN.TabStop = true;
			this.linkAGDeviceParamsAkcelerometrMANDOWN.Text = "Sprawdź ustawienia monitoringu funkcji Mandown";
			this.linkAGDeviceParamsAkcelerometrMANDOWN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudAGDeviceParamsAkcelerometrImmobilityPerid
			// 
			this.nudAGDeviceParamsAkcelerometrImmobilityPerid.Increment = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrImmobilityPerid.Location = new System.Drawing.Point(241, 51);
			this.nudAGDeviceParamsAkcelerometrImmobilityPerid.Maximum = new decimal(new int[] {
			15552000,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrImmobilityPerid.Minimum = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrImmobilityPerid.Name = "nudAGDeviceParamsAkcelerometrImmobilityPerid";
			this.nudAGDeviceParamsAkcelerometrImmobilityPerid.Size = new System.Drawing.Size(79, 20);
			this.nudAGDeviceParamsAkcelerometrImmobilityPerid.TabIndex = 3;
			this.nudAGDeviceParamsAkcelerometrImmobilityPerid.Value = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrImmobilityPerid.ValueChanged += new System.EventHandler(this.nudAGDeviceParamsAkcelerometrImmobilityPerid_ValueChanged);
			// 
			// chkAGDeviceParamsAkcelerometrMandownPrealarm
			// 
			this.chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked = true;
			this.chkAGDeviceParamsAkcelerometrMandownPrealarm.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAGDeviceParamsAkcelerometrMandownPrealarm.Location = new System.Drawing.Point(241, 84);
			this.chkAGDeviceParamsAkcelerometrMandownPrealarm.Name = "chkAGDeviceParamsAkcelerometrMandownPrealarm";
			this.chkAGDeviceParamsAkcelerometrMandownPrealarm.Size = new System.Drawing.Size(23, 24);
			this.chkAGDeviceParamsAkcelerometrMandownPrealarm.TabIndex = 4;
			this.chkAGDeviceParamsAkcelerometrMandownPrealarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkAGDeviceParamsAkcelerometrMandownPrealarm.UseVisualStyleBackColor = true;
			this.chkAGDeviceParamsAkcelerometrMandownPrealarm.CheckedChanged += new System.EventHandler(this.chkAGDeviceParamsAkcelerometrMandownPrealarm_CheckedChanged);
			// 
			// chkAGDeviceParamsAkcelerometrMANDOWN
			// 
			this.chkAGDeviceParamsAkcelerometrMANDOWN.BackColor = System.Drawing.Color.Transparent;
			this.chkAGDeviceParamsAkcelerometrMANDOWN.Checked = true;
			this.chkAGDeviceParamsAkcelerometrMANDOWN.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAGDeviceParamsAkcelerometrMANDOWN.Location = new System.Drawing.Point(35, 23);
			this.chkAGDeviceParamsAkcelerometrMANDOWN.Name = "chkAGDeviceParamsAkcelerometrMANDOWN";
			this.chkAGDeviceParamsAkcelerometrMANDOWN.Size = new System.Drawing.Size(200, 17);
			this.chkAGDeviceParamsAkcelerometrMANDOWN.TabIndex = 1;
			this.chkAGDeviceParamsAkcelerometrMANDOWN.Text = "Włącz funkcję Mandown";
			this.chkAGDeviceParamsAkcelerometrMANDOWN.UseVisualStyleBackColor = false;
			this.chkAGDeviceParamsAkcelerometrMANDOWN.CheckedChanged += new System.EventHandler(this.chkAGDeviceParamsAkcelerometrMANDOWN_CheckedChanged);
			// 
			// lblAGDeviceParamsAkcelerometrMandownPrealarmTime
			// 
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTime.Location = new System.Drawing.Point(9, 116);
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTime.Name = "lblAGDeviceParamsAkcelerometrMandownPrealarmTime";
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTime.Size = new System.Drawing.Size(215, 33);
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTime.TabIndex = 0;
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTime.Text = "Czas bezruchu po którym zostanie zasygnalizowany prealarm";
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAGDeviceParamsAkcelerometrMandownPrealarm
			// 
			this.lblAGDeviceParamsAkcelerometrMandownPrealarm.Location = new System.Drawing.Point(6, 82);
			this.lblAGDeviceParamsAkcelerometrMandownPrealarm.Name = "lblAGDeviceParamsAkcelerometrMandownPrealarm";
			this.lblAGDeviceParamsAkcelerometrMandownPrealarm.Size = new System.Drawing.Size(218, 29);
			this.lblAGDeviceParamsAkcelerometrMandownPrealarm.TabIndex = 0;
			this.lblAGDeviceParamsAkcelerometrMandownPrealarm.Text = "Prealarm (sygnalizacja dźwiekowa przed właściwym alarmem) ";
			this.lblAGDeviceParamsAkcelerometrMandownPrealarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAGDeviceParamsAkcelerometrImmobilityPerid
			// 
			this.lblAGDeviceParamsAkcelerometrImmobilityPerid.Location = new System.Drawing.Point(45, 47);
			this.lblAGDeviceParamsAkcelerometrImmobilityPerid.Name = "lblAGDeviceParamsAkcelerometrImmobilityPerid";
			this.lblAGDeviceParamsAkcelerometrImmobilityPerid.Size = new System.Drawing.Size(179, 29);
			this.lblAGDeviceParamsAkcelerometrImmobilityPerid.TabIndex = 0;
			this.lblAGDeviceParamsAkcelerometrImmobilityPerid.Text = "Czas bezruchu po którym zostanie wygenerowany alarm";
			this.lblAGDeviceParamsAkcelerometrImmobilityPerid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAGDeviceParamsAkcelerometrImmobilityPeridUnit
			// 
			this.lblAGDeviceParamsAkcelerometrImmobilityPeridUnit.Location = new System.Drawing.Point(320, 54);
			this.lblAGDeviceParamsAkcelerometrImmobilityPeridUnit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblAGDeviceParamsAkcelerometrImmobilityPeridUnit.Name = "lblAGDeviceParamsAkcelerometrImmobilityPeridUnit";
			this.lblAGDeviceParamsAkcelerometrImmobilityPeridUnit.Size = new System.Drawing.Size(28, 15);
			this.lblAGDeviceParamsAkcelerometrImmobilityPeridUnit.TabIndex = 0;
			this.lblAGDeviceParamsAkcelerometrImmobilityPeridUnit.Text = "[s]";
			// 
			// lblAGDeviceParamsAkcelerometrMandownPrealarmTimeUnit
			// 
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTimeUnit.Location = new System.Drawing.Point(320, 125);
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTimeUnit.Name = "lblAGDeviceParamsAkcelerometrMandownPrealarmTimeUnit";
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTimeUnit.Size = new System.Drawing.Size(28, 15);
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTimeUnit.TabIndex = 0;
			this.lblAGDeviceParamsAkcelerometrMandownPrealarmTimeUnit.Text = "[s]";
			// 
			// nudAGDeviceParamsAkcelerometrMandownPrealarm
			// 
			this.nudAGDeviceParamsAkcelerometrMandownPrealarm.Increment = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrMandownPrealarm.Location = new System.Drawing.Point(241, 122);
			this.nudAGDeviceParamsAkcelerometrMandownPrealarm.Maximum = new decimal(new int[] {
			15552000,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrMandownPrealarm.Minimum = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrMandownPrealarm.Name = "nudAGDeviceParamsAkcelerometrMandownPrealarm";
			this.nudAGDeviceParamsAkcelerometrMandownPrealarm.Size = new System.Drawing.Size(79, 20);
			this.nudAGDeviceParamsAkcelerometrMandownPrealarm.TabIndex = 5;
			this.nudAGDeviceParamsAkcelerometrMandownPrealarm.Value = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.nudAGDeviceParamsAkcelerometrMandownPrealarm.ValueChanged += new System.EventHandler(this.nudAGDeviceParamsAkcelerometrMandownPrealarm_ValueChanged);
			// 
			// tabAGsubTabAdvanced
			// 
			this.tabAGsubTabAdvanced.Controls.Add(this.grpAGDeviceParamsAdvancedOther);
			this.tabAGsubTabAdvanced.Controls.Add(this.grpAGResetAndPoweroff);
			this.tabAGsubTabAdvanced.Location = new System.Drawing.Point(4, 22);
			this.tabAGsubTabAdvanced.Name = "tabAGsubTabAdvanced";
			this.tabAGsubTabAdvanced.Padding = new System.Windows.Forms.Padding(3);
			this.tabAGsubTabAdvanced.Size = new System.Drawing.Size(618, 450);
			this.tabAGsubTabAdvanced.TabIndex = 3;
			this.tabAGsubTabAdvanced.Text = "Zaawansowane";
			this.tabAGsubTabAdvanced.UseVisualStyleBackColor = true;
			// 
			// grpAGDeviceParamsAdvancedOther
			// 
			this.grpAGDeviceParamsAdvancedOther.Controls.Add(this.chkAGDeviceParamsAdvancedOtherSignalServerLost);
			this.grpAGDeviceParamsAdvancedOther.Controls.Add(this.chkAGDeviceParamsAdvancedOtherTurnOffLeds);
			this.grpAGDeviceParamsAdvancedOther.Location = new System.Drawing.Point(59, 190);
			this.grpAGDeviceParamsAdvancedOther.Name = "grpAGDeviceParamsAdvancedOther";
			this.grpAGDeviceParamsAdvancedOther.Size = new System.Drawing.Size(495, 130);
			this.grpAGDeviceParamsAdvancedOther.TabIndex = 2;
			this.grpAGDeviceParamsAdvancedOther.TabStop = false;
			this.grpAGDeviceParamsAdvancedOther.Text = "Inne";
			// 
			// chkAGDeviceParamsAdvancedOtherSignalServerLost
			// 
			this.chkAGDeviceParamsAdvancedOtherSignalServerLost.AutoSize = true;
			this.chkAGDeviceParamsAdvancedOtherSignalServerLost.Location = new System.Drawing.Point(29, 75);
			this.chkAGDeviceParamsAdvancedOtherSignalServerLost.Name = "chkAGDeviceParamsAdvancedOtherSignalServerLost";
			this.chkAGDeviceParamsAdvancedOtherSignalServerLost.Size = new System.Drawing.Size(282, 17);
			this.chkAGDeviceParamsAdvancedOtherSignalServerLost.TabIndex = 2;
			this.chkAGDeviceParamsAdvancedOtherSignalServerLost.Text = "Sygnalizuj dźwiękiem zerwanie połączenia z serwerem";
			this.chkAGDeviceParamsAdvancedOtherSignalServerLost.UseVisualStyleBackColor = true;
			// 
			// chkAGDeviceParamsAdvancedOtherTurnOffLeds
			// 
			this.chkAGDeviceParamsAdvancedOtherTurnOffLeds.AutoSize = true;
			this.chkAGDeviceParamsAdvancedOtherTurnOffLeds.Location = new System.Drawing.Point(29, 37);
			this.chkAGDeviceParamsAdvancedOtherTurnOffLeds.Name = "chkAGDeviceParamsAdvancedOtherTurnOffLeds";
			this.chkAGDeviceParamsAdvancedOtherTurnOffLeds.Size = new System.Drawing.Size(325, 17);
			this.chkAGDeviceParamsAdvancedOtherTurnOffLeds.TabIndex = 1;
			this.chkAGDeviceParamsAdvancedOtherTurnOffLeds.Text = "Wyłącz sygnalizację diodami LED gdy urządzenie w ładowarce";
			this.chkAGDeviceParamsAdvancedOtherTurnOffLeds.UseVisualStyleBackColor = true;
			// 
			// grpAGResetAndPoweroff
			// 
			this.grpAGResetAndPoweroff.Controls.Add(this.chkAGAllowPoweroff);
			this.grpAGResetAndPoweroff.Controls.Add(this.chkAGAllowReset);
			this.grpAGResetAndPoweroff.Location = new System.Drawing.Point(59, 42);
			this.grpAGResetAndPoweroff.Name = "grpAGResetAndPoweroff";
			this.grpAGResetAndPoweroff.Size = new System.Drawing.Size(495, 130);
			this.grpAGResetAndPoweroff.TabIndex = 1;
			this.grpAGResetAndPoweroff.TabStop = false;
			this.grpAGResetAndPoweroff.Text = "Resetowanie i wyłączanie";
			// 
			// chkAGAllowPoweroff
			// 
			this.chkAGAllowPoweroff.AutoSize = true;
			this.chkAGAllowPoweroff.Location = new System.Drawing.Point(29, 75);
			this.chkAGAllowPoweroff.Name = "chkAGAllowPoweroff";
			this.chkAGAllowPoweroff.Size = new System.Drawing.Size(429, 17);
			this.chkAGAllowPoweroff.TabIndex = 2;
			this.chkAGAllowPoweroff.Text = "Zezwalaj na wyłączanie urządzenia przy pomocy odpowiedniej kombinacji przycisków\r\n";
			this.chkAGAllowPoweroff.UseVisualStyleBackColor = true;
			// 
			// chkAGAllowReset
			// 
			this.chkAGAllowReset.AutoSize = true;
			this.chkAGAllowReset.Location = new System.Drawing.Point(29, 37);
			this.chkAGAllowReset.Name = "chkAGAllowReset";
			this.chkAGAllowReset.Size = new System.Drawing.Size(426, 17);
			this.chkAGAllowReset.TabIndex = 1;
			this.chkAGAllowReset.Text = "Zezwalaj na restowanie urządzenia przy pomocy odpowiedniej kombinacji przycisków";
			this.chkAGAllowReset.UseVisualStyleBackColor = true;
			// 
			// tabAGsubTabMicrophoneSpeaker
			// 
			this.tabAGsubTabMicrophoneSpeaker.BackColor = System.Drawing.Color.Transparent;
			this.tabAGsubTabMicrophoneSpeaker.Controls.Add(this.linkAGSpeakRestoreDefaults);
			this.tabAGsubTabMicrophoneSpeaker.Controls.Add(this.dgvAGEventSignalization);
			this.tabAGsubTabMicrophoneSpeaker.Controls.Add(this.lblAGSignalEvents);
			this.tabAGsubTabMicrophoneSpeaker.Location = new System.Drawing.Point(4, 22);
			this.tabAGsubTabMicrophoneSpeaker.Name = "tabAGsubTabMicrophoneSpeaker";
			this.tabAGsubTabMicrophoneSpeaker.Padding = new System.Windows.Forms.Padding(3);
			this.tabAGsubTabMicrophoneSpeaker.Size = new System.Drawing.Size(618, 450);
			this.tabAGsubTabMicrophoneSpeaker.TabIndex = 1;
			this.tabAGsubTabMicrophoneSpeaker.Text = "Głośnik";
			this.tabAGsubTabMicrophoneSpeaker.UseVisualStyleBackColor = true;
			// 
			// dgvAGEventSignalization
			// 
			this.dgvAGEventSignalization.AllowUserToAddRows = false;
			this.dgvAGEventSignalization.AllowUserToDeleteRows = false;
			this.dgvAGEventSignalization.AllowUserToResizeColumns = false;
			this.dgvAGEventSignalization.AllowUserToResizeRows = false;
			this.dgvAGEventSignalization.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvAGEventSignalization.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvAGEventSignalization.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvAGEventSignalization.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colAGEventsSignalization_Event,
			this.colAGEventsSignalization_Volume,
			this.colAGEventsSignalization_Vibration});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvAGEventSignalization.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvAGEventSignalization.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvAGEventSignalization.Location = new System.Drawing.Point(84, 122);
			this.dgvAGEventSignalization.Name = "dgvAGEventSignalization";
			this.dgvAGEventSignalization.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvAGEventSignalization.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvAGEventSignalization.RowHeadersVisible = false;
			this.dgvAGEventSignalization.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvAGEventSignalization.RowTemplate.Height = 24;
			this.dgvAGEventSignalization.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvAGEventSignalization.Size = new System.Drawing.Size(446, 145);
			this.dgvAGEventSignalization.TabIndex = 3;
			// 
			// colAGEventsSignalization_Event
			// 
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.colAGEventsSignalization_Event.DefaultCellStyle = dataGridViewCellStyle5;
			this.colAGEventsSignalization_Event.FillWeight = 150.7558F;
			this.colAGEventsSignalization_Event.HeaderText = "Zdarzenie";
			this.colAGEventsSignalization_Event.MaxInputLength = 15;
			this.colAGEventsSignalization_Event.Name = "colAGEventsSignalization_Event";
			this.colAGEventsSignalization_Event.ReadOnly = true;
			this.colAGEventsSignalization_Event.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colAGEventsSignalization_Event.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colAGEventsSignalization_Volume
			// 
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.colAGEventsSignalization_Volume.DefaultCellStyle = dataGridViewCellStyle6;
			this.colAGEventsSignalization_Volume.FillWeight = 73.10207F;
			this.colAGEventsSignalization_Volume.HeaderText = "Głośność";
			this.colAGEventsSignalization_Volume.Name = "colAGEventsSignalization_Volume";
			this.colAGEventsSignalization_Volume.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// colAGEventsSignalization_Vibration
			// 
			this.colAGEventsSignalization_Vibration.FillWeight = 76.14214F;
			this.colAGEventsSignalization_Vibration.HeaderText = "Wibracja";
			this.colAGEventsSignalization_Vibration.Name = "colAGEventsSignalization_Vibration";
			// 
			// lblAGSignalEvents
			// 
			this.lblAGSignalEvents.Location = new System.Drawing.Point(26, 97);
			this.lblAGSignalEvents.Name = "lblAGSignalEvents";
			this.lblAGSignalEvents.Size = new System.Drawing.Size(206, 22);
			this.lblAGSignalEvents.TabIndex = 0;
			this.lblAGSignalEvents.Text = "Sygnalizacja zdarzeń";
			// 
			// tabAGsubTabDeviceParams
			// 
			this.tabAGsubTabDeviceParams.Controls.Add(this.tabAGsubTabAkcelerometr);
			this.tabAGsubTabDeviceParams.Controls.Add(this.tabAGsubTabMicrophoneSpeaker);
			this.tabAGsubTabDeviceParams.Controls.Add(this.tabAGsubTabAdvanced);
			this.tabAGsubTabDeviceParams.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabAGsubTabDeviceParams.Location = new System.Drawing.Point(0, 0);
			this.tabAGsubTabDeviceParams.Name = "tabAGsubTabDeviceParams";
			this.tabAGsubTabDeviceParams.SelectedIndex = 0;
			this.tabAGsubTabDeviceParams.Size = new System.Drawing.Size(626, 476);
			this.tabAGsubTabDeviceParams.TabIndex = 148;
			// 
			// linkAGSpeakRestoreDefaults
			// 
			this.linkAGSpeakRestoreDefaults.AutoSize = true;
			this.linkAGSpeakRestoreDefaults.Location = new System.Drawing.Point(491, 279);
			this.linkAGSpeakRestoreDefaults.Name = "linkAGSpeakRestoreDefaults";
			this.linkAGSpeakRestoreDefaults.Size = new System.Drawing.Size(97, 13);
			this.linkAGSpeakRestoreDefaults.TabIndex = 4;
			this.linkAGSpeakRestoreDefaults.TabStop = true;
			this.linkAGSpeakRestoreDefaults.Text = "Przywróć domyślne";
			this.linkAGSpeakRestoreDefaults.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAGSpeakRestoreDefaults_LinkClicked);
			// 
			// ActiveTrackBPDeviceParametersTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tabAGsubTabDeviceParams);
			this.Name = "ActiveTrackBPDeviceParametersTab";
			this.Size = new System.Drawing.Size(626, 476);
			this.tabAGsubTabAkcelerometr.ResumeLayout(false);
			this.grpAGDeviceParamsAkcelerometrDeviation.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrDeviationPositionZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrDeviationPositionX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrDeviationPositionY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrDeviationDeviationTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrTiltPrealarm)).EndInit();
			this.grpAGDeviceParamsAkcelerometrSensitivity.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrImmobilityPerid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAGDeviceParamsAkcelerometrMandownPrealarm)).EndInit();
			this.tabAGsubTabAdvanced.ResumeLayout(false);
			this.grpAGDeviceParamsAdvancedOther.ResumeLayout(false);
			this.grpAGDeviceParamsAdvancedOther.PerformLayout();
			this.grpAGResetAndPoweroff.ResumeLayout(false);
			this.grpAGResetAndPoweroff.PerformLayout();
			this.tabAGsubTabMicrophoneSpeaker.ResumeLayout(false);
			this.tabAGsubTabMicrophoneSpeaker.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvAGEventSignalization)).EndInit();
			this.tabAGsubTabDeviceParams.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
		private System.Windows.Forms.TabPage tabAGsubTabAkcelerometr;
		private System.Windows.Forms.GroupBox grpAGDeviceParamsAkcelerometrDeviation;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrDeviationPositionInfo;
		private System.Windows.Forms.NumericUpDown nudAGDeviceParamsAkcelerometrDeviationPositionX;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrDeviationPositionX;
		private System.Windows.Forms.NumericUpDown nudAGDeviceParamsAkcelerometrDeviationPositionY;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrDeviationPositionY;
		private System.Windows.Forms.NumericUpDown nudAGDeviceParamsAkcelerometrDeviationPositionZ;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrDeviationPositionZ;
		private System.Windows.Forms.LinkLabel linkAGDeviceParamsAkcelerometrTILT;
		private System.Windows.Forms.CheckBox chkAGDeviceParamsAkcelerometrTILT;
		private System.Windows.Forms.CheckBox chkAGDeviceParamsAkcelerometrTiltPrealarm;
		private System.Windows.Forms.ComboBox cmbAGDeviceParamsAkcelerometrTILT;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrDeviationPosition;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrDeviationDeviationTime;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrTiltPrealarmTime;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrTiltPrealarm;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrDeviationDeviationTimeUnit;
		private System.Windows.Forms.NumericUpDown nudAGDeviceParamsAkcelerometrDeviationDeviationTime;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrTiltPrealarmTimeUnit;
		private System.Windows.Forms.NumericUpDown nudAGDeviceParamsAkcelerometrTiltPrealarm;
		private System.Windows.Forms.GroupBox grpAGDeviceParamsAkcelerometrSensitivity;
		private Configurator.Tabs.AG.AGMandownSensitivityControl agMandownSensitivityControl1;
		private System.Windows.Forms.LinkLabel linkAGDeviceParamsAkcelerometrMANDOWN;
		private System.Windows.Forms.NumericUpDown nudAGDeviceParamsAkcelerometrImmobilityPerid;
		private System.Windows.Forms.CheckBox chkAGDeviceParamsAkcelerometrMandownPrealarm;
		private System.Windows.Forms.CheckBox chkAGDeviceParamsAkcelerometrMANDOWN;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrMandownPrealarmTime;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrMandownPrealarm;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrImmobilityPerid;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrImmobilityPeridUnit;
		private System.Windows.Forms.Label lblAGDeviceParamsAkcelerometrMandownPrealarmTimeUnit;
		private System.Windows.Forms.NumericUpDown nudAGDeviceParamsAkcelerometrMandownPrealarm;
		private System.Windows.Forms.TabPage tabAGsubTabAdvanced;
		private System.Windows.Forms.GroupBox grpAGDeviceParamsAdvancedOther;
		private System.Windows.Forms.CheckBox chkAGDeviceParamsAdvancedOtherSignalServerLost;
		private System.Windows.Forms.CheckBox chkAGDeviceParamsAdvancedOtherTurnOffLeds;
		private System.Windows.Forms.GroupBox grpAGResetAndPoweroff;
		private System.Windows.Forms.CheckBox chkAGAllowPoweroff;
		private System.Windows.Forms.CheckBox chkAGAllowReset;
		private System.Windows.Forms.TabPage tabAGsubTabMicrophoneSpeaker;
		private System.Windows.Forms.DataGridView dgvAGEventSignalization;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAGEventsSignalization_Event;
		private System.Windows.Forms.DataGridViewComboBoxColumn colAGEventsSignalization_Volume;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colAGEventsSignalization_Vibration;
		private System.Windows.Forms.Label lblAGSignalEvents;
		private System.Windows.Forms.TabControl tabAGsubTabDeviceParams;
		private System.Windows.Forms.LinkLabel linkAGSpeakRestoreDefaults;
	}
}
