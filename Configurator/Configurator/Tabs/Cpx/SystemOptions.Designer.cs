namespace Configurator.Tabs.Cpx
{
    partial class SystemOptions
    {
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkArmingImpossibleOnFailure = new System.Windows.Forms.CheckBox();
            this.chkConfirmArmingOnFailure = new System.Windows.Forms.CheckBox();
            this.panelHistoryNotification = new System.Windows.Forms.TableLayoutPanel();
            this.numUpDownHistoryNotification = new System.Windows.Forms.NumericUpDown();
            this.lblHitoryNotification = new System.Windows.Forms.Label();
            this.lblAlarmHistorySecond = new System.Windows.Forms.Label();
            this.chkAlarmHistoryNotification = new System.Windows.Forms.CheckBox();
            this.chkCommunicationLock = new System.Windows.Forms.CheckBox();
            this.chkQuickArming = new System.Windows.Forms.CheckBox();
            this.chkDefaultsRestoralLock = new System.Windows.Forms.CheckBox();
            this.chkPremisesLock = new System.Windows.Forms.CheckBox();
            this.chkShowPartitionArmingMode = new System.Windows.Forms.CheckBox();
            this.chkUserDuressCode = new System.Windows.Forms.CheckBox();
            this.chkTempKeyboardLock = new System.Windows.Forms.CheckBox();
            this.chkInterlockingDisplay = new System.Windows.Forms.CheckBox();
            this.chkAlarmAuth = new System.Windows.Forms.CheckBox();
            this.chkIgnoreAts = new System.Windows.Forms.CheckBox();
            this.chkHistory = new System.Windows.Forms.CheckBox();
            this.lblTimeLossWirelessHour = new System.Windows.Forms.Label();
            this.lblTimeLossWireless = new System.Windows.Forms.Label();
            this.nudTimeLossWireless = new System.Windows.Forms.NumericUpDown();
            this.lblAccessCodeLength = new System.Windows.Forms.Label();
            this.nrUpDownAccessCodeLength = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanelAdditionalData = new System.Windows.Forms.TableLayoutPanel();
            this.nudTimeLossWirelessRepeat = new System.Windows.Forms.NumericUpDown();
            this.lblTimeLossWirelessRepeatHour = new System.Windows.Forms.Label();
            this.chkTimeLossWirelessRepeat = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.panelHistoryNotification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownHistoryNotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeLossWireless)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrUpDownAccessCodeLength)).BeginInit();
            this.tableLayoutPanelAdditionalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeLossWirelessRepeat)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.CausesValidation = false;
            this.groupBox1.Controls.Add(this.chkArmingImpossibleOnFailure);
            this.groupBox1.Controls.Add(this.chkConfirmArmingOnFailure);
            this.groupBox1.Controls.Add(this.panelHistoryNotification);
            this.groupBox1.Controls.Add(this.chkAlarmHistoryNotification);
            this.groupBox1.Controls.Add(this.chkCommunicationLock);
            this.groupBox1.Controls.Add(this.chkQuickArming);
            this.groupBox1.Controls.Add(this.chkDefaultsRestoralLock);
            this.groupBox1.Controls.Add(this.chkPremisesLock);
            this.groupBox1.Controls.Add(this.chkShowPartitionArmingMode);
            this.groupBox1.Controls.Add(this.chkUserDuressCode);
            this.groupBox1.Controls.Add(this.chkTempKeyboardLock);
            this.groupBox1.Controls.Add(this.chkInterlockingDisplay);
            this.groupBox1.Controls.Add(this.chkAlarmAuth);
            this.groupBox1.Controls.Add(this.chkIgnoreAts);
            this.groupBox1.Controls.Add(this.chkHistory);
            this.groupBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(596, 377);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "System Options";
            // 
            // chkArmingImpossibleOnFailure
            // 
            this.chkArmingImpossibleOnFailure.AutoSize = true;
            this.chkArmingImpossibleOnFailure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkArmingImpossibleOnFailure.Location = new System.Drawing.Point(23, 346);
            this.chkArmingImpossibleOnFailure.Name = "chkArmingImpossibleOnFailure";
            this.chkArmingImpossibleOnFailure.Size = new System.Drawing.Size(155, 17);
            this.chkArmingImpossibleOnFailure.TabIndex = 16;
            this.chkArmingImpossibleOnFailure.Text = "Arming impossible on failure";
            this.chkArmingImpossibleOnFailure.UseVisualStyleBackColor = true;
            // 
            // chkConfirmArmingOnFailure
            // 
            this.chkConfirmArmingOnFailure.AutoSize = true;
            this.chkConfirmArmingOnFailure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkConfirmArmingOnFailure.Location = new System.Drawing.Point(23, 68);
            this.chkConfirmArmingOnFailure.Name = "chkConfirmArmingOnFailure";
            this.chkConfirmArmingOnFailure.Size = new System.Drawing.Size(141, 17);
            this.chkConfirmArmingOnFailure.TabIndex = 15;
            this.chkConfirmArmingOnFailure.Text = "Confirm arming on failure";
            this.chkConfirmArmingOnFailure.UseVisualStyleBackColor = true;
            // 
            // panelHistoryNotification
            // 
            this.panelHistoryNotification.AutoSize = true;
            this.panelHistoryNotification.ColumnCount = 3;
            this.panelHistoryNotification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelHistoryNotification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelHistoryNotification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelHistoryNotification.Controls.Add(this.numUpDownHistoryNotification, 1, 0);
            this.panelHistoryNotification.Controls.Add(this.lblHitoryNotification, 0, 0);
            this.panelHistoryNotification.Controls.Add(this.lblAlarmHistorySecond, 2, 0);
            this.panelHistoryNotification.Location = new System.Drawing.Point(37, 316);
            this.panelHistoryNotification.Name = "panelHistoryNotification";
            this.panelHistoryNotification.RowCount = 1;
            this.panelHistoryNotification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelHistoryNotification.Size = new System.Drawing.Size(284, 27);
            this.panelHistoryNotification.TabIndex = 14;
            // 
            // numUpDownHistoryNotification
            // 
            this.numUpDownHistoryNotification.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numUpDownHistoryNotification.Location = new System.Drawing.Point(201, 3);
            this.numUpDownHistoryNotification.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.numUpDownHistoryNotification.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.numUpDownHistoryNotification.Name = "numUpDownHistoryNotification";
            this.numUpDownHistoryNotification.Size = new System.Drawing.Size(63, 20);
            this.numUpDownHistoryNotification.TabIndex = 1;
            this.numUpDownHistoryNotification.Tag = "";
            this.numUpDownHistoryNotification.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.numUpDownHistoryNotification.Leave += new System.EventHandler(this.numUpDownHistoryNotification_Leave);
            // 
            // lblHitoryNotification
            // 
            this.lblHitoryNotification.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHitoryNotification.AutoSize = true;
            this.lblHitoryNotification.Location = new System.Drawing.Point(3, 7);
            this.lblHitoryNotification.Name = "lblHitoryNotification";
            this.lblHitoryNotification.Size = new System.Drawing.Size(192, 13);
            this.lblHitoryNotification.TabIndex = 0;
            this.lblHitoryNotification.Text = "Alarm history notification disabling delay";
            // 
            // lblAlarmHistorySecond
            // 
            this.lblAlarmHistorySecond.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlarmHistorySecond.AutoSize = true;
            this.lblAlarmHistorySecond.Location = new System.Drawing.Point(264, 7);
            this.lblAlarmHistorySecond.Margin = new System.Windows.Forms.Padding(0);
            this.lblAlarmHistorySecond.Name = "lblAlarmHistorySecond";
            this.lblAlarmHistorySecond.Size = new System.Drawing.Size(18, 13);
            this.lblAlarmHistorySecond.TabIndex = 2;
            this.lblAlarmHistorySecond.Text = "[s]";
            // 
            // chkAlarmHistoryNotification
            // 
            this.chkAlarmHistoryNotification.AutoSize = true;
            this.chkAlarmHistoryNotification.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkAlarmHistoryNotification.Location = new System.Drawing.Point(23, 298);
            this.chkAlarmHistoryNotification.Name = "chkAlarmHistoryNotification";
            this.chkAlarmHistoryNotification.Size = new System.Drawing.Size(246, 17);
            this.chkAlarmHistoryNotification.TabIndex = 13;
            this.chkAlarmHistoryNotification.Text = "After disarming disable alarm history notification";
            this.chkAlarmHistoryNotification.UseVisualStyleBackColor = true;
            this.chkAlarmHistoryNotification.CheckedChanged += new System.EventHandler(this.chkAlarmHistoryNotification_CheckedChanged);
            // 
            // chkCommunicationLock
            // 
            this.chkCommunicationLock.AutoSize = true;
            this.chkCommunicationLock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkCommunicationLock.Location = new System.Drawing.Point(23, 252);
            this.chkCommunicationLock.Name = "chkCommunicationLock";
            this.chkCommunicationLock.Size = new System.Drawing.Size(176, 17);
            this.chkCommunicationLock.TabIndex = 11;
            this.chkCommunicationLock.Text = "Communication parameters lock";
            this.chkCommunicationLock.UseVisualStyleBackColor = true;
            // 
            // chkQuickArming
            // 
            this.chkQuickArming.AutoSize = true;
            this.chkQuickArming.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkQuickArming.Location = new System.Drawing.Point(23, 275);
            this.chkQuickArming.Name = "chkQuickArming";
            this.chkQuickArming.Size = new System.Drawing.Size(237, 17);
            this.chkQuickArming.TabIndex = 12;
            this.chkQuickArming.Text = "Allow quick arming without user authorization";
            this.chkQuickArming.UseVisualStyleBackColor = true;
            // 
            // chkDefaultsRestoralLock
            // 
            this.chkDefaultsRestoralLock.AutoSize = true;
            this.chkDefaultsRestoralLock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkDefaultsRestoralLock.Location = new System.Drawing.Point(23, 229);
            this.chkDefaultsRestoralLock.Name = "chkDefaultsRestoralLock";
            this.chkDefaultsRestoralLock.Size = new System.Drawing.Size(125, 17);
            this.chkDefaultsRestoralLock.TabIndex = 10;
            this.chkDefaultsRestoralLock.Text = "Defaults restoral lock";
            this.chkDefaultsRestoralLock.UseVisualStyleBackColor = true;
            // 
            // chkPremisesLock
            // 
            this.chkPremisesLock.AutoSize = true;
            this.chkPremisesLock.Location = new System.Drawing.Point(23, 206);
            this.chkPremisesLock.Name = "chkPremisesLock";
            this.chkPremisesLock.Size = new System.Drawing.Size(91, 17);
            this.chkPremisesLock.TabIndex = 9;
            this.chkPremisesLock.Text = "Premises lock";
            this.chkPremisesLock.UseVisualStyleBackColor = true;
            // 
            // chkShowPartitionArmingMode
            // 
            this.chkShowPartitionArmingMode.AutoSize = true;
            this.chkShowPartitionArmingMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkShowPartitionArmingMode.Location = new System.Drawing.Point(23, 183);
            this.chkShowPartitionArmingMode.Name = "chkShowPartitionMode";
            this.chkShowPartitionArmingMode.Size = new System.Drawing.Size(324, 17);
            this.chkShowPartitionArmingMode.TabIndex = 8;
            this.chkShowPartitionArmingMode.Text = "Show partition arming mode instead of inputs interlocking states";
            this.chkShowPartitionArmingMode.UseVisualStyleBackColor = true;
            // 
            // chkUserDuressCode
            // 
            this.chkUserDuressCode.AutoSize = true;
            this.chkUserDuressCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkUserDuressCode.Location = new System.Drawing.Point(23, 160);
            this.chkUserDuressCode.Name = "chkUserDuressCode";
            this.chkUserDuressCode.Size = new System.Drawing.Size(106, 17);
            this.chkUserDuressCode.TabIndex = 7;
            this.chkUserDuressCode.Text = "Use duress code";
            this.chkUserDuressCode.UseVisualStyleBackColor = true;
            // 
            // chkTempKeyboardLock
            // 
            this.chkTempKeyboardLock.AutoSize = true;
            this.chkTempKeyboardLock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkTempKeyboardLock.Location = new System.Drawing.Point(23, 137);
            this.chkTempKeyboardLock.Name = "chkTempKeyboardLock";
            this.chkTempKeyboardLock.Size = new System.Drawing.Size(270, 17);
            this.chkTempKeyboardLock.TabIndex = 6;
            this.chkTempKeyboardLock.Text = "Temporary keyboard lock after three access failures";
            this.chkTempKeyboardLock.UseVisualStyleBackColor = true;
            // 
            // chkInterlockingDisplay
            // 
            this.chkInterlockingDisplay.AutoSize = true;
            this.chkInterlockingDisplay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkInterlockingDisplay.Location = new System.Drawing.Point(23, 114);
            this.chkInterlockingDisplay.Name = "chkInterlockingDisplay";
            this.chkInterlockingDisplay.Size = new System.Drawing.Size(280, 17);
            this.chkInterlockingDisplay.TabIndex = 5;
            this.chkInterlockingDisplay.Text = "Alarms and inputs interlocking states are not displayed";
            this.chkInterlockingDisplay.UseVisualStyleBackColor = true;
            this.chkInterlockingDisplay.CheckedChanged += new System.EventHandler(this.chkInterlockingDisplay_CheckedChanged);
            // 
            // chkAlarmAuth
            // 
            this.chkAlarmAuth.AutoSize = true;
            this.chkAlarmAuth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkAlarmAuth.Location = new System.Drawing.Point(23, 91);
            this.chkAlarmAuth.Name = "chkAlarmAuth";
            this.chkAlarmAuth.Size = new System.Drawing.Size(287, 17);
            this.chkAlarmAuth.TabIndex = 4;
            this.chkAlarmAuth.Text = "Access to alarm and fault memory requires authorization";
            this.chkAlarmAuth.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreAts
            // 
            this.chkIgnoreAts.AutoSize = true;
            this.chkIgnoreAts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkIgnoreAts.Location = new System.Drawing.Point(23, 45);
            this.chkIgnoreAts.Name = "chkIgnoreAts";
            this.chkIgnoreAts.Size = new System.Drawing.Size(111, 17);
            this.chkIgnoreAts.TabIndex = 2;
            this.chkIgnoreAts.Text = "Ignore ATS failure";
            this.chkIgnoreAts.UseVisualStyleBackColor = true;
            // 
            // chkHistory
            // 
            this.chkHistory.AutoSize = true;
            this.chkHistory.Location = new System.Drawing.Point(23, 22);
            this.chkHistory.Name = "chkHistory";
            this.chkHistory.Size = new System.Drawing.Size(220, 17);
            this.chkHistory.TabIndex = 1;
            this.chkHistory.Text = "Show failures history with SYSTEM diode";
            this.chkHistory.UseVisualStyleBackColor = true;
            // 
            // lblTimeLossWirelessHour
            // 
            this.lblTimeLossWirelessHour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeLossWirelessHour.AutoSize = true;
            this.lblTimeLossWirelessHour.Location = new System.Drawing.Point(243, 5);
            this.lblTimeLossWirelessHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblTimeLossWirelessHour.Name = "lblTimeLossWirelessHour";
            this.lblTimeLossWirelessHour.Size = new System.Drawing.Size(19, 13);
            this.lblTimeLossWirelessHour.TabIndex = 0;
            this.lblTimeLossWirelessHour.Text = "[h]";
            // 
            // lblTimeLossWireless
            // 
            this.lblTimeLossWireless.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeLossWireless.AutoSize = true;
            this.lblTimeLossWireless.Location = new System.Drawing.Point(0, 5);
            this.lblTimeLossWireless.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblTimeLossWireless.Name = "lblTimeLossWireless";
            this.lblTimeLossWireless.Size = new System.Drawing.Size(195, 13);
            this.lblTimeLossWireless.TabIndex = 0;
            this.lblTimeLossWireless.Text = "Time to detect loss of wireless detectors";
            this.lblTimeLossWireless.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudTimeLossWireless
            // 
            this.nudTimeLossWireless.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudTimeLossWireless.BackColor = System.Drawing.SystemColors.Window;
            this.nudTimeLossWireless.Location = new System.Drawing.Point(201, 3);
            this.nudTimeLossWireless.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.nudTimeLossWireless.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.nudTimeLossWireless.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudTimeLossWireless.Name = "nudTimeLossWireless";
            this.nudTimeLossWireless.Size = new System.Drawing.Size(39, 20);
            this.nudTimeLossWireless.TabIndex = 2;
            this.nudTimeLossWireless.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // lblAccessCodeLength
            // 
            this.lblAccessCodeLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAccessCodeLength.AutoSize = true;
            this.lblAccessCodeLength.Location = new System.Drawing.Point(0, 29);
            this.lblAccessCodeLength.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblAccessCodeLength.Name = "lblAccessCodeLength";
            this.lblAccessCodeLength.Size = new System.Drawing.Size(101, 13);
            this.lblAccessCodeLength.TabIndex = 1;
            this.lblAccessCodeLength.Text = "Access code length";
            this.lblAccessCodeLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nrUpDownAccessCodeLength
            // 
            this.nrUpDownAccessCodeLength.Location = new System.Drawing.Point(201, 27);
            this.nrUpDownAccessCodeLength.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.nrUpDownAccessCodeLength.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nrUpDownAccessCodeLength.Name = "nrUpDownAccessCodeLength";
            this.nrUpDownAccessCodeLength.Size = new System.Drawing.Size(39, 20);
            this.nrUpDownAccessCodeLength.TabIndex = 3;
            this.nrUpDownAccessCodeLength.Tag = "";
            this.nrUpDownAccessCodeLength.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.nrUpDownAccessCodeLength.ValueChanged += new System.EventHandler(this.nrUpDownAccessCodeLength_ValueChanged);
            this.nrUpDownAccessCodeLength.Leave += new System.EventHandler(this.nrUpDownAccessCodeLength_Leave);
            // 
            // tableLayoutPanelAdditionalData
            // 
            this.tableLayoutPanelAdditionalData.AutoSize = true;
            this.tableLayoutPanelAdditionalData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelAdditionalData.ColumnCount = 6;
            this.tableLayoutPanelAdditionalData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAdditionalData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAdditionalData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelAdditionalData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAdditionalData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAdditionalData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelAdditionalData.Controls.Add(this.nrUpDownAccessCodeLength, 1, 1);
            this.tableLayoutPanelAdditionalData.Controls.Add(this.lblTimeLossWirelessHour, 2, 0);
            this.tableLayoutPanelAdditionalData.Controls.Add(this.lblTimeLossWireless, 0, 0);
            this.tableLayoutPanelAdditionalData.Controls.Add(this.nudTimeLossWireless, 1, 0);
            this.tableLayoutPanelAdditionalData.Controls.Add(this.lblAccessCodeLength, 0, 1);
            this.tableLayoutPanelAdditionalData.Controls.Add(this.nudTimeLossWirelessRepeat, 4, 0);
            this.tableLayoutPanelAdditionalData.Controls.Add(this.lblTimeLossWirelessRepeatHour, 5, 0);
            this.tableLayoutPanelAdditionalData.Controls.Add(this.chkTimeLossWirelessRepeat, 3, 0);
            this.tableLayoutPanelAdditionalData.Location = new System.Drawing.Point(35, 386);
            this.tableLayoutPanelAdditionalData.Name = "tableLayoutPanelAdditionalData";
            this.tableLayoutPanelAdditionalData.RowCount = 2;
            this.tableLayoutPanelAdditionalData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelAdditionalData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelAdditionalData.Size = new System.Drawing.Size(441, 48);
            this.tableLayoutPanelAdditionalData.TabIndex = 12;
            // 
            // nudTimeLossWirelessRepeat
            // 
            this.nudTimeLossWirelessRepeat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudTimeLossWirelessRepeat.BackColor = System.Drawing.SystemColors.Window;
            this.nudTimeLossWirelessRepeat.Location = new System.Drawing.Point(372, 3);
            this.nudTimeLossWirelessRepeat.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.nudTimeLossWirelessRepeat.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.nudTimeLossWirelessRepeat.Name = "nudTimeLossWirelessRepeat";
            this.nudTimeLossWirelessRepeat.Size = new System.Drawing.Size(39, 20);
            this.nudTimeLossWirelessRepeat.TabIndex = 6;
            this.nudTimeLossWirelessRepeat.Value = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudTimeLossWirelessRepeat.ValueChanged += new System.EventHandler(this.ValidateDetectorLossRepeatTimeout);
            // 
            // lblTimeLossWirelessRepeatHour
            // 
            this.lblTimeLossWirelessRepeatHour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeLossWirelessRepeatHour.AutoSize = true;
            this.lblTimeLossWirelessRepeatHour.Location = new System.Drawing.Point(411, 5);
            this.lblTimeLossWirelessRepeatHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblTimeLossWirelessRepeatHour.Name = "lblTimeLossWirelessRepeatHour";
            this.lblTimeLossWirelessRepeatHour.Size = new System.Drawing.Size(19, 13);
            this.lblTimeLossWirelessRepeatHour.TabIndex = 5;
            this.lblTimeLossWirelessRepeatHour.Text = "[h]";
            // 
            // chkTimeLossWirelessRepeat
            // 
            this.chkTimeLossWirelessRepeat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkTimeLossWirelessRepeat.AutoSize = true;
            this.chkTimeLossWirelessRepeat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkTimeLossWirelessRepeat.Location = new System.Drawing.Point(276, 4);
            this.chkTimeLossWirelessRepeat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.chkTimeLossWirelessRepeat.Name = "chkTimeLossWirelessRepeat";
            this.chkTimeLossWirelessRepeat.Size = new System.Drawing.Size(90, 17);
            this.chkTimeLossWirelessRepeat.TabIndex = 11;
            this.chkTimeLossWirelessRepeat.Text = "Repeat every";
            this.chkTimeLossWirelessRepeat.UseVisualStyleBackColor = true;
            this.chkTimeLossWirelessRepeat.CheckedChanged += new System.EventHandler(this.chkTimeLossWirelessRepeat_CheckedChanged);
            // 
            // SystemOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelAdditionalData);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SystemOptions";
            this.Padding = new System.Windows.Forms.Padding(9, 10, 9, 10);
            this.Size = new System.Drawing.Size(654, 458);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelHistoryNotification.ResumeLayout(false);
            this.panelHistoryNotification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownHistoryNotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeLossWireless)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrUpDownAccessCodeLength)).EndInit();
            this.tableLayoutPanelAdditionalData.ResumeLayout(false);
            this.tableLayoutPanelAdditionalData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeLossWirelessRepeat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkIgnoreAts;
        private System.Windows.Forms.CheckBox chkHistory;
        private System.Windows.Forms.CheckBox chkTempKeyboardLock;
        private System.Windows.Forms.CheckBox chkInterlockingDisplay;
        private System.Windows.Forms.CheckBox chkAlarmAuth;
        private System.Windows.Forms.CheckBox chkUserDuressCode;
        private System.Windows.Forms.CheckBox chkShowPartitionArmingMode;
        private System.Windows.Forms.Label lblTimeLossWireless;
        private System.Windows.Forms.Label lblTimeLossWirelessHour;
        private System.Windows.Forms.NumericUpDown nudTimeLossWireless;
        private System.Windows.Forms.CheckBox chkPremisesLock;
        private System.Windows.Forms.CheckBox chkDefaultsRestoralLock;
        private System.Windows.Forms.CheckBox chkQuickArming;
        private System.Windows.Forms.Label lblAccessCodeLength;
        private System.Windows.Forms.NumericUpDown nrUpDownAccessCodeLength;
        private System.Windows.Forms.CheckBox chkCommunicationLock;
        private System.Windows.Forms.TableLayoutPanel panelHistoryNotification;
        private System.Windows.Forms.NumericUpDown numUpDownHistoryNotification;
        private System.Windows.Forms.Label lblHitoryNotification;
        private System.Windows.Forms.CheckBox chkAlarmHistoryNotification;
        private System.Windows.Forms.Label lblAlarmHistorySecond;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAdditionalData;
        private System.Windows.Forms.CheckBox chkArmingImpossibleOnFailure;
        private System.Windows.Forms.CheckBox chkConfirmArmingOnFailure;
        private System.Windows.Forms.NumericUpDown nudTimeLossWirelessRepeat;
        private System.Windows.Forms.Label lblTimeLossWirelessRepeatHour;
        private System.Windows.Forms.CheckBox chkTimeLossWirelessRepeat;
    }
}
