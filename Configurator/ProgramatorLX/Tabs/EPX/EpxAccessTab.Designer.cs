namespace ProgramatorLX.Tabs.EPX
{
    partial class EpxAccessTab
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EpxAccessTab));
            this.tabMainTab = new System.Windows.Forms.TabControl();
            this.tabTransmitter = new System.Windows.Forms.TabPage();
            this.cb_TransmitterHttpEnabled = new System.Windows.Forms.CheckBox();
            this.lbl_TransmitterPinCode = new System.Windows.Forms.Label();
            this.tb_TransmitterPinCode = new System.Windows.Forms.TextBox();
            this.cgb_TransmitterAccess = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.lbl_TransmitterRestrictedCode = new System.Windows.Forms.Label();
            this.lbl_TransmitterServiceCode = new System.Windows.Forms.Label();
            this.tb_TransmitterRestrictedCode = new System.Windows.Forms.TextBox();
            this.tb_TransmitterServiceCode = new System.Windows.Forms.TextBox();
            this.tabServerConnection = new System.Windows.Forms.TabPage();
            this.lbl_ServerBackupPort = new System.Windows.Forms.Label();
            this.lbl_ServerBackupAddress = new System.Windows.Forms.Label();
            this.lbl_ServerPrimaryPort = new System.Windows.Forms.Label();
            this.lbl_ServerPrimaryAddress = new System.Windows.Forms.Label();
            this.cgb_SMS = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.tb_ServerSmsNumber = new System.Windows.Forms.TextBox();
            this.lbl_ServerSmsNumber = new System.Windows.Forms.Label();
            this.cgb_GPRS = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.gb_ServerApnParams = new System.Windows.Forms.GroupBox();
            this.lbl_ServerGprsDNS2 = new System.Windows.Forms.Label();
            this.button_ServerDeleteApn = new System.Windows.Forms.Button();
            this.lbl_ServerGprsDNS1 = new System.Windows.Forms.Label();
            this.button_ServerAddApn = new System.Windows.Forms.Button();
            this.cmb_ServerApnList = new System.Windows.Forms.ComboBox();
            this.tb_ServerApn = new System.Windows.Forms.TextBox();
            this.tb_ServerGprsUserPass = new System.Windows.Forms.TextBox();
            this.tb_ServerGprsUserId = new System.Windows.Forms.TextBox();
            this.lbl_ServerGprsUserPass = new System.Windows.Forms.Label();
            this.lbl_ServerGprsUserId = new System.Windows.Forms.Label();
            this.tb_ServerGprsDns2 = new System.Windows.Forms.TextBox();
            this.lbl_ServerApn = new System.Windows.Forms.Label();
            this.tb_ServerGprsDns1 = new System.Windows.Forms.TextBox();
            this.tb_ServerGprsPrimaryAddress = new System.Windows.Forms.TextBox();
            this.tb_ServerGprsBackupPort = new System.Windows.Forms.TextBox();
            this.tb_ServerGprsPrimaryPort = new System.Windows.Forms.TextBox();
            this.tb_ServerGprsBackupAddress = new System.Windows.Forms.TextBox();
            this.cgb_Ethernet = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.gb_ServerNetworkParams = new System.Windows.Forms.GroupBox();
            this.lbl_ServerEthDNS2 = new System.Windows.Forms.Label();
            this.lbl_ServerEthDNS1 = new System.Windows.Forms.Label();
            this.lbl_ServerEthGate = new System.Windows.Forms.Label();
            this.lbl_ServerEthAddress = new System.Windows.Forms.Label();
            this.lbl_ServerEthMask = new System.Windows.Forms.Label();
            this.lbl_ServerEthIP = new System.Windows.Forms.Label();
            this.rb_ServerStatic = new System.Windows.Forms.RadioButton();
            this.rb_ServerDHCP = new System.Windows.Forms.RadioButton();
            this.tb_ServerEthAddress = new System.Windows.Forms.TextBox();
            this.tb_ServerEthDns2 = new System.Windows.Forms.TextBox();
            this.tb_ServerEthDns1 = new System.Windows.Forms.TextBox();
            this.tb_ServerEthGate = new System.Windows.Forms.TextBox();
            this.tb_ServerEthMask = new System.Windows.Forms.TextBox();
            this.tb_ServerEthPrimaryAddress = new System.Windows.Forms.TextBox();
            this.tb_ServerEthBackupPort = new System.Windows.Forms.TextBox();
            this.tb_ServerEthBackupAddress = new System.Windows.Forms.TextBox();
            this.tb_ServerEthPrimaryPort = new System.Windows.Forms.TextBox();
            this.tabCommunicaton = new System.Windows.Forms.TabPage();
            this.lbl_CommPriority = new System.Windows.Forms.Label();
            this.cmb_CommPriority = new System.Windows.Forms.ComboBox();
            this.button_CommAddTemplate = new System.Windows.Forms.Button();
            this.button_CommDeleteTemplate = new System.Windows.Forms.Button();
            this.cmb_CommTemplate = new System.Windows.Forms.ComboBox();
            this.lbl_CommTemplate = new System.Windows.Forms.Label();
            this.cgb_CommSms = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.num_CommSmsTestEventsPeriod = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.cmb_CommSmsChannelRole = new System.Windows.Forms.ComboBox();
            this.cb_CommSmsAlternate = new System.Windows.Forms.CheckBox();
            this.cb_CommSmsTestEventsPeriod = new System.Windows.Forms.CheckBox();
            this.lbl_CommFastEventsDescription = new System.Windows.Forms.Label();
            this.cb_CommFastEvents = new System.Windows.Forms.CheckBox();
            this.lbl_CommMin = new System.Windows.Forms.Label();
            this.cgb_CommGprs = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.num_CommGprsDisconnect = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommGprsIntervalSecondary = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommGprsAttemptsSecondary = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommGprsAttemptsPrimary = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommGprsIntervalPrimary = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommGprsTestEventsPeriod = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.cll_ServerGprsSecondaryConnParamsSet = new ProgramatorLX.Forms.Controls.CustomLinkLabelDrivingExternalControls();
            this.cll_ServerGprsPrimaryConnParamsSet = new ProgramatorLX.Forms.Controls.CustomLinkLabelDrivingExternalControls();
            this.cmb_CommGprsChannelRole = new System.Windows.Forms.ComboBox();
            this.cb_CommGprsDisconnectAfter = new System.Windows.Forms.CheckBox();
            this.lbl_CommS5 = new System.Windows.Forms.Label();
            this.cb_CommGprsTryToConnect = new System.Windows.Forms.CheckBox();
            this.lbl_CommS6 = new System.Windows.Forms.Label();
            this.lbl_CommS7 = new System.Windows.Forms.Label();
            this.lbl_CommS8 = new System.Windows.Forms.Label();
            this.cgb_CommEth = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.num_CommEthDisconnect = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommEthIntervalSecondary = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommEthAttemptsSecondary = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommEthAttemptsPrimary = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommEthIntervalPrimary = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.num_CommEthTestEventsPeriod = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.cll_ServerEthSecondaryConnParamsSet = new ProgramatorLX.Forms.Controls.CustomLinkLabelDrivingExternalControls();
            this.cll_ServerEthPrimaryConnParamsSet = new ProgramatorLX.Forms.Controls.CustomLinkLabelDrivingExternalControls();
            this.cmb_CommEthChannelRole = new System.Windows.Forms.ComboBox();
            this.cb_CommEthDisconnectAfter = new System.Windows.Forms.CheckBox();
            this.cb_CommEthTryToConnect = new System.Windows.Forms.CheckBox();
            this.lbl_CommS4 = new System.Windows.Forms.Label();
            this.lbl_CommS3 = new System.Windows.Forms.Label();
            this.lbl_CommS2 = new System.Windows.Forms.Label();
            this.lbl_CommS1 = new System.Windows.Forms.Label();
            this.gb_CommChannelRole = new System.Windows.Forms.GroupBox();
            this.lbl_CommTestEventsPeriod = new System.Windows.Forms.Label();
            this.lbl_CommChannelRole = new System.Windows.Forms.Label();
            this.gb_CommSecondaryServer = new System.Windows.Forms.GroupBox();
            this.lbl_CommDisconnect = new System.Windows.Forms.Label();
            this.lbl_CommConnectionAttemptsSecondary = new System.Windows.Forms.Label();
            this.lbl_CommIntervalSecondary = new System.Windows.Forms.Label();
            this.gb_CommPrimaryServer = new System.Windows.Forms.GroupBox();
            this.lbl_CommTryToConnect = new System.Windows.Forms.Label();
            this.lbl_CommConnectionAttemptsPrimary = new System.Windows.Forms.Label();
            this.lbl_CommIntervalPrimary = new System.Windows.Forms.Label();
            this.cb_TransmitterBackupSimEnable = new System.Windows.Forms.CheckBox();
            this.lbl_TransmitterPinCodeBackup = new System.Windows.Forms.Label();
            this.tb_TransmitterPinCodeBackup = new System.Windows.Forms.TextBox();
            this.cgb_TransmitterSim = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.tabMainTab.SuspendLayout();
            this.tabTransmitter.SuspendLayout();
            this.cgb_TransmitterAccess.SuspendLayout();
            this.tabServerConnection.SuspendLayout();
            this.cgb_SMS.SuspendLayout();
            this.cgb_GPRS.SuspendLayout();
            this.gb_ServerApnParams.SuspendLayout();
            this.cgb_Ethernet.SuspendLayout();
            this.gb_ServerNetworkParams.SuspendLayout();
            this.tabCommunicaton.SuspendLayout();
            this.cgb_CommSms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommSmsTestEventsPeriod)).BeginInit();
            this.cgb_CommGprs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsDisconnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsIntervalSecondary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsAttemptsSecondary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsAttemptsPrimary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsIntervalPrimary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsTestEventsPeriod)).BeginInit();
            this.cgb_CommEth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthDisconnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthIntervalSecondary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthAttemptsSecondary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthAttemptsPrimary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthIntervalPrimary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthTestEventsPeriod)).BeginInit();
            this.gb_CommChannelRole.SuspendLayout();
            this.gb_CommSecondaryServer.SuspendLayout();
            this.gb_CommPrimaryServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMainTab
            // 
            this.tabMainTab.Controls.Add(this.tabTransmitter);
            this.tabMainTab.Controls.Add(this.tabServerConnection);
            this.tabMainTab.Controls.Add(this.tabCommunicaton);
            resources.ApplyResources(this.tabMainTab, "tabMainTab");
            this.tabMainTab.Name = "tabMainTab";
            this.tabMainTab.SelectedIndex = 0;
            this.tabMainTab.SelectedIndexChanged += new System.EventHandler(this.tabMainTab_SelectedIndexChanged);
            // 
            // tabTransmitter
            // 
            this.tabTransmitter.BackColor = System.Drawing.Color.White;
            this.tabTransmitter.Controls.Add(this.cb_TransmitterHttpEnabled);
            this.tabTransmitter.Controls.Add(this.lbl_TransmitterPinCode);
            this.tabTransmitter.Controls.Add(this.tb_TransmitterPinCode);
            this.tabTransmitter.Controls.Add(this.cgb_TransmitterAccess);
            this.tabTransmitter.Controls.Add(this.cgb_TransmitterSim);
            resources.ApplyResources(this.tabTransmitter, "tabTransmitter");
            this.tabTransmitter.Name = "tabTransmitter";
            // 
            // cb_TransmitterHttpEnabled
            // 
            resources.ApplyResources(this.cb_TransmitterHttpEnabled, "cb_TransmitterHttpEnabled");
            this.cb_TransmitterHttpEnabled.Name = "cb_TransmitterHttpEnabled";
            this.cb_TransmitterHttpEnabled.UseVisualStyleBackColor = true;
            this.cb_TransmitterHttpEnabled.CheckedChanged += new System.EventHandler(this.cb_TransmitterBackupSimEnable_CheckedChanged);
            // 
            // lbl_TransmitterPinCode
            // 
            resources.ApplyResources(this.lbl_TransmitterPinCode, "lbl_TransmitterPinCode");
            this.lbl_TransmitterPinCode.BackColor = System.Drawing.Color.White;
            this.lbl_TransmitterPinCode.Name = "lbl_TransmitterPinCode";
            // 
            // tb_TransmitterPinCode
            // 
            resources.ApplyResources(this.tb_TransmitterPinCode, "tb_TransmitterPinCode");
            this.tb_TransmitterPinCode.Name = "tb_TransmitterPinCode";
            // 
            // cgb_TransmitterAccess
            // 
            this.cgb_TransmitterAccess.ActualBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cgb_TransmitterAccess, "cgb_TransmitterAccess");
            this.cgb_TransmitterAccess.BackColor = System.Drawing.Color.Transparent;
            this.cgb_TransmitterAccess.BorderColor = System.Drawing.Color.Red;
            this.cgb_TransmitterAccess.BorderWidth = 1F;
            this.cgb_TransmitterAccess.Controls.Add(this.lbl_TransmitterRestrictedCode);
            this.cgb_TransmitterAccess.Controls.Add(this.lbl_TransmitterServiceCode);
            this.cgb_TransmitterAccess.Controls.Add(this.tb_TransmitterRestrictedCode);
            this.cgb_TransmitterAccess.Controls.Add(this.tb_TransmitterServiceCode);
            this.cgb_TransmitterAccess.Name = "cgb_TransmitterAccess";
            this.cgb_TransmitterAccess.TabStop = false;
            // 
            // lbl_TransmitterRestrictedCode
            // 
            resources.ApplyResources(this.lbl_TransmitterRestrictedCode, "lbl_TransmitterRestrictedCode");
            this.lbl_TransmitterRestrictedCode.BackColor = System.Drawing.Color.White;
            this.lbl_TransmitterRestrictedCode.Name = "lbl_TransmitterRestrictedCode";
            // 
            // lbl_TransmitterServiceCode
            // 
            resources.ApplyResources(this.lbl_TransmitterServiceCode, "lbl_TransmitterServiceCode");
            this.lbl_TransmitterServiceCode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TransmitterServiceCode.Name = "lbl_TransmitterServiceCode";
            // 
            // tb_TransmitterRestrictedCode
            // 
            resources.ApplyResources(this.tb_TransmitterRestrictedCode, "tb_TransmitterRestrictedCode");
            this.tb_TransmitterRestrictedCode.Name = "tb_TransmitterRestrictedCode";
            // 
            // tb_TransmitterServiceCode
            // 
            resources.ApplyResources(this.tb_TransmitterServiceCode, "tb_TransmitterServiceCode");
            this.tb_TransmitterServiceCode.Name = "tb_TransmitterServiceCode";
            // 
            // tabServerConnection
            // 
            this.tabServerConnection.Controls.Add(this.lbl_ServerBackupPort);
            this.tabServerConnection.Controls.Add(this.lbl_ServerBackupAddress);
            this.tabServerConnection.Controls.Add(this.lbl_ServerPrimaryPort);
            this.tabServerConnection.Controls.Add(this.lbl_ServerPrimaryAddress);
            this.tabServerConnection.Controls.Add(this.cgb_SMS);
            this.tabServerConnection.Controls.Add(this.cgb_GPRS);
            this.tabServerConnection.Controls.Add(this.cgb_Ethernet);
            resources.ApplyResources(this.tabServerConnection, "tabServerConnection");
            this.tabServerConnection.Name = "tabServerConnection";
            this.tabServerConnection.UseVisualStyleBackColor = true;
            // 
            // lbl_ServerBackupPort
            // 
            resources.ApplyResources(this.lbl_ServerBackupPort, "lbl_ServerBackupPort");
            this.lbl_ServerBackupPort.Name = "lbl_ServerBackupPort";
            // 
            // lbl_ServerBackupAddress
            // 
            resources.ApplyResources(this.lbl_ServerBackupAddress, "lbl_ServerBackupAddress");
            this.lbl_ServerBackupAddress.Name = "lbl_ServerBackupAddress";
            // 
            // lbl_ServerPrimaryPort
            // 
            resources.ApplyResources(this.lbl_ServerPrimaryPort, "lbl_ServerPrimaryPort");
            this.lbl_ServerPrimaryPort.Name = "lbl_ServerPrimaryPort";
            // 
            // lbl_ServerPrimaryAddress
            // 
            resources.ApplyResources(this.lbl_ServerPrimaryAddress, "lbl_ServerPrimaryAddress");
            this.lbl_ServerPrimaryAddress.Name = "lbl_ServerPrimaryAddress";
            // 
            // cgb_SMS
            // 
            this.cgb_SMS.ActualBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cgb_SMS, "cgb_SMS");
            this.cgb_SMS.BackColor = System.Drawing.Color.Transparent;
            this.cgb_SMS.BorderColor = System.Drawing.Color.Violet;
            this.cgb_SMS.BorderWidth = 1F;
            this.cgb_SMS.Controls.Add(this.tb_ServerSmsNumber);
            this.cgb_SMS.Controls.Add(this.lbl_ServerSmsNumber);
            this.cgb_SMS.Name = "cgb_SMS";
            this.cgb_SMS.TabStop = false;
            // 
            // tb_ServerSmsNumber
            // 
            resources.ApplyResources(this.tb_ServerSmsNumber, "tb_ServerSmsNumber");
            this.tb_ServerSmsNumber.Name = "tb_ServerSmsNumber";
            // 
            // lbl_ServerSmsNumber
            // 
            resources.ApplyResources(this.lbl_ServerSmsNumber, "lbl_ServerSmsNumber");
            this.lbl_ServerSmsNumber.Name = "lbl_ServerSmsNumber";
            // 
            // cgb_GPRS
            // 
            this.cgb_GPRS.ActualBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cgb_GPRS, "cgb_GPRS");
            this.cgb_GPRS.BackColor = System.Drawing.Color.Transparent;
            this.cgb_GPRS.BorderColor = System.Drawing.Color.LimeGreen;
            this.cgb_GPRS.BorderWidth = 1F;
            this.cgb_GPRS.Controls.Add(this.gb_ServerApnParams);
            this.cgb_GPRS.Controls.Add(this.tb_ServerGprsPrimaryAddress);
            this.cgb_GPRS.Controls.Add(this.tb_ServerGprsBackupPort);
            this.cgb_GPRS.Controls.Add(this.tb_ServerGprsPrimaryPort);
            this.cgb_GPRS.Controls.Add(this.tb_ServerGprsBackupAddress);
            this.cgb_GPRS.Name = "cgb_GPRS";
            this.cgb_GPRS.TabStop = false;
            // 
            // gb_ServerApnParams
            // 
            resources.ApplyResources(this.gb_ServerApnParams, "gb_ServerApnParams");
            this.gb_ServerApnParams.Controls.Add(this.lbl_ServerGprsDNS2);
            this.gb_ServerApnParams.Controls.Add(this.button_ServerDeleteApn);
            this.gb_ServerApnParams.Controls.Add(this.lbl_ServerGprsDNS1);
            this.gb_ServerApnParams.Controls.Add(this.button_ServerAddApn);
            this.gb_ServerApnParams.Controls.Add(this.cmb_ServerApnList);
            this.gb_ServerApnParams.Controls.Add(this.tb_ServerApn);
            this.gb_ServerApnParams.Controls.Add(this.tb_ServerGprsUserPass);
            this.gb_ServerApnParams.Controls.Add(this.tb_ServerGprsUserId);
            this.gb_ServerApnParams.Controls.Add(this.lbl_ServerGprsUserPass);
            this.gb_ServerApnParams.Controls.Add(this.lbl_ServerGprsUserId);
            this.gb_ServerApnParams.Controls.Add(this.tb_ServerGprsDns2);
            this.gb_ServerApnParams.Controls.Add(this.lbl_ServerApn);
            this.gb_ServerApnParams.Controls.Add(this.tb_ServerGprsDns1);
            this.gb_ServerApnParams.Name = "gb_ServerApnParams";
            this.gb_ServerApnParams.TabStop = false;
            // 
            // lbl_ServerGprsDNS2
            // 
            resources.ApplyResources(this.lbl_ServerGprsDNS2, "lbl_ServerGprsDNS2");
            this.lbl_ServerGprsDNS2.Name = "lbl_ServerGprsDNS2";
            // 
            // button_ServerDeleteApn
            // 
            resources.ApplyResources(this.button_ServerDeleteApn, "button_ServerDeleteApn");
            this.button_ServerDeleteApn.Name = "button_ServerDeleteApn";
            this.button_ServerDeleteApn.UseVisualStyleBackColor = true;
            this.button_ServerDeleteApn.Click += new System.EventHandler(this.btnAccessAccessPointRemove_Click);
            // 
            // lbl_ServerGprsDNS1
            // 
            resources.ApplyResources(this.lbl_ServerGprsDNS1, "lbl_ServerGprsDNS1");
            this.lbl_ServerGprsDNS1.Name = "lbl_ServerGprsDNS1";
            // 
            // button_ServerAddApn
            // 
            resources.ApplyResources(this.button_ServerAddApn, "button_ServerAddApn");
            this.button_ServerAddApn.Name = "button_ServerAddApn";
            this.button_ServerAddApn.UseVisualStyleBackColor = true;
            this.button_ServerAddApn.Click += new System.EventHandler(this.btnAccAccessPointAdd_Click);
            // 
            // cmb_ServerApnList
            // 
            resources.ApplyResources(this.cmb_ServerApnList, "cmb_ServerApnList");
            this.cmb_ServerApnList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ServerApnList.FormattingEnabled = true;
            this.cmb_ServerApnList.Name = "cmb_ServerApnList";
            this.cmb_ServerApnList.SelectedIndexChanged += new System.EventHandler(this.cboAccAccessPointParamsList_SelectedIndexChanged);
            // 
            // tb_ServerApn
            // 
            resources.ApplyResources(this.tb_ServerApn, "tb_ServerApn");
            this.tb_ServerApn.Name = "tb_ServerApn";
            // 
            // tb_ServerGprsUserPass
            // 
            resources.ApplyResources(this.tb_ServerGprsUserPass, "tb_ServerGprsUserPass");
            this.tb_ServerGprsUserPass.Name = "tb_ServerGprsUserPass";
            // 
            // tb_ServerGprsUserId
            // 
            resources.ApplyResources(this.tb_ServerGprsUserId, "tb_ServerGprsUserId");
            this.tb_ServerGprsUserId.Name = "tb_ServerGprsUserId";
            // 
            // lbl_ServerGprsUserPass
            // 
            resources.ApplyResources(this.lbl_ServerGprsUserPass, "lbl_ServerGprsUserPass");
            this.lbl_ServerGprsUserPass.Name = "lbl_ServerGprsUserPass";
            // 
            // lbl_ServerGprsUserId
            // 
            resources.ApplyResources(this.lbl_ServerGprsUserId, "lbl_ServerGprsUserId");
            this.lbl_ServerGprsUserId.Name = "lbl_ServerGprsUserId";
            // 
            // tb_ServerGprsDns2
            // 
            resources.ApplyResources(this.tb_ServerGprsDns2, "tb_ServerGprsDns2");
            this.tb_ServerGprsDns2.Name = "tb_ServerGprsDns2";
            // 
            // lbl_ServerApn
            // 
            resources.ApplyResources(this.lbl_ServerApn, "lbl_ServerApn");
            this.lbl_ServerApn.Name = "lbl_ServerApn";
            // 
            // tb_ServerGprsDns1
            // 
            resources.ApplyResources(this.tb_ServerGprsDns1, "tb_ServerGprsDns1");
            this.tb_ServerGprsDns1.Name = "tb_ServerGprsDns1";
            // 
            // tb_ServerGprsPrimaryAddress
            // 
            resources.ApplyResources(this.tb_ServerGprsPrimaryAddress, "tb_ServerGprsPrimaryAddress");
            this.tb_ServerGprsPrimaryAddress.Name = "tb_ServerGprsPrimaryAddress";
            // 
            // tb_ServerGprsBackupPort
            // 
            resources.ApplyResources(this.tb_ServerGprsBackupPort, "tb_ServerGprsBackupPort");
            this.tb_ServerGprsBackupPort.Name = "tb_ServerGprsBackupPort";
            // 
            // tb_ServerGprsPrimaryPort
            // 
            resources.ApplyResources(this.tb_ServerGprsPrimaryPort, "tb_ServerGprsPrimaryPort");
            this.tb_ServerGprsPrimaryPort.Name = "tb_ServerGprsPrimaryPort";
            // 
            // tb_ServerGprsBackupAddress
            // 
            resources.ApplyResources(this.tb_ServerGprsBackupAddress, "tb_ServerGprsBackupAddress");
            this.tb_ServerGprsBackupAddress.Name = "tb_ServerGprsBackupAddress";
            // 
            // cgb_Ethernet
            // 
            this.cgb_Ethernet.ActualBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cgb_Ethernet, "cgb_Ethernet");
            this.cgb_Ethernet.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Ethernet.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.cgb_Ethernet.BorderWidth = 1F;
            this.cgb_Ethernet.Controls.Add(this.gb_ServerNetworkParams);
            this.cgb_Ethernet.Controls.Add(this.tb_ServerEthPrimaryAddress);
            this.cgb_Ethernet.Controls.Add(this.tb_ServerEthBackupPort);
            this.cgb_Ethernet.Controls.Add(this.tb_ServerEthBackupAddress);
            this.cgb_Ethernet.Controls.Add(this.tb_ServerEthPrimaryPort);
            this.cgb_Ethernet.Name = "cgb_Ethernet";
            this.cgb_Ethernet.TabStop = false;
            // 
            // gb_ServerNetworkParams
            // 
            resources.ApplyResources(this.gb_ServerNetworkParams, "gb_ServerNetworkParams");
            this.gb_ServerNetworkParams.Controls.Add(this.lbl_ServerEthDNS2);
            this.gb_ServerNetworkParams.Controls.Add(this.lbl_ServerEthDNS1);
            this.gb_ServerNetworkParams.Controls.Add(this.lbl_ServerEthGate);
            this.gb_ServerNetworkParams.Controls.Add(this.lbl_ServerEthAddress);
            this.gb_ServerNetworkParams.Controls.Add(this.lbl_ServerEthMask);
            this.gb_ServerNetworkParams.Controls.Add(this.lbl_ServerEthIP);
            this.gb_ServerNetworkParams.Controls.Add(this.rb_ServerStatic);
            this.gb_ServerNetworkParams.Controls.Add(this.rb_ServerDHCP);
            this.gb_ServerNetworkParams.Controls.Add(this.tb_ServerEthAddress);
            this.gb_ServerNetworkParams.Controls.Add(this.tb_ServerEthDns2);
            this.gb_ServerNetworkParams.Controls.Add(this.tb_ServerEthDns1);
            this.gb_ServerNetworkParams.Controls.Add(this.tb_ServerEthGate);
            this.gb_ServerNetworkParams.Controls.Add(this.tb_ServerEthMask);
            this.gb_ServerNetworkParams.Name = "gb_ServerNetworkParams";
            this.gb_ServerNetworkParams.TabStop = false;
            // 
            // lbl_ServerEthDNS2
            // 
            resources.ApplyResources(this.lbl_ServerEthDNS2, "lbl_ServerEthDNS2");
            this.lbl_ServerEthDNS2.Name = "lbl_ServerEthDNS2";
            // 
            // lbl_ServerEthDNS1
            // 
            resources.ApplyResources(this.lbl_ServerEthDNS1, "lbl_ServerEthDNS1");
            this.lbl_ServerEthDNS1.Name = "lbl_ServerEthDNS1";
            // 
            // lbl_ServerEthGate
            // 
            resources.ApplyResources(this.lbl_ServerEthGate, "lbl_ServerEthGate");
            this.lbl_ServerEthGate.Name = "lbl_ServerEthGate";
            // 
            // lbl_ServerEthAddress
            // 
            resources.ApplyResources(this.lbl_ServerEthAddress, "lbl_ServerEthAddress");
            this.lbl_ServerEthAddress.Name = "lbl_ServerEthAddress";
            // 
            // lbl_ServerEthMask
            // 
            resources.ApplyResources(this.lbl_ServerEthMask, "lbl_ServerEthMask");
            this.lbl_ServerEthMask.Name = "lbl_ServerEthMask";
            // 
            // lbl_ServerEthIP
            // 
            resources.ApplyResources(this.lbl_ServerEthIP, "lbl_ServerEthIP");
            this.lbl_ServerEthIP.Name = "lbl_ServerEthIP";
            // 
            // rb_ServerStatic
            // 
            resources.ApplyResources(this.rb_ServerStatic, "rb_ServerStatic");
            this.rb_ServerStatic.Name = "rb_ServerStatic";
            this.rb_ServerStatic.TabStop = true;
            this.rb_ServerStatic.UseVisualStyleBackColor = true;
            // 
            // rb_ServerDHCP
            // 
            resources.ApplyResources(this.rb_ServerDHCP, "rb_ServerDHCP");
            this.rb_ServerDHCP.Name = "rb_ServerDHCP";
            this.rb_ServerDHCP.TabStop = true;
            this.rb_ServerDHCP.UseVisualStyleBackColor = true;
            this.rb_ServerDHCP.CheckedChanged += new System.EventHandler(this.rb_ServerDHCP_CheckedChanged);
            // 
            // tb_ServerEthAddress
            // 
            resources.ApplyResources(this.tb_ServerEthAddress, "tb_ServerEthAddress");
            this.tb_ServerEthAddress.Name = "tb_ServerEthAddress";
            // 
            // tb_ServerEthDns2
            // 
            resources.ApplyResources(this.tb_ServerEthDns2, "tb_ServerEthDns2");
            this.tb_ServerEthDns2.Name = "tb_ServerEthDns2";
            // 
            // tb_ServerEthDns1
            // 
            resources.ApplyResources(this.tb_ServerEthDns1, "tb_ServerEthDns1");
            this.tb_ServerEthDns1.Name = "tb_ServerEthDns1";
            // 
            // tb_ServerEthGate
            // 
            resources.ApplyResources(this.tb_ServerEthGate, "tb_ServerEthGate");
            this.tb_ServerEthGate.Name = "tb_ServerEthGate";
            // 
            // tb_ServerEthMask
            // 
            resources.ApplyResources(this.tb_ServerEthMask, "tb_ServerEthMask");
            this.tb_ServerEthMask.Name = "tb_ServerEthMask";
            // 
            // tb_ServerEthPrimaryAddress
            // 
            resources.ApplyResources(this.tb_ServerEthPrimaryAddress, "tb_ServerEthPrimaryAddress");
            this.tb_ServerEthPrimaryAddress.Name = "tb_ServerEthPrimaryAddress";
            // 
            // tb_ServerEthBackupPort
            // 
            resources.ApplyResources(this.tb_ServerEthBackupPort, "tb_ServerEthBackupPort");
            this.tb_ServerEthBackupPort.Name = "tb_ServerEthBackupPort";
            // 
            // tb_ServerEthBackupAddress
            // 
            resources.ApplyResources(this.tb_ServerEthBackupAddress, "tb_ServerEthBackupAddress");
            this.tb_ServerEthBackupAddress.Name = "tb_ServerEthBackupAddress";
            // 
            // tb_ServerEthPrimaryPort
            // 
            resources.ApplyResources(this.tb_ServerEthPrimaryPort, "tb_ServerEthPrimaryPort");
            this.tb_ServerEthPrimaryPort.Name = "tb_ServerEthPrimaryPort";
            // 
            // tabCommunicaton
            // 
            this.tabCommunicaton.Controls.Add(this.lbl_CommPriority);
            this.tabCommunicaton.Controls.Add(this.cmb_CommPriority);
            this.tabCommunicaton.Controls.Add(this.button_CommAddTemplate);
            this.tabCommunicaton.Controls.Add(this.button_CommDeleteTemplate);
            this.tabCommunicaton.Controls.Add(this.cmb_CommTemplate);
            this.tabCommunicaton.Controls.Add(this.lbl_CommTemplate);
            this.tabCommunicaton.Controls.Add(this.cgb_CommSms);
            this.tabCommunicaton.Controls.Add(this.cgb_CommGprs);
            this.tabCommunicaton.Controls.Add(this.cgb_CommEth);
            this.tabCommunicaton.Controls.Add(this.gb_CommChannelRole);
            this.tabCommunicaton.Controls.Add(this.gb_CommSecondaryServer);
            this.tabCommunicaton.Controls.Add(this.gb_CommPrimaryServer);
            resources.ApplyResources(this.tabCommunicaton, "tabCommunicaton");
            this.tabCommunicaton.Name = "tabCommunicaton";
            this.tabCommunicaton.UseVisualStyleBackColor = true;
            // 
            // lbl_CommPriority
            // 
            resources.ApplyResources(this.lbl_CommPriority, "lbl_CommPriority");
            this.lbl_CommPriority.Name = "lbl_CommPriority";
            // 
            // cmb_CommPriority
            // 
            this.cmb_CommPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_CommPriority.FormattingEnabled = true;
            this.cmb_CommPriority.Items.AddRange(new object[] {
            resources.GetString("cmb_CommPriority.Items"),
            resources.GetString("cmb_CommPriority.Items1"),
            resources.GetString("cmb_CommPriority.Items2"),
            resources.GetString("cmb_CommPriority.Items3"),
            resources.GetString("cmb_CommPriority.Items4")});
            resources.ApplyResources(this.cmb_CommPriority, "cmb_CommPriority");
            this.cmb_CommPriority.Name = "cmb_CommPriority";
            this.cmb_CommPriority.SelectedIndexChanged += new System.EventHandler(this.cmb_CommPriority_SelectedIndexChanged);
            // 
            // button_CommAddTemplate
            // 
            resources.ApplyResources(this.button_CommAddTemplate, "button_CommAddTemplate");
            this.button_CommAddTemplate.Name = "button_CommAddTemplate";
            this.button_CommAddTemplate.UseVisualStyleBackColor = true;
            // 
            // button_CommDeleteTemplate
            // 
            resources.ApplyResources(this.button_CommDeleteTemplate, "button_CommDeleteTemplate");
            this.button_CommDeleteTemplate.Name = "button_CommDeleteTemplate";
            this.button_CommDeleteTemplate.UseVisualStyleBackColor = true;
            // 
            // cmb_CommTemplate
            // 
            this.cmb_CommTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_CommTemplate.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_CommTemplate, "cmb_CommTemplate");
            this.cmb_CommTemplate.Name = "cmb_CommTemplate";
            // 
            // lbl_CommTemplate
            // 
            resources.ApplyResources(this.lbl_CommTemplate, "lbl_CommTemplate");
            this.lbl_CommTemplate.Name = "lbl_CommTemplate";
            // 
            // cgb_CommSms
            // 
            this.cgb_CommSms.ActualBackColor = System.Drawing.Color.Transparent;
            this.cgb_CommSms.BackColor = System.Drawing.Color.Transparent;
            this.cgb_CommSms.BorderColor = System.Drawing.Color.Violet;
            this.cgb_CommSms.BorderWidth = 1F;
            this.cgb_CommSms.Controls.Add(this.num_CommSmsTestEventsPeriod);
            this.cgb_CommSms.Controls.Add(this.cmb_CommSmsChannelRole);
            this.cgb_CommSms.Controls.Add(this.cb_CommSmsAlternate);
            this.cgb_CommSms.Controls.Add(this.cb_CommSmsTestEventsPeriod);
            this.cgb_CommSms.Controls.Add(this.lbl_CommFastEventsDescription);
            this.cgb_CommSms.Controls.Add(this.cb_CommFastEvents);
            this.cgb_CommSms.Controls.Add(this.lbl_CommMin);
            resources.ApplyResources(this.cgb_CommSms, "cgb_CommSms");
            this.cgb_CommSms.Name = "cgb_CommSms";
            this.cgb_CommSms.TabStop = false;
            // 
            // num_CommSmsTestEventsPeriod
            // 
            this.num_CommSmsTestEventsPeriod.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommSmsTestEventsPeriod.CustExceedValueSignalEnabled = true;
            this.num_CommSmsTestEventsPeriod.CustRoundingEnabled = false;
            resources.ApplyResources(this.num_CommSmsTestEventsPeriod, "num_CommSmsTestEventsPeriod");
            this.num_CommSmsTestEventsPeriod.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_CommSmsTestEventsPeriod.Name = "num_CommSmsTestEventsPeriod";
            this.num_CommSmsTestEventsPeriod.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_CommSmsTestEventsPeriod.ValueChanged += new System.EventHandler(this.num_CommSmsTestEventsPeriod_ValueChanged);
            // 
            // cmb_CommSmsChannelRole
            // 
            resources.ApplyResources(this.cmb_CommSmsChannelRole, "cmb_CommSmsChannelRole");
            this.cmb_CommSmsChannelRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_CommSmsChannelRole.FormattingEnabled = true;
            this.cmb_CommSmsChannelRole.Items.AddRange(new object[] {
            resources.GetString("cmb_CommSmsChannelRole.Items"),
            resources.GetString("cmb_CommSmsChannelRole.Items1"),
            resources.GetString("cmb_CommSmsChannelRole.Items2"),
            resources.GetString("cmb_CommSmsChannelRole.Items3")});
            this.cmb_CommSmsChannelRole.Name = "cmb_CommSmsChannelRole";
            this.cmb_CommSmsChannelRole.SelectedIndexChanged += new System.EventHandler(this.cmb_CommSmsChannelRole_SelectedIndexChanged);
            // 
            // cb_CommSmsAlternate
            // 
            resources.ApplyResources(this.cb_CommSmsAlternate, "cb_CommSmsAlternate");
            this.cb_CommSmsAlternate.Name = "cb_CommSmsAlternate";
            this.cb_CommSmsAlternate.UseVisualStyleBackColor = true;
            // 
            // cb_CommSmsTestEventsPeriod
            // 
            resources.ApplyResources(this.cb_CommSmsTestEventsPeriod, "cb_CommSmsTestEventsPeriod");
            this.cb_CommSmsTestEventsPeriod.Name = "cb_CommSmsTestEventsPeriod";
            this.cb_CommSmsTestEventsPeriod.UseVisualStyleBackColor = true;
            this.cb_CommSmsTestEventsPeriod.CheckedChanged += new System.EventHandler(this.cb_CommSmsTestEventsPeriod_CheckedChanged);
            // 
            // lbl_CommFastEventsDescription
            // 
            resources.ApplyResources(this.lbl_CommFastEventsDescription, "lbl_CommFastEventsDescription");
            this.lbl_CommFastEventsDescription.Name = "lbl_CommFastEventsDescription";
            // 
            // cb_CommFastEvents
            // 
            resources.ApplyResources(this.cb_CommFastEvents, "cb_CommFastEvents");
            this.cb_CommFastEvents.Name = "cb_CommFastEvents";
            this.cb_CommFastEvents.UseVisualStyleBackColor = true;
            // 
            // lbl_CommMin
            // 
            resources.ApplyResources(this.lbl_CommMin, "lbl_CommMin");
            this.lbl_CommMin.Name = "lbl_CommMin";
            // 
            // cgb_CommGprs
            // 
            this.cgb_CommGprs.ActualBackColor = System.Drawing.Color.Transparent;
            this.cgb_CommGprs.BackColor = System.Drawing.Color.Transparent;
            this.cgb_CommGprs.BorderColor = System.Drawing.Color.LimeGreen;
            this.cgb_CommGprs.BorderWidth = 1F;
            this.cgb_CommGprs.Controls.Add(this.num_CommGprsDisconnect);
            this.cgb_CommGprs.Controls.Add(this.num_CommGprsIntervalSecondary);
            this.cgb_CommGprs.Controls.Add(this.num_CommGprsAttemptsSecondary);
            this.cgb_CommGprs.Controls.Add(this.num_CommGprsAttemptsPrimary);
            this.cgb_CommGprs.Controls.Add(this.num_CommGprsIntervalPrimary);
            this.cgb_CommGprs.Controls.Add(this.num_CommGprsTestEventsPeriod);
            this.cgb_CommGprs.Controls.Add(this.cll_ServerGprsSecondaryConnParamsSet);
            this.cgb_CommGprs.Controls.Add(this.cll_ServerGprsPrimaryConnParamsSet);
            this.cgb_CommGprs.Controls.Add(this.cmb_CommGprsChannelRole);
            this.cgb_CommGprs.Controls.Add(this.cb_CommGprsDisconnectAfter);
            this.cgb_CommGprs.Controls.Add(this.lbl_CommS5);
            this.cgb_CommGprs.Controls.Add(this.cb_CommGprsTryToConnect);
            this.cgb_CommGprs.Controls.Add(this.lbl_CommS6);
            this.cgb_CommGprs.Controls.Add(this.lbl_CommS7);
            this.cgb_CommGprs.Controls.Add(this.lbl_CommS8);
            resources.ApplyResources(this.cgb_CommGprs, "cgb_CommGprs");
            this.cgb_CommGprs.Name = "cgb_CommGprs";
            this.cgb_CommGprs.TabStop = false;
            // 
            // num_CommGprsDisconnect
            // 
            this.num_CommGprsDisconnect.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommGprsDisconnect.CustExceedValueSignalEnabled = true;
            this.num_CommGprsDisconnect.CustRoundingEnabled = true;
            this.num_CommGprsDisconnect.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.num_CommGprsDisconnect, "num_CommGprsDisconnect");
            this.num_CommGprsDisconnect.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.num_CommGprsDisconnect.Name = "num_CommGprsDisconnect";
            this.num_CommGprsDisconnect.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.num_CommGprsDisconnect.ValueChanged += new System.EventHandler(this.num_CommGprsDisconnect_ValueChanged);
            // 
            // num_CommGprsIntervalSecondary
            // 
            this.num_CommGprsIntervalSecondary.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommGprsIntervalSecondary.CustExceedValueSignalEnabled = true;
            this.num_CommGprsIntervalSecondary.CustRoundingEnabled = true;
            this.num_CommGprsIntervalSecondary.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.num_CommGprsIntervalSecondary, "num_CommGprsIntervalSecondary");
            this.num_CommGprsIntervalSecondary.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.num_CommGprsIntervalSecondary.Minimum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.num_CommGprsIntervalSecondary.Name = "num_CommGprsIntervalSecondary";
            this.num_CommGprsIntervalSecondary.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // num_CommGprsAttemptsSecondary
            // 
            this.num_CommGprsAttemptsSecondary.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommGprsAttemptsSecondary.CustExceedValueSignalEnabled = true;
            this.num_CommGprsAttemptsSecondary.CustRoundingEnabled = false;
            resources.ApplyResources(this.num_CommGprsAttemptsSecondary, "num_CommGprsAttemptsSecondary");
            this.num_CommGprsAttemptsSecondary.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_CommGprsAttemptsSecondary.Name = "num_CommGprsAttemptsSecondary";
            this.num_CommGprsAttemptsSecondary.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // num_CommGprsAttemptsPrimary
            // 
            this.num_CommGprsAttemptsPrimary.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommGprsAttemptsPrimary.CustExceedValueSignalEnabled = true;
            this.num_CommGprsAttemptsPrimary.CustRoundingEnabled = false;
            resources.ApplyResources(this.num_CommGprsAttemptsPrimary, "num_CommGprsAttemptsPrimary");
            this.num_CommGprsAttemptsPrimary.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_CommGprsAttemptsPrimary.Name = "num_CommGprsAttemptsPrimary";
            this.num_CommGprsAttemptsPrimary.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // num_CommGprsIntervalPrimary
            // 
            this.num_CommGprsIntervalPrimary.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommGprsIntervalPrimary.CustExceedValueSignalEnabled = true;
            this.num_CommGprsIntervalPrimary.CustRoundingEnabled = true;
            this.num_CommGprsIntervalPrimary.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.num_CommGprsIntervalPrimary, "num_CommGprsIntervalPrimary");
            this.num_CommGprsIntervalPrimary.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.num_CommGprsIntervalPrimary.Minimum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.num_CommGprsIntervalPrimary.Name = "num_CommGprsIntervalPrimary";
            this.num_CommGprsIntervalPrimary.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // num_CommGprsTestEventsPeriod
            // 
            this.num_CommGprsTestEventsPeriod.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommGprsTestEventsPeriod.CustExceedValueSignalEnabled = true;
            this.num_CommGprsTestEventsPeriod.CustRoundingEnabled = true;
            this.num_CommGprsTestEventsPeriod.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.num_CommGprsTestEventsPeriod, "num_CommGprsTestEventsPeriod");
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
            this.num_CommGprsTestEventsPeriod.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // cll_ServerGprsSecondaryConnParamsSet
            // 
            resources.ApplyResources(this.cll_ServerGprsSecondaryConnParamsSet, "cll_ServerGprsSecondaryConnParamsSet");
            this.cll_ServerGprsSecondaryConnParamsSet.ExControlToCheck1 = this.tb_ServerGprsBackupAddress;
            this.cll_ServerGprsSecondaryConnParamsSet.ExControlToCheck2 = this.tb_ServerGprsBackupPort;
            this.cll_ServerGprsSecondaryConnParamsSet.ExEnclosingControl = this.cgb_CommGprs;
            this.cll_ServerGprsSecondaryConnParamsSet.ExStateInfoColor = System.Drawing.Color.DarkGray;
            this.cll_ServerGprsSecondaryConnParamsSet.ExStateLinkColor = System.Drawing.Color.Blue;
            this.cll_ServerGprsSecondaryConnParamsSet.ExStateLinkText = "set address";
            this.cll_ServerGprsSecondaryConnParamsSet.ExTabControl = this.tabMainTab;
            this.cll_ServerGprsSecondaryConnParamsSet.ExTabPage = this.tabServerConnection;
            this.cll_ServerGprsSecondaryConnParamsSet.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.cll_ServerGprsSecondaryConnParamsSet.LinkColor = System.Drawing.Color.DarkGray;
            this.cll_ServerGprsSecondaryConnParamsSet.Name = "cll_ServerGprsSecondaryConnParamsSet";
            this.cll_ServerGprsSecondaryConnParamsSet.TabStop = true;
            // 
            // cll_ServerGprsPrimaryConnParamsSet
            // 
            resources.ApplyResources(this.cll_ServerGprsPrimaryConnParamsSet, "cll_ServerGprsPrimaryConnParamsSet");
            this.cll_ServerGprsPrimaryConnParamsSet.ExControlToCheck1 = this.tb_ServerGprsPrimaryAddress;
            this.cll_ServerGprsPrimaryConnParamsSet.ExControlToCheck2 = this.tb_ServerGprsPrimaryPort;
            this.cll_ServerGprsPrimaryConnParamsSet.ExEnclosingControl = this.cgb_CommGprs;
            this.cll_ServerGprsPrimaryConnParamsSet.ExStateInfoColor = System.Drawing.Color.DarkGray;
            this.cll_ServerGprsPrimaryConnParamsSet.ExStateLinkColor = System.Drawing.Color.Blue;
            this.cll_ServerGprsPrimaryConnParamsSet.ExStateLinkText = "set address";
            this.cll_ServerGprsPrimaryConnParamsSet.ExTabControl = this.tabMainTab;
            this.cll_ServerGprsPrimaryConnParamsSet.ExTabPage = this.tabServerConnection;
            this.cll_ServerGprsPrimaryConnParamsSet.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.cll_ServerGprsPrimaryConnParamsSet.LinkColor = System.Drawing.Color.DarkGray;
            this.cll_ServerGprsPrimaryConnParamsSet.Name = "cll_ServerGprsPrimaryConnParamsSet";
            this.cll_ServerGprsPrimaryConnParamsSet.TabStop = true;
            // 
            // cmb_CommGprsChannelRole
            // 
            this.cmb_CommGprsChannelRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_CommGprsChannelRole.FormattingEnabled = true;
            this.cmb_CommGprsChannelRole.Items.AddRange(new object[] {
            resources.GetString("cmb_CommGprsChannelRole.Items"),
            resources.GetString("cmb_CommGprsChannelRole.Items1"),
            resources.GetString("cmb_CommGprsChannelRole.Items2"),
            resources.GetString("cmb_CommGprsChannelRole.Items3")});
            resources.ApplyResources(this.cmb_CommGprsChannelRole, "cmb_CommGprsChannelRole");
            this.cmb_CommGprsChannelRole.Name = "cmb_CommGprsChannelRole";
            this.cmb_CommGprsChannelRole.SelectedIndexChanged += new System.EventHandler(this.cmb_CommGprsChannelRole_SelectedIndexChanged);
            // 
            // cb_CommGprsDisconnectAfter
            // 
            resources.ApplyResources(this.cb_CommGprsDisconnectAfter, "cb_CommGprsDisconnectAfter");
            this.cb_CommGprsDisconnectAfter.Name = "cb_CommGprsDisconnectAfter";
            this.cb_CommGprsDisconnectAfter.UseVisualStyleBackColor = true;
            this.cb_CommGprsDisconnectAfter.CheckedChanged += new System.EventHandler(this.cb_CommGprsDisconnectAfter_CheckedChanged);
            // 
            // lbl_CommS5
            // 
            resources.ApplyResources(this.lbl_CommS5, "lbl_CommS5");
            this.lbl_CommS5.Name = "lbl_CommS5";
            // 
            // cb_CommGprsTryToConnect
            // 
            resources.ApplyResources(this.cb_CommGprsTryToConnect, "cb_CommGprsTryToConnect");
            this.cb_CommGprsTryToConnect.Name = "cb_CommGprsTryToConnect";
            this.cb_CommGprsTryToConnect.UseVisualStyleBackColor = true;
            // 
            // lbl_CommS6
            // 
            resources.ApplyResources(this.lbl_CommS6, "lbl_CommS6");
            this.lbl_CommS6.Name = "lbl_CommS6";
            // 
            // lbl_CommS7
            // 
            resources.ApplyResources(this.lbl_CommS7, "lbl_CommS7");
            this.lbl_CommS7.Name = "lbl_CommS7";
            // 
            // lbl_CommS8
            // 
            resources.ApplyResources(this.lbl_CommS8, "lbl_CommS8");
            this.lbl_CommS8.Name = "lbl_CommS8";
            // 
            // cgb_CommEth
            // 
            this.cgb_CommEth.ActualBackColor = System.Drawing.Color.Transparent;
            this.cgb_CommEth.BackColor = System.Drawing.Color.Transparent;
            this.cgb_CommEth.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.cgb_CommEth.BorderWidth = 1F;
            this.cgb_CommEth.Controls.Add(this.num_CommEthDisconnect);
            this.cgb_CommEth.Controls.Add(this.num_CommEthIntervalSecondary);
            this.cgb_CommEth.Controls.Add(this.num_CommEthAttemptsSecondary);
            this.cgb_CommEth.Controls.Add(this.num_CommEthAttemptsPrimary);
            this.cgb_CommEth.Controls.Add(this.num_CommEthIntervalPrimary);
            this.cgb_CommEth.Controls.Add(this.num_CommEthTestEventsPeriod);
            this.cgb_CommEth.Controls.Add(this.cll_ServerEthSecondaryConnParamsSet);
            this.cgb_CommEth.Controls.Add(this.cll_ServerEthPrimaryConnParamsSet);
            this.cgb_CommEth.Controls.Add(this.cmb_CommEthChannelRole);
            this.cgb_CommEth.Controls.Add(this.cb_CommEthDisconnectAfter);
            this.cgb_CommEth.Controls.Add(this.cb_CommEthTryToConnect);
            this.cgb_CommEth.Controls.Add(this.lbl_CommS4);
            this.cgb_CommEth.Controls.Add(this.lbl_CommS3);
            this.cgb_CommEth.Controls.Add(this.lbl_CommS2);
            this.cgb_CommEth.Controls.Add(this.lbl_CommS1);
            resources.ApplyResources(this.cgb_CommEth, "cgb_CommEth");
            this.cgb_CommEth.Name = "cgb_CommEth";
            this.cgb_CommEth.TabStop = false;
            // 
            // num_CommEthDisconnect
            // 
            this.num_CommEthDisconnect.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommEthDisconnect.CustExceedValueSignalEnabled = true;
            this.num_CommEthDisconnect.CustRoundingEnabled = true;
            this.num_CommEthDisconnect.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.num_CommEthDisconnect, "num_CommEthDisconnect");
            this.num_CommEthDisconnect.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.num_CommEthDisconnect.Name = "num_CommEthDisconnect";
            this.num_CommEthDisconnect.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.num_CommEthDisconnect.ValueChanged += new System.EventHandler(this.num_CommEthDisconnect_ValueChanged);
            // 
            // num_CommEthIntervalSecondary
            // 
            this.num_CommEthIntervalSecondary.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommEthIntervalSecondary.CustExceedValueSignalEnabled = true;
            this.num_CommEthIntervalSecondary.CustRoundingEnabled = true;
            this.num_CommEthIntervalSecondary.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.num_CommEthIntervalSecondary, "num_CommEthIntervalSecondary");
            this.num_CommEthIntervalSecondary.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.num_CommEthIntervalSecondary.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_CommEthIntervalSecondary.Name = "num_CommEthIntervalSecondary";
            this.num_CommEthIntervalSecondary.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // num_CommEthAttemptsSecondary
            // 
            this.num_CommEthAttemptsSecondary.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommEthAttemptsSecondary.CustExceedValueSignalEnabled = true;
            this.num_CommEthAttemptsSecondary.CustRoundingEnabled = false;
            resources.ApplyResources(this.num_CommEthAttemptsSecondary, "num_CommEthAttemptsSecondary");
            this.num_CommEthAttemptsSecondary.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_CommEthAttemptsSecondary.Name = "num_CommEthAttemptsSecondary";
            this.num_CommEthAttemptsSecondary.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // num_CommEthAttemptsPrimary
            // 
            this.num_CommEthAttemptsPrimary.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommEthAttemptsPrimary.CustExceedValueSignalEnabled = true;
            this.num_CommEthAttemptsPrimary.CustRoundingEnabled = false;
            resources.ApplyResources(this.num_CommEthAttemptsPrimary, "num_CommEthAttemptsPrimary");
            this.num_CommEthAttemptsPrimary.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_CommEthAttemptsPrimary.Name = "num_CommEthAttemptsPrimary";
            this.num_CommEthAttemptsPrimary.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // num_CommEthIntervalPrimary
            // 
            this.num_CommEthIntervalPrimary.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommEthIntervalPrimary.CustExceedValueSignalEnabled = true;
            this.num_CommEthIntervalPrimary.CustRoundingEnabled = true;
            this.num_CommEthIntervalPrimary.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.num_CommEthIntervalPrimary, "num_CommEthIntervalPrimary");
            this.num_CommEthIntervalPrimary.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.num_CommEthIntervalPrimary.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_CommEthIntervalPrimary.Name = "num_CommEthIntervalPrimary";
            this.num_CommEthIntervalPrimary.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // num_CommEthTestEventsPeriod
            // 
            this.num_CommEthTestEventsPeriod.CustExceedValueColor = System.Drawing.Color.Red;
            this.num_CommEthTestEventsPeriod.CustExceedValueSignalEnabled = true;
            this.num_CommEthTestEventsPeriod.CustRoundingEnabled = true;
            this.num_CommEthTestEventsPeriod.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.num_CommEthTestEventsPeriod, "num_CommEthTestEventsPeriod");
            this.num_CommEthTestEventsPeriod.Maximum = new decimal(new int[] {
            259200,
            0,
            0,
            0});
            this.num_CommEthTestEventsPeriod.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_CommEthTestEventsPeriod.Name = "num_CommEthTestEventsPeriod";
            this.num_CommEthTestEventsPeriod.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // cll_ServerEthSecondaryConnParamsSet
            // 
            resources.ApplyResources(this.cll_ServerEthSecondaryConnParamsSet, "cll_ServerEthSecondaryConnParamsSet");
            this.cll_ServerEthSecondaryConnParamsSet.ExControlToCheck1 = this.tb_ServerEthBackupAddress;
            this.cll_ServerEthSecondaryConnParamsSet.ExControlToCheck2 = this.tb_ServerEthBackupPort;
            this.cll_ServerEthSecondaryConnParamsSet.ExEnclosingControl = this.cgb_CommEth;
            this.cll_ServerEthSecondaryConnParamsSet.ExStateInfoColor = System.Drawing.Color.DarkGray;
            this.cll_ServerEthSecondaryConnParamsSet.ExStateLinkColor = System.Drawing.Color.Blue;
            this.cll_ServerEthSecondaryConnParamsSet.ExStateLinkText = "set address";
            this.cll_ServerEthSecondaryConnParamsSet.ExTabControl = this.tabMainTab;
            this.cll_ServerEthSecondaryConnParamsSet.ExTabPage = this.tabServerConnection;
            this.cll_ServerEthSecondaryConnParamsSet.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.cll_ServerEthSecondaryConnParamsSet.LinkColor = System.Drawing.Color.DarkGray;
            this.cll_ServerEthSecondaryConnParamsSet.Name = "cll_ServerEthSecondaryConnParamsSet";
            this.cll_ServerEthSecondaryConnParamsSet.TabStop = true;
            // 
            // cll_ServerEthPrimaryConnParamsSet
            // 
            resources.ApplyResources(this.cll_ServerEthPrimaryConnParamsSet, "cll_ServerEthPrimaryConnParamsSet");
            this.cll_ServerEthPrimaryConnParamsSet.ExControlToCheck1 = this.tb_ServerEthPrimaryAddress;
            this.cll_ServerEthPrimaryConnParamsSet.ExControlToCheck2 = this.tb_ServerEthPrimaryPort;
            this.cll_ServerEthPrimaryConnParamsSet.ExEnclosingControl = this.cgb_CommEth;
            this.cll_ServerEthPrimaryConnParamsSet.ExStateInfoColor = System.Drawing.Color.DarkGray;
            this.cll_ServerEthPrimaryConnParamsSet.ExStateLinkColor = System.Drawing.Color.Blue;
            this.cll_ServerEthPrimaryConnParamsSet.ExStateLinkText = "set address";
            this.cll_ServerEthPrimaryConnParamsSet.ExTabControl = this.tabMainTab;
            this.cll_ServerEthPrimaryConnParamsSet.ExTabPage = this.tabServerConnection;
            this.cll_ServerEthPrimaryConnParamsSet.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.cll_ServerEthPrimaryConnParamsSet.LinkColor = System.Drawing.Color.DarkGray;
            this.cll_ServerEthPrimaryConnParamsSet.Name = "cll_ServerEthPrimaryConnParamsSet";
            this.cll_ServerEthPrimaryConnParamsSet.TabStop = true;
            // 
            // cmb_CommEthChannelRole
            // 
            this.cmb_CommEthChannelRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_CommEthChannelRole.FormattingEnabled = true;
            this.cmb_CommEthChannelRole.Items.AddRange(new object[] {
            resources.GetString("cmb_CommEthChannelRole.Items"),
            resources.GetString("cmb_CommEthChannelRole.Items1"),
            resources.GetString("cmb_CommEthChannelRole.Items2"),
            resources.GetString("cmb_CommEthChannelRole.Items3")});
            resources.ApplyResources(this.cmb_CommEthChannelRole, "cmb_CommEthChannelRole");
            this.cmb_CommEthChannelRole.Name = "cmb_CommEthChannelRole";
            this.cmb_CommEthChannelRole.SelectedIndexChanged += new System.EventHandler(this.cmb_CommEthChannelRole_SelectedIndexChanged);
            // 
            // cb_CommEthDisconnectAfter
            // 
            resources.ApplyResources(this.cb_CommEthDisconnectAfter, "cb_CommEthDisconnectAfter");
            this.cb_CommEthDisconnectAfter.Name = "cb_CommEthDisconnectAfter";
            this.cb_CommEthDisconnectAfter.UseVisualStyleBackColor = true;
            this.cb_CommEthDisconnectAfter.CheckedChanged += new System.EventHandler(this.cb_CommEthDisconnectAfter_CheckedChanged);
            // 
            // cb_CommEthTryToConnect
            // 
            resources.ApplyResources(this.cb_CommEthTryToConnect, "cb_CommEthTryToConnect");
            this.cb_CommEthTryToConnect.Name = "cb_CommEthTryToConnect";
            this.cb_CommEthTryToConnect.UseVisualStyleBackColor = true;
            // 
            // lbl_CommS4
            // 
            resources.ApplyResources(this.lbl_CommS4, "lbl_CommS4");
            this.lbl_CommS4.Name = "lbl_CommS4";
            // 
            // lbl_CommS3
            // 
            resources.ApplyResources(this.lbl_CommS3, "lbl_CommS3");
            this.lbl_CommS3.Name = "lbl_CommS3";
            // 
            // lbl_CommS2
            // 
            resources.ApplyResources(this.lbl_CommS2, "lbl_CommS2");
            this.lbl_CommS2.Name = "lbl_CommS2";
            // 
            // lbl_CommS1
            // 
            resources.ApplyResources(this.lbl_CommS1, "lbl_CommS1");
            this.lbl_CommS1.Name = "lbl_CommS1";
            // 
            // gb_CommChannelRole
            // 
            resources.ApplyResources(this.gb_CommChannelRole, "gb_CommChannelRole");
            this.gb_CommChannelRole.Controls.Add(this.lbl_CommTestEventsPeriod);
            this.gb_CommChannelRole.Controls.Add(this.lbl_CommChannelRole);
            this.gb_CommChannelRole.Name = "gb_CommChannelRole";
            this.gb_CommChannelRole.TabStop = false;
            // 
            // lbl_CommTestEventsPeriod
            // 
            resources.ApplyResources(this.lbl_CommTestEventsPeriod, "lbl_CommTestEventsPeriod");
            this.lbl_CommTestEventsPeriod.Name = "lbl_CommTestEventsPeriod";
            // 
            // lbl_CommChannelRole
            // 
            resources.ApplyResources(this.lbl_CommChannelRole, "lbl_CommChannelRole");
            this.lbl_CommChannelRole.Name = "lbl_CommChannelRole";
            // 
            // gb_CommSecondaryServer
            // 
            this.gb_CommSecondaryServer.Controls.Add(this.lbl_CommDisconnect);
            this.gb_CommSecondaryServer.Controls.Add(this.lbl_CommConnectionAttemptsSecondary);
            this.gb_CommSecondaryServer.Controls.Add(this.lbl_CommIntervalSecondary);
            resources.ApplyResources(this.gb_CommSecondaryServer, "gb_CommSecondaryServer");
            this.gb_CommSecondaryServer.Name = "gb_CommSecondaryServer";
            this.gb_CommSecondaryServer.TabStop = false;
            // 
            // lbl_CommDisconnect
            // 
            resources.ApplyResources(this.lbl_CommDisconnect, "lbl_CommDisconnect");
            this.lbl_CommDisconnect.Name = "lbl_CommDisconnect";
            // 
            // lbl_CommConnectionAttemptsSecondary
            // 
            resources.ApplyResources(this.lbl_CommConnectionAttemptsSecondary, "lbl_CommConnectionAttemptsSecondary");
            this.lbl_CommConnectionAttemptsSecondary.Name = "lbl_CommConnectionAttemptsSecondary";
            // 
            // lbl_CommIntervalSecondary
            // 
            resources.ApplyResources(this.lbl_CommIntervalSecondary, "lbl_CommIntervalSecondary");
            this.lbl_CommIntervalSecondary.Name = "lbl_CommIntervalSecondary";
            // 
            // gb_CommPrimaryServer
            // 
            this.gb_CommPrimaryServer.BackColor = System.Drawing.Color.Transparent;
            this.gb_CommPrimaryServer.Controls.Add(this.lbl_CommTryToConnect);
            this.gb_CommPrimaryServer.Controls.Add(this.lbl_CommConnectionAttemptsPrimary);
            this.gb_CommPrimaryServer.Controls.Add(this.lbl_CommIntervalPrimary);
            resources.ApplyResources(this.gb_CommPrimaryServer, "gb_CommPrimaryServer");
            this.gb_CommPrimaryServer.Name = "gb_CommPrimaryServer";
            this.gb_CommPrimaryServer.TabStop = false;
            // 
            // lbl_CommTryToConnect
            // 
            resources.ApplyResources(this.lbl_CommTryToConnect, "lbl_CommTryToConnect");
            this.lbl_CommTryToConnect.Name = "lbl_CommTryToConnect";
            // 
            // lbl_CommConnectionAttemptsPrimary
            // 
            resources.ApplyResources(this.lbl_CommConnectionAttemptsPrimary, "lbl_CommConnectionAttemptsPrimary");
            this.lbl_CommConnectionAttemptsPrimary.Name = "lbl_CommConnectionAttemptsPrimary";
            // 
            // lbl_CommIntervalPrimary
            // 
            resources.ApplyResources(this.lbl_CommIntervalPrimary, "lbl_CommIntervalPrimary");
            this.lbl_CommIntervalPrimary.Name = "lbl_CommIntervalPrimary";
            // 
            // cb_TransmitterBackupSimEnable
            // 
            resources.ApplyResources(this.cb_TransmitterBackupSimEnable, "cb_TransmitterBackupSimEnable");
            this.cb_TransmitterBackupSimEnable.Name = "cb_TransmitterBackupSimEnable";
            this.cb_TransmitterBackupSimEnable.UseVisualStyleBackColor = true;
            this.cb_TransmitterBackupSimEnable.CheckedChanged += new System.EventHandler(this.cb_TransmitterBackupSimEnable_CheckedChanged);
            // 
            // lbl_TransmitterPinCodeBackup
            // 
            resources.ApplyResources(this.lbl_TransmitterPinCodeBackup, "lbl_TransmitterPinCodeBackup");
            this.lbl_TransmitterPinCodeBackup.BackColor = System.Drawing.Color.White;
            this.lbl_TransmitterPinCodeBackup.Name = "lbl_TransmitterPinCodeBackup";
            // 
            // tb_TransmitterPinCodeBackup
            // 
            resources.ApplyResources(this.tb_TransmitterPinCodeBackup, "tb_TransmitterPinCodeBackup");
            this.tb_TransmitterPinCodeBackup.Name = "tb_TransmitterPinCodeBackup";
            // 
            // cgb_TransmitterSim
            // 
            this.cgb_TransmitterSim.ActualBackColor = System.Drawing.Color.Transparent;
            this.cgb_TransmitterSim.BackColor = System.Drawing.Color.Transparent;
            this.cgb_TransmitterSim.BorderColor = System.Drawing.Color.Black;
            this.cgb_TransmitterSim.BorderWidth = 1F;
            this.cgb_TransmitterSim.Controls.Add(this.cb_TransmitterBackupSimEnable);
            this.cgb_TransmitterSim.Controls.Add(this.lbl_TransmitterPinCodeBackup);
            this.cgb_TransmitterSim.Controls.Add(this.tb_TransmitterPinCodeBackup);
            resources.ApplyResources(this.cgb_TransmitterSim, "cgb_TransmitterSim");
            this.cgb_TransmitterSim.Name = "cgb_TransmitterSim";
            this.cgb_TransmitterSim.TabStop = false;
            // 
            // EpxAccessTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabMainTab);
            this.Name = "EpxAccessTab";
            this.tabMainTab.ResumeLayout(false);
            this.tabTransmitter.ResumeLayout(false);
            this.tabTransmitter.PerformLayout();
            this.cgb_TransmitterAccess.ResumeLayout(false);
            this.cgb_TransmitterAccess.PerformLayout();
            this.tabServerConnection.ResumeLayout(false);
            this.tabServerConnection.PerformLayout();
            this.cgb_SMS.ResumeLayout(false);
            this.cgb_SMS.PerformLayout();
            this.cgb_GPRS.ResumeLayout(false);
            this.cgb_GPRS.PerformLayout();
            this.gb_ServerApnParams.ResumeLayout(false);
            this.gb_ServerApnParams.PerformLayout();
            this.cgb_Ethernet.ResumeLayout(false);
            this.cgb_Ethernet.PerformLayout();
            this.gb_ServerNetworkParams.ResumeLayout(false);
            this.gb_ServerNetworkParams.PerformLayout();
            this.tabCommunicaton.ResumeLayout(false);
            this.tabCommunicaton.PerformLayout();
            this.cgb_CommSms.ResumeLayout(false);
            this.cgb_CommSms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommSmsTestEventsPeriod)).EndInit();
            this.cgb_CommGprs.ResumeLayout(false);
            this.cgb_CommGprs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsDisconnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsIntervalSecondary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsAttemptsSecondary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsAttemptsPrimary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsIntervalPrimary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommGprsTestEventsPeriod)).EndInit();
            this.cgb_CommEth.ResumeLayout(false);
            this.cgb_CommEth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthDisconnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthIntervalSecondary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthAttemptsSecondary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthAttemptsPrimary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthIntervalPrimary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommEthTestEventsPeriod)).EndInit();
            this.gb_CommChannelRole.ResumeLayout(false);
            this.gb_CommChannelRole.PerformLayout();
            this.gb_CommSecondaryServer.ResumeLayout(false);
            this.gb_CommSecondaryServer.PerformLayout();
            this.gb_CommPrimaryServer.ResumeLayout(false);
            this.gb_CommPrimaryServer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabMainTab;
        private System.Windows.Forms.TabPage tabTransmitter;
        private System.Windows.Forms.TabPage tabServerConnection;
        private System.Windows.Forms.TabPage tabCommunicaton;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_TransmitterAccess;
        private System.Windows.Forms.Label lbl_TransmitterPinCode;
        private System.Windows.Forms.Label lbl_TransmitterRestrictedCode;
        private System.Windows.Forms.Label lbl_TransmitterServiceCode;
        private System.Windows.Forms.TextBox tb_TransmitterPinCode;
        private System.Windows.Forms.TextBox tb_TransmitterRestrictedCode;
        private System.Windows.Forms.TextBox tb_TransmitterServiceCode;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_SMS;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_GPRS;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_Ethernet;
        private System.Windows.Forms.Label lbl_ServerBackupPort;
        private System.Windows.Forms.Label lbl_ServerBackupAddress;
        private System.Windows.Forms.Label lbl_ServerPrimaryPort;
        private System.Windows.Forms.Label lbl_ServerPrimaryAddress;
        private System.Windows.Forms.TextBox tb_ServerEthPrimaryAddress;
        private System.Windows.Forms.TextBox tb_ServerEthBackupPort;
        private System.Windows.Forms.TextBox tb_ServerEthBackupAddress;
        private System.Windows.Forms.TextBox tb_ServerEthPrimaryPort;
        private System.Windows.Forms.TextBox tb_ServerSmsNumber;
        private System.Windows.Forms.Label lbl_ServerSmsNumber;
        private System.Windows.Forms.GroupBox gb_ServerApnParams;
        private System.Windows.Forms.Button button_ServerDeleteApn;
        private System.Windows.Forms.Button button_ServerAddApn;
        private System.Windows.Forms.ComboBox cmb_ServerApnList;
        private System.Windows.Forms.TextBox tb_ServerApn;
        private System.Windows.Forms.TextBox tb_ServerGprsUserPass;
        private System.Windows.Forms.TextBox tb_ServerGprsUserId;
        private System.Windows.Forms.Label lbl_ServerGprsUserPass;
        private System.Windows.Forms.Label lbl_ServerGprsUserId;
        private System.Windows.Forms.Label lbl_ServerApn;
        private System.Windows.Forms.TextBox tb_ServerGprsPrimaryAddress;
        private System.Windows.Forms.TextBox tb_ServerGprsBackupPort;
        private System.Windows.Forms.TextBox tb_ServerGprsPrimaryPort;
        private System.Windows.Forms.TextBox tb_ServerGprsBackupAddress;
        private System.Windows.Forms.GroupBox gb_ServerNetworkParams;
        private System.Windows.Forms.Label lbl_ServerEthDNS2;
        private System.Windows.Forms.Label lbl_ServerEthDNS1;
        private System.Windows.Forms.Label lbl_ServerEthGate;
        private System.Windows.Forms.Label lbl_ServerEthAddress;
        private System.Windows.Forms.Label lbl_ServerEthMask;
        private System.Windows.Forms.Label lbl_ServerEthIP;
        private System.Windows.Forms.RadioButton rb_ServerStatic;
        private System.Windows.Forms.RadioButton rb_ServerDHCP;
        private System.Windows.Forms.TextBox tb_ServerEthAddress;
        private System.Windows.Forms.TextBox tb_ServerEthDns2;
        private System.Windows.Forms.TextBox tb_ServerEthDns1;
        private System.Windows.Forms.TextBox tb_ServerEthGate;
        private System.Windows.Forms.TextBox tb_ServerEthMask;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_CommSms;
        private System.Windows.Forms.ComboBox cmb_CommSmsChannelRole;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_CommGprs;
        private System.Windows.Forms.ComboBox cmb_CommGprsChannelRole;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_CommEth;
        private System.Windows.Forms.ComboBox cmb_CommEthChannelRole;
        private System.Windows.Forms.CheckBox cb_CommEthDisconnectAfter;
        private System.Windows.Forms.CheckBox cb_CommEthTryToConnect;
        private System.Windows.Forms.Label lbl_CommS4;
        private System.Windows.Forms.Label lbl_CommS3;
        private System.Windows.Forms.Label lbl_CommS2;
        private System.Windows.Forms.Label lbl_CommS1;
        private System.Windows.Forms.Button button_CommAddTemplate;
        private System.Windows.Forms.Button button_CommDeleteTemplate;
        private System.Windows.Forms.ComboBox cmb_CommTemplate;
        private System.Windows.Forms.Label lbl_CommTemplate;
        private System.Windows.Forms.GroupBox gb_CommChannelRole;
        private System.Windows.Forms.Label lbl_CommTestEventsPeriod;
        private System.Windows.Forms.Label lbl_CommChannelRole;
        private System.Windows.Forms.GroupBox gb_CommSecondaryServer;
        private System.Windows.Forms.Label lbl_CommDisconnect;
        private System.Windows.Forms.Label lbl_CommConnectionAttemptsSecondary;
        private System.Windows.Forms.Label lbl_CommIntervalSecondary;
        private System.Windows.Forms.GroupBox gb_CommPrimaryServer;
        private System.Windows.Forms.Label lbl_CommTryToConnect;
        private System.Windows.Forms.Label lbl_CommConnectionAttemptsPrimary;
        private System.Windows.Forms.Label lbl_CommIntervalPrimary;
        private System.Windows.Forms.Label lbl_CommFastEventsDescription;
        private System.Windows.Forms.CheckBox cb_CommFastEvents;
        private System.Windows.Forms.CheckBox cb_CommSmsAlternate;
        private System.Windows.Forms.CheckBox cb_CommSmsTestEventsPeriod;
        private System.Windows.Forms.Label lbl_CommMin;
        private System.Windows.Forms.Label lbl_CommS5;
        private System.Windows.Forms.CheckBox cb_CommGprsTryToConnect;
        private System.Windows.Forms.Label lbl_CommS6;
        private System.Windows.Forms.Label lbl_CommS7;
        private System.Windows.Forms.CheckBox cb_CommGprsDisconnectAfter;
        private System.Windows.Forms.Label lbl_CommS8;
        private System.Windows.Forms.Label lbl_ServerGprsDNS2;
        private System.Windows.Forms.Label lbl_ServerGprsDNS1;
        private System.Windows.Forms.TextBox tb_ServerGprsDns2;
        private System.Windows.Forms.TextBox tb_ServerGprsDns1;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_TransmitterSim;
        private System.Windows.Forms.CheckBox cb_TransmitterBackupSimEnable;
        private System.Windows.Forms.Label lbl_TransmitterPinCodeBackup;
        private System.Windows.Forms.TextBox tb_TransmitterPinCodeBackup;
        private ProgramatorLX.Forms.Controls.CustomLinkLabelDrivingExternalControls cll_ServerEthPrimaryConnParamsSet;
        private ProgramatorLX.Forms.Controls.CustomLinkLabelDrivingExternalControls cll_ServerEthSecondaryConnParamsSet;
        private ProgramatorLX.Forms.Controls.CustomLinkLabelDrivingExternalControls cll_ServerGprsPrimaryConnParamsSet;
        private ProgramatorLX.Forms.Controls.CustomLinkLabelDrivingExternalControls cll_ServerGprsSecondaryConnParamsSet;
        private System.Windows.Forms.ComboBox cmb_CommPriority;
        private System.Windows.Forms.Label lbl_CommPriority;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommEthTestEventsPeriod;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommGprsTestEventsPeriod;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommEthIntervalPrimary;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommGprsIntervalPrimary;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommEthAttemptsPrimary;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommGprsAttemptsPrimary;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommGprsAttemptsSecondary;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommEthAttemptsSecondary;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommGprsIntervalSecondary;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommEthIntervalSecondary;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommSmsTestEventsPeriod;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommEthDisconnect;
        private ProgramatorLX.Forms.Controls.NumericUpDownWRounding num_CommGprsDisconnect;
        private System.Windows.Forms.CheckBox cb_TransmitterHttpEnabled;
    }
}
