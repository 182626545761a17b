namespace ProgramatorLX.Forms
{
    partial class frmEventHistory
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEventHistory));
            this.grpRWConnection = new System.Windows.Forms.GroupBox();
            this.rbtReadFromBegining = new System.Windows.Forms.RadioButton();
            this.rbtReadFromEnd = new System.Windows.Forms.RadioButton();
            this.btnReadHistFromFile = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.lblSN = new System.Windows.Forms.Label();
            this.lblRWPIN = new System.Windows.Forms.Label();
            this.lblDeviceType = new System.Windows.Forms.Label();
            this.lblRWConnection = new System.Windows.Forms.Label();
            this.cboDeviceType = new System.Windows.Forms.ComboBox();
            this.cboRWConnection = new System.Windows.Forms.ComboBox();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.txtRWPIN = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.prbProgress = new System.Windows.Forms.ProgressBar();
            this.chkDontMerge = new System.Windows.Forms.CheckBox();
            this.chkVerbose = new System.Windows.Forms.CheckBox();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblHistTimeLeft = new System.Windows.Forms.Label();
            this.txtBoard = new System.Windows.Forms.TextBox();
            this.lblBoard = new System.Windows.Forms.Label();
            this.txtDeviceTypeAndSN = new System.Windows.Forms.TextBox();
            this.lblDeviceTypeAndSN = new System.Windows.Forms.Label();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.btnSaveToFile = new System.Windows.Forms.Button();
            this.btnReadFromFile = new System.Windows.Forms.Button();
            this.picHistOK = new System.Windows.Forms.PictureBox();
            this.picHistUnk = new System.Windows.Forms.PictureBox();
            this.timerEstimation = new System.Windows.Forms.Timer(this.components);
            this.tabControlHistory = new System.Windows.Forms.TabControl();
            this.tabPageParams = new System.Windows.Forms.TabPage();
            this.tabPageRead = new System.Windows.Forms.TabPage();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.tabPageFilters = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkFilterMalfunctions = new System.Windows.Forms.CheckBox();
            this.chkFilterLink = new System.Windows.Forms.CheckBox();
            this.chkFilterPower = new System.Windows.Forms.CheckBox();
            this.chkFilterSystem = new System.Windows.Forms.CheckBox();
            this.chkFilterCommunication = new System.Windows.Forms.CheckBox();
            this.chkFilterEvents = new System.Windows.Forms.CheckBox();
            this.chkFilterReports = new System.Windows.Forms.CheckBox();
            this.chkFilterDebug = new System.Windows.Forms.CheckBox();
            this.chkFilterTests = new System.Windows.Forms.CheckBox();
            this.btnFilterApply = new System.Windows.Forms.Button();
            this.tabPageCharts = new System.Windows.Forms.TabPage();
            this.grpChart = new System.Windows.Forms.GroupBox();
            this.chkChartModeSMS = new System.Windows.Forms.CheckBox();
            this.chkChartGPRSConn = new System.Windows.Forms.CheckBox();
            this.chkChartCharging = new System.Windows.Forms.CheckBox();
            this.chkChartBattLevel = new System.Windows.Forms.CheckBox();
            this.chkChartCharger = new System.Windows.Forms.CheckBox();
            this.btnChartApply = new System.Windows.Forms.Button();
            this.chkChartCSD = new System.Windows.Forms.CheckBox();
            this.chkChartGSMLevel = new System.Windows.Forms.CheckBox();
            this.chkChartVoice = new System.Windows.Forms.CheckBox();
            this.chkChartGSMConn = new System.Windows.Forms.CheckBox();
            this.chkChartModeServ = new System.Windows.Forms.CheckBox();
            this.zgcChart = new ZedGraph.ZedGraphControl();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.txtLogFilter = new System.Windows.Forms.RichTextBox();
            this.grpRWConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHistOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHistUnk)).BeginInit();
            this.tabControlHistory.SuspendLayout();
            this.tabPageParams.SuspendLayout();
            this.tabPageRead.SuspendLayout();
            this.grpRead.SuspendLayout();
            this.tabPageFilters.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPageCharts.SuspendLayout();
            this.grpChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRWConnection
            // 
            this.grpRWConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRWConnection.Controls.Add(this.rbtReadFromBegining);
            this.grpRWConnection.Controls.Add(this.rbtReadFromEnd);
            this.grpRWConnection.Controls.Add(this.btnReadHistFromFile);
            this.grpRWConnection.Controls.Add(this.btnRead);
            this.grpRWConnection.Controls.Add(this.lblSN);
            this.grpRWConnection.Controls.Add(this.lblRWPIN);
            this.grpRWConnection.Controls.Add(this.lblDeviceType);
            this.grpRWConnection.Controls.Add(this.lblRWConnection);
            this.grpRWConnection.Controls.Add(this.cboDeviceType);
            this.grpRWConnection.Controls.Add(this.cboRWConnection);
            this.grpRWConnection.Controls.Add(this.txtSN);
            this.grpRWConnection.Controls.Add(this.txtRWPIN);
            this.grpRWConnection.Location = new System.Drawing.Point(1, 1);
            this.grpRWConnection.Name = "grpRWConnection";
            this.grpRWConnection.Size = new System.Drawing.Size(698, 63);
            this.grpRWConnection.TabIndex = 1;
            this.grpRWConnection.TabStop = false;
            // 
            // rbtReadFromBegining
            // 
            this.rbtReadFromBegining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtReadFromBegining.Location = new System.Drawing.Point(439, 38);
            this.rbtReadFromBegining.Name = "rbtReadFromBegining";
            this.rbtReadFromBegining.Size = new System.Drawing.Size(140, 17);
            this.rbtReadFromBegining.TabIndex = 7;
            this.rbtReadFromBegining.Text = "odczyt od początku";
            this.rbtReadFromBegining.UseVisualStyleBackColor = true;
            // 
            // rbtReadFromEnd
            // 
            this.rbtReadFromEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtReadFromEnd.Checked = true;
            this.rbtReadFromEnd.Location = new System.Drawing.Point(439, 15);
            this.rbtReadFromEnd.Name = "rbtReadFromEnd";
            this.rbtReadFromEnd.Size = new System.Drawing.Size(140, 17);
            this.rbtReadFromEnd.TabIndex = 3;
            this.rbtReadFromEnd.TabStop = true;
            this.rbtReadFromEnd.Text = "odczyt od końca";
            this.rbtReadFromEnd.UseVisualStyleBackColor = true;
            // 
            // btnReadHistFromFile
            // 
            this.btnReadHistFromFile.Image = global::Configurator.Properties.Resources.open;
            this.btnReadHistFromFile.Location = new System.Drawing.Point(643, 11);
            this.btnReadHistFromFile.Name = "btnReadHistFromFile";
            this.btnReadHistFromFile.Size = new System.Drawing.Size(36, 24);
            this.btnReadHistFromFile.TabIndex = 4;
            this.btnReadHistFromFile.UseVisualStyleBackColor = true;
            this.btnReadHistFromFile.Visible = false;
            this.btnReadHistFromFile.Click += new System.EventHandler(this.btnReadHistFromFile_Click);
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Location = new System.Drawing.Point(593, 35);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(86, 23);
            this.btnRead.TabIndex = 8;
            this.btnRead.Text = "Odczyt";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lblSN
            // 
            this.lblSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSN.Location = new System.Drawing.Point(282, 43);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(76, 13);
            this.lblSN.TabIndex = 0;
            this.lblSN.Text = "Nr Seryjny";
            this.lblSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRWPIN
            // 
            this.lblRWPIN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRWPIN.Location = new System.Drawing.Point(282, 18);
            this.lblRWPIN.Name = "lblRWPIN";
            this.lblRWPIN.Size = new System.Drawing.Size(76, 13);
            this.lblRWPIN.TabIndex = 0;
            this.lblRWPIN.Text = "Kod dostępu";
            this.lblRWPIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.Location = new System.Drawing.Point(6, 43);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(143, 13);
            this.lblDeviceType.TabIndex = 0;
            this.lblDeviceType.Text = "Typ urządzenia";
            this.lblDeviceType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRWConnection
            // 
            this.lblRWConnection.Location = new System.Drawing.Point(6, 17);
            this.lblRWConnection.Name = "lblRWConnection";
            this.lblRWConnection.Size = new System.Drawing.Size(143, 13);
            this.lblRWConnection.TabIndex = 0;
            this.lblRWConnection.Text = "Wybierz rodzaj podłączenia";
            this.lblRWConnection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDeviceType
            // 
            this.cboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeviceType.FormattingEnabled = true;
            this.cboDeviceType.Items.AddRange(new object[] {
            "LX/PXN/PXD",
            "AG",
            "AT/FPX/RPX",
            "CPX/GD"});
            this.cboDeviceType.Location = new System.Drawing.Point(156, 39);
            this.cboDeviceType.Name = "cboDeviceType";
            this.cboDeviceType.Size = new System.Drawing.Size(119, 21);
            this.cboDeviceType.TabIndex = 5;
            // 
            // cboRWConnection
            // 
            this.cboRWConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRWConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRWConnection.FormattingEnabled = true;
            this.cboRWConnection.Location = new System.Drawing.Point(156, 13);
            this.cboRWConnection.Name = "cboRWConnection";
            this.cboRWConnection.Size = new System.Drawing.Size(119, 21);
            this.cboRWConnection.TabIndex = 1;
            this.cboRWConnection.SelectedIndexChanged += new System.EventHandler(this.cboRWConnection_SelectedIndexChanged);
            // 
            // txtSN
            // 
            this.txtSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSN.Location = new System.Drawing.Point(363, 39);
            this.txtSN.MaxLength = 14;
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new System.Drawing.Size(66, 20);
            this.txtSN.TabIndex = 6;
            // 
            // txtRWPIN
            // 
            this.txtRWPIN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRWPIN.Location = new System.Drawing.Point(363, 14);
            this.txtRWPIN.MaxLength = 7;
            this.txtRWPIN.Name = "txtRWPIN";
            this.txtRWPIN.Size = new System.Drawing.Size(66, 20);
            this.txtRWPIN.TabIndex = 2;
            this.txtRWPIN.UseSystemPasswordChar = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(591, 33);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Przerwij";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // prbProgress
            // 
            this.prbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prbProgress.Location = new System.Drawing.Point(17, 34);
            this.prbProgress.Name = "prbProgress";
            this.prbProgress.Size = new System.Drawing.Size(563, 20);
            this.prbProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prbProgress.TabIndex = 0;
            this.prbProgress.Value = 40;
            // 
            // chkDontMerge
            // 
            this.chkDontMerge.AutoSize = true;
            this.chkDontMerge.Location = new System.Drawing.Point(113, 12);
            this.chkDontMerge.Name = "chkDontMerge";
            this.chkDontMerge.Size = new System.Drawing.Size(118, 17);
            this.chkDontMerge.TabIndex = 2;
            this.chkDontMerge.Text = "Don\'t merge events";
            this.chkDontMerge.UseVisualStyleBackColor = true;
            this.chkDontMerge.Visible = false;
            // 
            // chkVerbose
            // 
            this.chkVerbose.AutoSize = true;
            this.chkVerbose.Location = new System.Drawing.Point(19, 12);
            this.chkVerbose.Name = "chkVerbose";
            this.chkVerbose.Size = new System.Drawing.Size(85, 17);
            this.chkVerbose.TabIndex = 1;
            this.chkVerbose.Text = "Verbose info";
            this.chkVerbose.UseVisualStyleBackColor = true;
            this.chkVerbose.Visible = false;
            // 
            // lblProgress
            // 
            this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgress.Location = new System.Drawing.Point(275, 16);
            this.lblProgress.MaximumSize = new System.Drawing.Size(46, 13);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(46, 13);
            this.lblProgress.TabIndex = 0;
            this.lblProgress.Text = "0%";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHistTimeLeft
            // 
            this.lblHistTimeLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHistTimeLeft.Location = new System.Drawing.Point(420, 16);
            this.lblHistTimeLeft.Name = "lblHistTimeLeft";
            this.lblHistTimeLeft.Size = new System.Drawing.Size(160, 13);
            this.lblHistTimeLeft.TabIndex = 0;
            this.lblHistTimeLeft.Text = "Pozostało ok. 99 minut";
            this.lblHistTimeLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBoard
            // 
            this.txtBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBoard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBoard.Location = new System.Drawing.Point(366, 472);
            this.txtBoard.Name = "txtBoard";
            this.txtBoard.ReadOnly = true;
            this.txtBoard.Size = new System.Drawing.Size(111, 20);
            this.txtBoard.TabIndex = 8;
            this.txtBoard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBoard
            // 
            this.lblBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBoard.Location = new System.Drawing.Point(245, 476);
            this.lblBoard.Name = "lblBoard";
            this.lblBoard.Size = new System.Drawing.Size(110, 13);
            this.lblBoard.TabIndex = 7;
            this.lblBoard.Text = "Firmware/Hardware";
            this.lblBoard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeviceTypeAndSN
            // 
            this.txtDeviceTypeAndSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDeviceTypeAndSN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeviceTypeAndSN.Location = new System.Drawing.Point(114, 472);
            this.txtDeviceTypeAndSN.Name = "txtDeviceTypeAndSN";
            this.txtDeviceTypeAndSN.ReadOnly = true;
            this.txtDeviceTypeAndSN.Size = new System.Drawing.Size(123, 20);
            this.txtDeviceTypeAndSN.TabIndex = 9;
            this.txtDeviceTypeAndSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDeviceTypeAndSN
            // 
            this.lblDeviceTypeAndSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDeviceTypeAndSN.Location = new System.Drawing.Point(51, 476);
            this.lblDeviceTypeAndSN.Name = "lblDeviceTypeAndSN";
            this.lblDeviceTypeAndSN.Size = new System.Drawing.Size(52, 13);
            this.lblDeviceTypeAndSN.TabIndex = 6;
            this.lblDeviceTypeAndSN.Text = "Typ/SN";
            this.lblDeviceTypeAndSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.CausesValidation = false;
            this.txtLog.DetectUrls = false;
            this.txtLog.Location = new System.Drawing.Point(12, 99);
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.Size = new System.Drawing.Size(706, 367);
            this.txtLog.TabIndex = 2;
            this.txtLog.Text = " ";
            this.txtLog.FontChanged += new System.EventHandler(this.txtLog_FontChanged);
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveToFile.Location = new System.Drawing.Point(607, 471);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(98, 23);
            this.btnSaveToFile.TabIndex = 5;
            this.btnSaveToFile.Text = "Zapisz do pliku";
            this.btnSaveToFile.UseVisualStyleBackColor = true;
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // btnReadFromFile
            // 
            this.btnReadFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadFromFile.Location = new System.Drawing.Point(501, 471);
            this.btnReadFromFile.Name = "btnReadFromFile";
            this.btnReadFromFile.Size = new System.Drawing.Size(98, 23);
            this.btnReadFromFile.TabIndex = 5;
            this.btnReadFromFile.Text = "Odczytaj z pliku";
            this.btnReadFromFile.UseVisualStyleBackColor = true;
            this.btnReadFromFile.Click += new System.EventHandler(this.btnReadFromFile_Click);
            // 
            // picHistOK
            // 
            this.picHistOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picHistOK.Image = ((System.Drawing.Image)(resources.GetObject("picHistOK.Image")));
            this.picHistOK.Location = new System.Drawing.Point(9, 471);
            this.picHistOK.Name = "picHistOK";
            this.picHistOK.Size = new System.Drawing.Size(22, 22);
            this.picHistOK.TabIndex = 7;
            this.picHistOK.TabStop = false;
            this.picHistOK.Visible = false;
            // 
            // picHistUnk
            // 
            this.picHistUnk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picHistUnk.Image = ((System.Drawing.Image)(resources.GetObject("picHistUnk.Image")));
            this.picHistUnk.Location = new System.Drawing.Point(12, 474);
            this.picHistUnk.Name = "picHistUnk";
            this.picHistUnk.Size = new System.Drawing.Size(16, 16);
            this.picHistUnk.TabIndex = 7;
            this.picHistUnk.TabStop = false;
            this.picHistUnk.Visible = false;
            // 
            // timerEstimation
            // 
            this.timerEstimation.Interval = 5000;
            this.timerEstimation.Tick += new System.EventHandler(this.timerEstimation_Tick);
            // 
            // tabControlHistory
            // 
            this.tabControlHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlHistory.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlHistory.Controls.Add(this.tabPageParams);
            this.tabControlHistory.Controls.Add(this.tabPageRead);
            this.tabControlHistory.Controls.Add(this.tabPageFilters);
            this.tabControlHistory.Controls.Add(this.tabPageCharts);
            this.tabControlHistory.Location = new System.Drawing.Point(9, 5);
            this.tabControlHistory.Name = "tabControlHistory";
            this.tabControlHistory.SelectedIndex = 0;
            this.tabControlHistory.Size = new System.Drawing.Size(709, 93);
            this.tabControlHistory.TabIndex = 1;
            this.tabControlHistory.SelectedIndexChanged += new System.EventHandler(this.tabControlHistory_SelectedIndexChanged);
            this.tabControlHistory.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlHistory_Selecting);
            // 
            // tabPageParams
            // 
            this.tabPageParams.Controls.Add(this.grpRWConnection);
            this.tabPageParams.Location = new System.Drawing.Point(4, 25);
            this.tabPageParams.Name = "tabPageParams";
            this.tabPageParams.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageParams.Size = new System.Drawing.Size(701, 64);
            this.tabPageParams.TabIndex = 0;
            this.tabPageParams.Text = "Parametry odczytu";
            this.tabPageParams.UseVisualStyleBackColor = true;
            // 
            // tabPageRead
            // 
            this.tabPageRead.Controls.Add(this.grpRead);
            this.tabPageRead.Location = new System.Drawing.Point(4, 25);
            this.tabPageRead.Name = "tabPageRead";
            this.tabPageRead.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRead.Size = new System.Drawing.Size(701, 64);
            this.tabPageRead.TabIndex = 1;
            this.tabPageRead.Text = "Odczyt";
            this.tabPageRead.UseVisualStyleBackColor = true;
            // 
            // grpRead
            // 
            this.grpRead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRead.Controls.Add(this.chkDontMerge);
            this.grpRead.Controls.Add(this.chkVerbose);
            this.grpRead.Controls.Add(this.lblProgress);
            this.grpRead.Controls.Add(this.lblHistTimeLeft);
            this.grpRead.Controls.Add(this.prbProgress);
            this.grpRead.Controls.Add(this.btnCancel);
            this.grpRead.Location = new System.Drawing.Point(1, 1);
            this.grpRead.Name = "grpRead";
            this.grpRead.Size = new System.Drawing.Size(698, 63);
            this.grpRead.TabIndex = 8;
            this.grpRead.TabStop = false;
            // 
            // tabPageFilters
            // 
            this.tabPageFilters.Controls.Add(this.groupBox2);
            this.tabPageFilters.Location = new System.Drawing.Point(4, 25);
            this.tabPageFilters.Name = "tabPageFilters";
            this.tabPageFilters.Size = new System.Drawing.Size(701, 64);
            this.tabPageFilters.TabIndex = 2;
            this.tabPageFilters.Text = "Filtrowanie";
            this.tabPageFilters.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.chkFilterMalfunctions);
            this.groupBox2.Controls.Add(this.chkFilterLink);
            this.groupBox2.Controls.Add(this.chkFilterPower);
            this.groupBox2.Controls.Add(this.chkFilterSystem);
            this.groupBox2.Controls.Add(this.chkFilterCommunication);
            this.groupBox2.Controls.Add(this.chkFilterEvents);
            this.groupBox2.Controls.Add(this.chkFilterReports);
            this.groupBox2.Controls.Add(this.chkFilterDebug);
            this.groupBox2.Controls.Add(this.chkFilterTests);
            this.groupBox2.Controls.Add(this.btnFilterApply);
            this.groupBox2.Location = new System.Drawing.Point(1, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(698, 63);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // chkFilterMalfunctions
            // 
            this.chkFilterMalfunctions.Checked = true;
            this.chkFilterMalfunctions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilterMalfunctions.Location = new System.Drawing.Point(409, 40);
            this.chkFilterMalfunctions.Name = "chkFilterMalfunctions";
            this.chkFilterMalfunctions.Size = new System.Drawing.Size(131, 17);
            this.chkFilterMalfunctions.TabIndex = 9;
            this.chkFilterMalfunctions.Text = "Awarie";
            this.chkFilterMalfunctions.UseVisualStyleBackColor = true;
            // 
            // chkFilterLink
            // 
            this.chkFilterLink.Checked = true;
            this.chkFilterLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilterLink.Location = new System.Drawing.Point(278, 40);
            this.chkFilterLink.Name = "chkFilterLink";
            this.chkFilterLink.Size = new System.Drawing.Size(131, 17);
            this.chkFilterLink.TabIndex = 8;
            this.chkFilterLink.Text = "Łączność";
            this.chkFilterLink.UseVisualStyleBackColor = true;
            // 
            // chkFilterPower
            // 
            this.chkFilterPower.Checked = true;
            this.chkFilterPower.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilterPower.Location = new System.Drawing.Point(409, 17);
            this.chkFilterPower.Name = "chkFilterPower";
            this.chkFilterPower.Size = new System.Drawing.Size(131, 17);
            this.chkFilterPower.TabIndex = 4;
            this.chkFilterPower.Text = "Zasilanie";
            this.chkFilterPower.UseVisualStyleBackColor = true;
            // 
            // chkFilterSystem
            // 
            this.chkFilterSystem.Checked = true;
            this.chkFilterSystem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilterSystem.Location = new System.Drawing.Point(147, 40);
            this.chkFilterSystem.Name = "chkFilterSystem";
            this.chkFilterSystem.Size = new System.Drawing.Size(131, 17);
            this.chkFilterSystem.TabIndex = 7;
            this.chkFilterSystem.Text = "Systemowe";
            this.chkFilterSystem.UseVisualStyleBackColor = true;
            // 
            // chkFilterCommunication
            // 
            this.chkFilterCommunication.Checked = true;
            this.chkFilterCommunication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilterCommunication.Location = new System.Drawing.Point(147, 17);
            this.chkFilterCommunication.Name = "chkFilterCommunication";
            this.chkFilterCommunication.Size = new System.Drawing.Size(131, 17);
            this.chkFilterCommunication.TabIndex = 2;
            this.chkFilterCommunication.Text = "Komunikacja";
            this.chkFilterCommunication.UseVisualStyleBackColor = true;
            // 
            // chkFilterEvents
            // 
            this.chkFilterEvents.Checked = true;
            this.chkFilterEvents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilterEvents.Location = new System.Drawing.Point(16, 17);
            this.chkFilterEvents.Name = "chkFilterEvents";
            this.chkFilterEvents.Size = new System.Drawing.Size(131, 17);
            this.chkFilterEvents.TabIndex = 1;
            this.chkFilterEvents.Text = "Wszystkie zdarzenia";
            this.chkFilterEvents.UseVisualStyleBackColor = true;
            // 
            // chkFilterReports
            // 
            this.chkFilterReports.Checked = true;
            this.chkFilterReports.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilterReports.Location = new System.Drawing.Point(16, 40);
            this.chkFilterReports.Name = "chkFilterReports";
            this.chkFilterReports.Size = new System.Drawing.Size(131, 17);
            this.chkFilterReports.TabIndex = 6;
            this.chkFilterReports.Text = "Wszystkie raporty";
            this.chkFilterReports.UseVisualStyleBackColor = true;
            // 
            // chkFilterDebug
            // 
            this.chkFilterDebug.Checked = true;
            this.chkFilterDebug.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilterDebug.Location = new System.Drawing.Point(540, 17);
            this.chkFilterDebug.Name = "chkFilterDebug";
            this.chkFilterDebug.Size = new System.Drawing.Size(131, 17);
            this.chkFilterDebug.TabIndex = 5;
            this.chkFilterDebug.Text = "Tekst i diagnostyka";
            this.chkFilterDebug.UseVisualStyleBackColor = true;
            // 
            // chkFilterTests
            // 
            this.chkFilterTests.Location = new System.Drawing.Point(278, 17);
            this.chkFilterTests.Name = "chkFilterTests";
            this.chkFilterTests.Size = new System.Drawing.Size(131, 17);
            this.chkFilterTests.TabIndex = 3;
            this.chkFilterTests.Text = "Testy";
            this.chkFilterTests.UseVisualStyleBackColor = true;
            // 
            // btnFilterApply
            // 
            this.btnFilterApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilterApply.Location = new System.Drawing.Point(603, 36);
            this.btnFilterApply.Name = "btnFilterApply";
            this.btnFilterApply.Size = new System.Drawing.Size(86, 23);
            this.btnFilterApply.TabIndex = 10;
            this.btnFilterApply.Text = "Zastosuj";
            this.btnFilterApply.UseVisualStyleBackColor = true;
            this.btnFilterApply.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // tabPageCharts
            // 
            this.tabPageCharts.Controls.Add(this.grpChart);
            this.tabPageCharts.Location = new System.Drawing.Point(4, 25);
            this.tabPageCharts.Name = "tabPageCharts";
            this.tabPageCharts.Size = new System.Drawing.Size(701, 64);
            this.tabPageCharts.TabIndex = 3;
            this.tabPageCharts.Text = "Wykresy";
            this.tabPageCharts.UseVisualStyleBackColor = true;
            // 
            // grpChart
            // 
            this.grpChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpChart.Controls.Add(this.chkChartModeSMS);
            this.grpChart.Controls.Add(this.chkChartGPRSConn);
            this.grpChart.Controls.Add(this.chkChartCharging);
            this.grpChart.Controls.Add(this.chkChartBattLevel);
            this.grpChart.Controls.Add(this.chkChartCharger);
            this.grpChart.Controls.Add(this.btnChartApply);
            this.grpChart.Controls.Add(this.chkChartCSD);
            this.grpChart.Controls.Add(this.chkChartGSMLevel);
            this.grpChart.Controls.Add(this.chkChartVoice);
            this.grpChart.Controls.Add(this.chkChartGSMConn);
            this.grpChart.Controls.Add(this.chkChartModeServ);
            this.grpChart.Location = new System.Drawing.Point(1, 1);
            this.grpChart.Name = "grpChart";
            this.grpChart.Size = new System.Drawing.Size(698, 63);
            this.grpChart.TabIndex = 3;
            this.grpChart.TabStop = false;
            // 
            // chkChartModeSMS
            // 
            this.chkChartModeSMS.Location = new System.Drawing.Point(278, 39);
            this.chkChartModeSMS.Name = "chkChartModeSMS";
            this.chkChartModeSMS.Size = new System.Drawing.Size(92, 17);
            this.chkChartModeSMS.TabIndex = 8;
            this.chkChartModeSMS.Text = "Tryb: SMS";
            this.chkChartModeSMS.UseVisualStyleBackColor = true;
            // 
            // chkChartGPRSConn
            // 
            this.chkChartGPRSConn.Location = new System.Drawing.Point(151, 39);
            this.chkChartGPRSConn.Name = "chkChartGPRSConn";
            this.chkChartGPRSConn.Size = new System.Drawing.Size(120, 17);
            this.chkChartGPRSConn.TabIndex = 7;
            this.chkChartGPRSConn.Text = "Połączenie GPRS";
            this.chkChartGPRSConn.UseVisualStyleBackColor = true;
            // 
            // chkChartCharging
            // 
            this.chkChartCharging.Location = new System.Drawing.Point(512, 39);
            this.chkChartCharging.Name = "chkChartCharging";
            this.chkChartCharging.Size = new System.Drawing.Size(80, 17);
            this.chkChartCharging.TabIndex = 10;
            this.chkChartCharging.Text = "Ładowanie";
            this.chkChartCharging.UseVisualStyleBackColor = true;
            // 
            // chkChartBattLevel
            // 
            this.chkChartBattLevel.Checked = true;
            this.chkChartBattLevel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChartBattLevel.Location = new System.Drawing.Point(11, 39);
            this.chkChartBattLevel.Name = "chkChartBattLevel";
            this.chkChartBattLevel.Size = new System.Drawing.Size(134, 17);
            this.chkChartBattLevel.TabIndex = 6;
            this.chkChartBattLevel.Text = "Napięcie akumulatora";
            this.chkChartBattLevel.UseVisualStyleBackColor = true;
            // 
            // chkChartCharger
            // 
            this.chkChartCharger.Location = new System.Drawing.Point(512, 16);
            this.chkChartCharger.Name = "chkChartCharger";
            this.chkChartCharger.Size = new System.Drawing.Size(80, 17);
            this.chkChartCharger.TabIndex = 5;
            this.chkChartCharger.Text = "Ładowarka";
            this.chkChartCharger.UseVisualStyleBackColor = true;
            // 
            // btnChartApply
            // 
            this.btnChartApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChartApply.Location = new System.Drawing.Point(603, 36);
            this.btnChartApply.Name = "btnChartApply";
            this.btnChartApply.Size = new System.Drawing.Size(86, 23);
            this.btnChartApply.TabIndex = 11;
            this.btnChartApply.Text = "Zastosuj";
            this.btnChartApply.UseVisualStyleBackColor = true;
            this.btnChartApply.Click += new System.EventHandler(this.btnChartApply_Click);
            // 
            // chkChartCSD
            // 
            this.chkChartCSD.Location = new System.Drawing.Point(381, 39);
            this.chkChartCSD.Name = "chkChartCSD";
            this.chkChartCSD.Size = new System.Drawing.Size(124, 17);
            this.chkChartCSD.TabIndex = 9;
            this.chkChartCSD.Text = "Połączenie CSD";
            this.chkChartCSD.UseVisualStyleBackColor = true;
            // 
            // chkChartGSMLevel
            // 
            this.chkChartGSMLevel.Checked = true;
            this.chkChartGSMLevel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChartGSMLevel.Location = new System.Drawing.Point(11, 16);
            this.chkChartGSMLevel.Name = "chkChartGSMLevel";
            this.chkChartGSMLevel.Size = new System.Drawing.Size(134, 17);
            this.chkChartGSMLevel.TabIndex = 1;
            this.chkChartGSMLevel.Text = "Brak sygnału";
            this.chkChartGSMLevel.UseVisualStyleBackColor = true;
            // 
            // chkChartVoice
            // 
            this.chkChartVoice.Location = new System.Drawing.Point(381, 16);
            this.chkChartVoice.Name = "chkChartVoice";
            this.chkChartVoice.Size = new System.Drawing.Size(124, 17);
            this.chkChartVoice.TabIndex = 4;
            this.chkChartVoice.Text = "Połączenie głosowe";
            this.chkChartVoice.UseVisualStyleBackColor = true;
            // 
            // chkChartGSMConn
            // 
            this.chkChartGSMConn.Location = new System.Drawing.Point(151, 16);
            this.chkChartGSMConn.Name = "chkChartGSMConn";
            this.chkChartGSMConn.Size = new System.Drawing.Size(120, 17);
            this.chkChartGSMConn.TabIndex = 2;
            this.chkChartGSMConn.Text = "Połączenie GSM";
            this.chkChartGSMConn.UseVisualStyleBackColor = true;
            // 
            // chkChartModeServ
            // 
            this.chkChartModeServ.Location = new System.Drawing.Point(278, 16);
            this.chkChartModeServ.Name = "chkChartModeServ";
            this.chkChartModeServ.Size = new System.Drawing.Size(92, 17);
            this.chkChartModeServ.TabIndex = 3;
            this.chkChartModeServ.Text = "Tryb: serwer";
            this.chkChartModeServ.UseVisualStyleBackColor = true;
            // 
            // zgcChart
            // 
            this.zgcChart.Location = new System.Drawing.Point(13, 104);
            this.zgcChart.Margin = new System.Windows.Forms.Padding(4);
            this.zgcChart.Name = "zgcChart";
            this.zgcChart.ScrollGrace = 0D;
            this.zgcChart.ScrollMaxX = 0D;
            this.zgcChart.ScrollMaxY = 0D;
            this.zgcChart.ScrollMaxY2 = 0D;
            this.zgcChart.ScrollMinX = 0D;
            this.zgcChart.ScrollMinY = 0D;
            this.zgcChart.ScrollMinY2 = 0D;
            this.zgcChart.Size = new System.Drawing.Size(424, 288);
            this.zgcChart.TabIndex = 12;
            this.zgcChart.Visible = false;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(593, 35);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(86, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "Zastosuj";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Zdarzenia";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Wybierz typ wpisu";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox3
            // 
            this.comboBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "wszytskie",
            "wszytskie oprócz testów",
            "tylko testy"});
            this.comboBox3.Location = new System.Drawing.Point(156, 39);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(119, 21);
            this.comboBox3.TabIndex = 2;
            // 
            // comboBox4
            // 
            this.comboBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "wszystkie",
            "tylko zdarzenia",
            "tylko transmisje"});
            this.comboBox4.Location = new System.Drawing.Point(156, 13);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(119, 21);
            this.comboBox4.TabIndex = 2;
            // 
            // txtLogFilter
            // 
            this.txtLogFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogFilter.CausesValidation = false;
            this.txtLogFilter.DetectUrls = false;
            this.txtLogFilter.Location = new System.Drawing.Point(317, 211);
            this.txtLogFilter.Name = "txtLogFilter";
            this.txtLogFilter.ReadOnly = true;
            this.txtLogFilter.Size = new System.Drawing.Size(401, 250);
            this.txtLogFilter.TabIndex = 10;
            this.txtLogFilter.Text = " ";
            this.txtLogFilter.Visible = false;
            this.txtLogFilter.FontChanged += new System.EventHandler(this.txtLog_FontChanged);
            // 
            // frmEventHistory
            // 
            this.AcceptButton = this.btnRead;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 496);
            this.Controls.Add(this.zgcChart);
            this.Controls.Add(this.tabControlHistory);
            this.Controls.Add(this.picHistUnk);
            this.Controls.Add(this.picHistOK);
            this.Controls.Add(this.btnReadFromFile);
            this.Controls.Add(this.btnSaveToFile);
            this.Controls.Add(this.txtLogFilter);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.txtBoard);
            this.Controls.Add(this.lblBoard);
            this.Controls.Add(this.txtDeviceTypeAndSN);
            this.Controls.Add(this.lblDeviceTypeAndSN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(730, 517);
            this.Name = "frmEventHistory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Historia Zdarzeń";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEventHistory_FormClosing);
            this.Load += new System.EventHandler(this.frmEventHistory_Load);
            this.Shown += new System.EventHandler(this.frmEventHistory_Shown);
            this.Resize += new System.EventHandler(this.frmEventHistory_Resize);
            this.grpRWConnection.ResumeLayout(false);
            this.grpRWConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHistOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHistUnk)).EndInit();
            this.tabControlHistory.ResumeLayout(false);
            this.tabPageParams.ResumeLayout(false);
            this.tabPageRead.ResumeLayout(false);
            this.grpRead.ResumeLayout(false);
            this.grpRead.PerformLayout();
            this.tabPageFilters.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabPageCharts.ResumeLayout(false);
            this.grpChart.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpRWConnection;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Label lblRWPIN;
        private System.Windows.Forms.Label lblRWConnection;
        private System.Windows.Forms.ComboBox cboRWConnection;
        private System.Windows.Forms.TextBox txtRWPIN;
        private System.Windows.Forms.ProgressBar prbProgress;
        private System.Windows.Forms.Label lblProgress;

        private System.Windows.Forms.TextBox txtBoard;
        private System.Windows.Forms.Label lblBoard;
        private System.Windows.Forms.TextBox txtDeviceTypeAndSN;
        private System.Windows.Forms.Label lblDeviceTypeAndSN;
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.CheckBox chkVerbose;
        private System.Windows.Forms.Button btnSaveToFile;
        private System.Windows.Forms.Button btnReadFromFile;
        private System.Windows.Forms.Button btnReadHistFromFile;
        private System.Windows.Forms.CheckBox chkDontMerge;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.ComboBox cboDeviceType;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.RadioButton rbtReadFromBegining;
        private System.Windows.Forms.RadioButton rbtReadFromEnd;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox picHistUnk;
        private System.Windows.Forms.PictureBox picHistOK;
        private System.Windows.Forms.Label lblHistTimeLeft;
        private System.Windows.Forms.Timer timerEstimation;
        private System.Windows.Forms.TabControl tabControlHistory;
        private System.Windows.Forms.TabPage tabPageParams;
        private System.Windows.Forms.TabPage tabPageRead;
        private System.Windows.Forms.TabPage tabPageFilters;
        private System.Windows.Forms.TabPage tabPageCharts;
        private System.Windows.Forms.GroupBox grpRead;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnFilterApply;
        private ZedGraph.ZedGraphControl zgcChart;
        private System.Windows.Forms.CheckBox chkChartBattLevel;
        private System.Windows.Forms.CheckBox chkChartGSMConn;
        private System.Windows.Forms.CheckBox chkChartGSMLevel;
        private System.Windows.Forms.GroupBox grpChart;
        private System.Windows.Forms.CheckBox chkChartModeSMS;
        private System.Windows.Forms.CheckBox chkChartGPRSConn;
        private System.Windows.Forms.CheckBox chkChartCharging;
        private System.Windows.Forms.CheckBox chkChartCharger;
        private System.Windows.Forms.Button btnChartApply;
        private System.Windows.Forms.CheckBox chkChartCSD;
        private System.Windows.Forms.CheckBox chkChartVoice;
        private System.Windows.Forms.CheckBox chkChartModeServ;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.CheckBox chkFilterMalfunctions;
        private System.Windows.Forms.CheckBox chkFilterPower;
        private System.Windows.Forms.CheckBox chkFilterReports;
        private System.Windows.Forms.CheckBox chkFilterTests;
        private System.Windows.Forms.CheckBox chkFilterEvents;
        private System.Windows.Forms.CheckBox chkFilterLink;
        private System.Windows.Forms.CheckBox chkFilterSystem;
        private System.Windows.Forms.CheckBox chkFilterCommunication;
        private System.Windows.Forms.CheckBox chkFilterDebug;
        private System.Windows.Forms.RichTextBox txtLogFilter;
        private System.Windows.Forms.Label lblSN;
    }
}
