namespace ProgramatorLX.Tabs.EPX
{
    partial class EpxLinkControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EpxLinkControlTab));
            this.gb_Watchdog = new System.Windows.Forms.GroupBox();
            this.lbl_WatchdogTurnOut2 = new System.Windows.Forms.Label();
            this.lbl_WatchdogTurnOut1 = new System.Windows.Forms.Label();
            this.lbl_WatchdogTurnOut3 = new System.Windows.Forms.Label();
            this.lbl_WatchdogResetTransmitter = new System.Windows.Forms.Label();
            this.lbl_WatchdogResetSubmodule = new System.Windows.Forms.Label();
            this.lbl_WatchdogReactAfter = new System.Windows.Forms.Label();
            this.lbl_WatchdogTurnOn = new System.Windows.Forms.Label();
            this.gb_Antennas = new System.Windows.Forms.GroupBox();
            this.rb_AntennaSecond = new System.Windows.Forms.RadioButton();
            this.lbl_hours = new System.Windows.Forms.Label();
            this.lbl_min4 = new System.Windows.Forms.Label();
            this.rb_AntennaFirst = new System.Windows.Forms.RadioButton();
            this.num_AntennaTestBackup = new System.Windows.Forms.NumericUpDown();
            this.num_AntennaSwitchBack = new System.Windows.Forms.NumericUpDown();
            this.lbl_Period = new System.Windows.Forms.Label();
            this.lbl_MainAntenna = new System.Windows.Forms.Label();
            this.cb_AntennaTestBackup = new System.Windows.Forms.CheckBox();
            this.cb_AntennaSwitchBack = new System.Windows.Forms.CheckBox();
            this.cb_EnableAntennaSwitching = new System.Windows.Forms.CheckBox();
            this.cgb_Sms = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.num_SmsResetAfter = new System.Windows.Forms.NumericUpDown();
            this.lbl_min3 = new System.Windows.Forms.Label();
            this.cb_SmsOut3 = new System.Windows.Forms.CheckBox();
            this.cb_SmsDeviceReset = new System.Windows.Forms.CheckBox();
            this.cb_SmsTurnOn = new System.Windows.Forms.CheckBox();
            this.cb_SmsOut2 = new System.Windows.Forms.CheckBox();
            this.cb_SmsModemReset = new System.Windows.Forms.CheckBox();
            this.cb_SmsOut1 = new System.Windows.Forms.CheckBox();
            this.cgb_Gprs = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.num_GprsResetAfter = new System.Windows.Forms.NumericUpDown();
            this.lbl_min2 = new System.Windows.Forms.Label();
            this.cb_GprsOut3 = new System.Windows.Forms.CheckBox();
            this.cb_GprsDeviceReset = new System.Windows.Forms.CheckBox();
            this.cb_GprsOut2 = new System.Windows.Forms.CheckBox();
            this.cb_GprsTurnOn = new System.Windows.Forms.CheckBox();
            this.cb_GprsOut1 = new System.Windows.Forms.CheckBox();
            this.cb_GprsModemReset = new System.Windows.Forms.CheckBox();
            this.cgb_Ethernet = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.num_EthResetAfter = new System.Windows.Forms.NumericUpDown();
            this.lbl_min1 = new System.Windows.Forms.Label();
            this.cb_EthOut3 = new System.Windows.Forms.CheckBox();
            this.cb_EthOut2 = new System.Windows.Forms.CheckBox();
            this.cb_EthOut1 = new System.Windows.Forms.CheckBox();
            this.cb_EthDeviceReset = new System.Windows.Forms.CheckBox();
            this.cb_EthModemReset = new System.Windows.Forms.CheckBox();
            this.cb_EthTurnOn = new System.Windows.Forms.CheckBox();
            this.gb_Watchdog.SuspendLayout();
            this.gb_Antennas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_AntennaTestBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AntennaSwitchBack)).BeginInit();
            this.cgb_Sms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_SmsResetAfter)).BeginInit();
            this.cgb_Gprs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_GprsResetAfter)).BeginInit();
            this.cgb_Ethernet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_EthResetAfter)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_Watchdog
            // 
            resources.ApplyResources(this.gb_Watchdog, "gb_Watchdog");
            this.gb_Watchdog.Controls.Add(this.cgb_Sms);
            this.gb_Watchdog.Controls.Add(this.lbl_WatchdogTurnOut2);
            this.gb_Watchdog.Controls.Add(this.lbl_WatchdogTurnOut1);
            this.gb_Watchdog.Controls.Add(this.cgb_Gprs);
            this.gb_Watchdog.Controls.Add(this.lbl_WatchdogTurnOut3);
            this.gb_Watchdog.Controls.Add(this.lbl_WatchdogResetTransmitter);
            this.gb_Watchdog.Controls.Add(this.cgb_Ethernet);
            this.gb_Watchdog.Controls.Add(this.lbl_WatchdogResetSubmodule);
            this.gb_Watchdog.Controls.Add(this.lbl_WatchdogReactAfter);
            this.gb_Watchdog.Controls.Add(this.lbl_WatchdogTurnOn);
            this.gb_Watchdog.Name = "gb_Watchdog";
            this.gb_Watchdog.TabStop = false;
            // 
            // lbl_WatchdogTurnOut2
            // 
            resources.ApplyResources(this.lbl_WatchdogTurnOut2, "lbl_WatchdogTurnOut2");
            this.lbl_WatchdogTurnOut2.Name = "lbl_WatchdogTurnOut2";
            // 
            // lbl_WatchdogTurnOut1
            // 
            resources.ApplyResources(this.lbl_WatchdogTurnOut1, "lbl_WatchdogTurnOut1");
            this.lbl_WatchdogTurnOut1.Name = "lbl_WatchdogTurnOut1";
            // 
            // lbl_WatchdogTurnOut3
            // 
            resources.ApplyResources(this.lbl_WatchdogTurnOut3, "lbl_WatchdogTurnOut3");
            this.lbl_WatchdogTurnOut3.Name = "lbl_WatchdogTurnOut3";
            // 
            // lbl_WatchdogResetTransmitter
            // 
            resources.ApplyResources(this.lbl_WatchdogResetTransmitter, "lbl_WatchdogResetTransmitter");
            this.lbl_WatchdogResetTransmitter.Name = "lbl_WatchdogResetTransmitter";
            // 
            // lbl_WatchdogResetSubmodule
            // 
            resources.ApplyResources(this.lbl_WatchdogResetSubmodule, "lbl_WatchdogResetSubmodule");
            this.lbl_WatchdogResetSubmodule.Name = "lbl_WatchdogResetSubmodule";
            // 
            // lbl_WatchdogReactAfter
            // 
            resources.ApplyResources(this.lbl_WatchdogReactAfter, "lbl_WatchdogReactAfter");
            this.lbl_WatchdogReactAfter.Name = "lbl_WatchdogReactAfter";
            // 
            // lbl_WatchdogTurnOn
            // 
            resources.ApplyResources(this.lbl_WatchdogTurnOn, "lbl_WatchdogTurnOn");
            this.lbl_WatchdogTurnOn.Name = "lbl_WatchdogTurnOn";
            // 
            // gb_Antennas
            // 
            resources.ApplyResources(this.gb_Antennas, "gb_Antennas");
            this.gb_Antennas.Controls.Add(this.rb_AntennaSecond);
            this.gb_Antennas.Controls.Add(this.lbl_hours);
            this.gb_Antennas.Controls.Add(this.lbl_min4);
            this.gb_Antennas.Controls.Add(this.rb_AntennaFirst);
            this.gb_Antennas.Controls.Add(this.num_AntennaTestBackup);
            this.gb_Antennas.Controls.Add(this.num_AntennaSwitchBack);
            this.gb_Antennas.Controls.Add(this.lbl_Period);
            this.gb_Antennas.Controls.Add(this.lbl_MainAntenna);
            this.gb_Antennas.Controls.Add(this.cb_AntennaTestBackup);
            this.gb_Antennas.Controls.Add(this.cb_AntennaSwitchBack);
            this.gb_Antennas.Controls.Add(this.cb_EnableAntennaSwitching);
            this.gb_Antennas.Name = "gb_Antennas";
            this.gb_Antennas.TabStop = false;
            // 
            // rb_AntennaSecond
            // 
            resources.ApplyResources(this.rb_AntennaSecond, "rb_AntennaSecond");
            this.rb_AntennaSecond.Name = "rb_AntennaSecond";
            this.rb_AntennaSecond.TabStop = true;
            this.rb_AntennaSecond.UseVisualStyleBackColor = true;
            // 
            // lbl_hours
            // 
            resources.ApplyResources(this.lbl_hours, "lbl_hours");
            this.lbl_hours.Name = "lbl_hours";
            // 
            // lbl_min4
            // 
            resources.ApplyResources(this.lbl_min4, "lbl_min4");
            this.lbl_min4.Name = "lbl_min4";
            // 
            // rb_AntennaFirst
            // 
            resources.ApplyResources(this.rb_AntennaFirst, "rb_AntennaFirst");
            this.rb_AntennaFirst.Name = "rb_AntennaFirst";
            this.rb_AntennaFirst.TabStop = true;
            this.rb_AntennaFirst.UseVisualStyleBackColor = true;
            // 
            // num_AntennaTestBackup
            // 
            resources.ApplyResources(this.num_AntennaTestBackup, "num_AntennaTestBackup");
            this.num_AntennaTestBackup.Name = "num_AntennaTestBackup";
            this.num_AntennaTestBackup.ValueChanged += new System.EventHandler(this.num_AntennaTestBackup_ValueChanged);
            // 
            // num_AntennaSwitchBack
            // 
            resources.ApplyResources(this.num_AntennaSwitchBack, "num_AntennaSwitchBack");
            this.num_AntennaSwitchBack.Name = "num_AntennaSwitchBack";
            this.num_AntennaSwitchBack.ValueChanged += new System.EventHandler(this.num_AntennaSwitchBack_ValueChanged);
            // 
            // lbl_Period
            // 
            resources.ApplyResources(this.lbl_Period, "lbl_Period");
            this.lbl_Period.Name = "lbl_Period";
            // 
            // lbl_MainAntenna
            // 
            resources.ApplyResources(this.lbl_MainAntenna, "lbl_MainAntenna");
            this.lbl_MainAntenna.Name = "lbl_MainAntenna";
            // 
            // cb_AntennaTestBackup
            // 
            resources.ApplyResources(this.cb_AntennaTestBackup, "cb_AntennaTestBackup");
            this.cb_AntennaTestBackup.Name = "cb_AntennaTestBackup";
            this.cb_AntennaTestBackup.UseVisualStyleBackColor = true;
            this.cb_AntennaTestBackup.CheckedChanged += new System.EventHandler(this.cb_AntennaTestBackup_CheckedChanged);
            // 
            // cb_AntennaSwitchBack
            // 
            resources.ApplyResources(this.cb_AntennaSwitchBack, "cb_AntennaSwitchBack");
            this.cb_AntennaSwitchBack.Name = "cb_AntennaSwitchBack";
            this.cb_AntennaSwitchBack.UseVisualStyleBackColor = true;
            this.cb_AntennaSwitchBack.CheckedChanged += new System.EventHandler(this.cb_AntennaSwitchBack_CheckedChanged);
            // 
            // cb_EnableAntennaSwitching
            // 
            resources.ApplyResources(this.cb_EnableAntennaSwitching, "cb_EnableAntennaSwitching");
            this.cb_EnableAntennaSwitching.Name = "cb_EnableAntennaSwitching";
            this.cb_EnableAntennaSwitching.UseVisualStyleBackColor = true;
            this.cb_EnableAntennaSwitching.CheckedChanged += new System.EventHandler(this.cb_EnableAntennaSwitching_CheckedChanged);
            // 
            // cgb_Sms
            // 
            this.cgb_Sms.ActualBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cgb_Sms, "cgb_Sms");
            this.cgb_Sms.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Sms.BorderColor = System.Drawing.Color.Violet;
            this.cgb_Sms.BorderWidth = 1F;
            this.cgb_Sms.Controls.Add(this.num_SmsResetAfter);
            this.cgb_Sms.Controls.Add(this.lbl_min3);
            this.cgb_Sms.Controls.Add(this.cb_SmsOut3);
            this.cgb_Sms.Controls.Add(this.cb_SmsDeviceReset);
            this.cgb_Sms.Controls.Add(this.cb_SmsTurnOn);
            this.cgb_Sms.Controls.Add(this.cb_SmsOut2);
            this.cgb_Sms.Controls.Add(this.cb_SmsModemReset);
            this.cgb_Sms.Controls.Add(this.cb_SmsOut1);
            this.cgb_Sms.Name = "cgb_Sms";
            this.cgb_Sms.TabStop = false;
            // 
            // num_SmsResetAfter
            // 
            resources.ApplyResources(this.num_SmsResetAfter, "num_SmsResetAfter");
            this.num_SmsResetAfter.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.num_SmsResetAfter.Name = "num_SmsResetAfter";
            // 
            // lbl_min3
            // 
            resources.ApplyResources(this.lbl_min3, "lbl_min3");
            this.lbl_min3.Name = "lbl_min3";
            // 
            // cb_SmsOut3
            // 
            resources.ApplyResources(this.cb_SmsOut3, "cb_SmsOut3");
            this.cb_SmsOut3.Name = "cb_SmsOut3";
            this.cb_SmsOut3.UseVisualStyleBackColor = true;
            // 
            // cb_SmsDeviceReset
            // 
            resources.ApplyResources(this.cb_SmsDeviceReset, "cb_SmsDeviceReset");
            this.cb_SmsDeviceReset.Name = "cb_SmsDeviceReset";
            this.cb_SmsDeviceReset.UseVisualStyleBackColor = true;
            // 
            // cb_SmsTurnOn
            // 
            resources.ApplyResources(this.cb_SmsTurnOn, "cb_SmsTurnOn");
            this.cb_SmsTurnOn.Name = "cb_SmsTurnOn";
            this.cb_SmsTurnOn.UseVisualStyleBackColor = true;
            this.cb_SmsTurnOn.CheckedChanged += new System.EventHandler(this.cb_SmsTurnOn_CheckedChanged);
            // 
            // cb_SmsOut2
            // 
            resources.ApplyResources(this.cb_SmsOut2, "cb_SmsOut2");
            this.cb_SmsOut2.Name = "cb_SmsOut2";
            this.cb_SmsOut2.UseVisualStyleBackColor = true;
            // 
            // cb_SmsModemReset
            // 
            resources.ApplyResources(this.cb_SmsModemReset, "cb_SmsModemReset");
            this.cb_SmsModemReset.Name = "cb_SmsModemReset";
            this.cb_SmsModemReset.UseVisualStyleBackColor = true;
            // 
            // cb_SmsOut1
            // 
            resources.ApplyResources(this.cb_SmsOut1, "cb_SmsOut1");
            this.cb_SmsOut1.Name = "cb_SmsOut1";
            this.cb_SmsOut1.UseVisualStyleBackColor = true;
            // 
            // cgb_Gprs
            // 
            this.cgb_Gprs.ActualBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cgb_Gprs, "cgb_Gprs");
            this.cgb_Gprs.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Gprs.BorderColor = System.Drawing.Color.LimeGreen;
            this.cgb_Gprs.BorderWidth = 1F;
            this.cgb_Gprs.Controls.Add(this.num_GprsResetAfter);
            this.cgb_Gprs.Controls.Add(this.lbl_min2);
            this.cgb_Gprs.Controls.Add(this.cb_GprsOut3);
            this.cgb_Gprs.Controls.Add(this.cb_GprsDeviceReset);
            this.cgb_Gprs.Controls.Add(this.cb_GprsOut2);
            this.cgb_Gprs.Controls.Add(this.cb_GprsTurnOn);
            this.cgb_Gprs.Controls.Add(this.cb_GprsOut1);
            this.cgb_Gprs.Controls.Add(this.cb_GprsModemReset);
            this.cgb_Gprs.Name = "cgb_Gprs";
            this.cgb_Gprs.TabStop = false;
            // 
            // num_GprsResetAfter
            // 
            resources.ApplyResources(this.num_GprsResetAfter, "num_GprsResetAfter");
            this.num_GprsResetAfter.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.num_GprsResetAfter.Name = "num_GprsResetAfter";
            // 
            // lbl_min2
            // 
            resources.ApplyResources(this.lbl_min2, "lbl_min2");
            this.lbl_min2.Name = "lbl_min2";
            // 
            // cb_GprsOut3
            // 
            resources.ApplyResources(this.cb_GprsOut3, "cb_GprsOut3");
            this.cb_GprsOut3.Name = "cb_GprsOut3";
            this.cb_GprsOut3.UseVisualStyleBackColor = true;
            // 
            // cb_GprsDeviceReset
            // 
            resources.ApplyResources(this.cb_GprsDeviceReset, "cb_GprsDeviceReset");
            this.cb_GprsDeviceReset.Name = "cb_GprsDeviceReset";
            this.cb_GprsDeviceReset.UseVisualStyleBackColor = true;
            // 
            // cb_GprsOut2
            // 
            resources.ApplyResources(this.cb_GprsOut2, "cb_GprsOut2");
            this.cb_GprsOut2.Name = "cb_GprsOut2";
            this.cb_GprsOut2.UseVisualStyleBackColor = true;
            // 
            // cb_GprsTurnOn
            // 
            resources.ApplyResources(this.cb_GprsTurnOn, "cb_GprsTurnOn");
            this.cb_GprsTurnOn.Name = "cb_GprsTurnOn";
            this.cb_GprsTurnOn.UseVisualStyleBackColor = true;
            this.cb_GprsTurnOn.CheckedChanged += new System.EventHandler(this.cb_GprsTurnOn_CheckedChanged);
            // 
            // cb_GprsOut1
            // 
            resources.ApplyResources(this.cb_GprsOut1, "cb_GprsOut1");
            this.cb_GprsOut1.Name = "cb_GprsOut1";
            this.cb_GprsOut1.UseVisualStyleBackColor = true;
            // 
            // cb_GprsModemReset
            // 
            resources.ApplyResources(this.cb_GprsModemReset, "cb_GprsModemReset");
            this.cb_GprsModemReset.Name = "cb_GprsModemReset";
            this.cb_GprsModemReset.UseVisualStyleBackColor = true;
            // 
            // cgb_Ethernet
            // 
            this.cgb_Ethernet.ActualBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cgb_Ethernet, "cgb_Ethernet");
            this.cgb_Ethernet.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Ethernet.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.cgb_Ethernet.BorderWidth = 1F;
            this.cgb_Ethernet.Controls.Add(this.num_EthResetAfter);
            this.cgb_Ethernet.Controls.Add(this.lbl_min1);
            this.cgb_Ethernet.Controls.Add(this.cb_EthOut3);
            this.cgb_Ethernet.Controls.Add(this.cb_EthOut2);
            this.cgb_Ethernet.Controls.Add(this.cb_EthOut1);
            this.cgb_Ethernet.Controls.Add(this.cb_EthDeviceReset);
            this.cgb_Ethernet.Controls.Add(this.cb_EthModemReset);
            this.cgb_Ethernet.Controls.Add(this.cb_EthTurnOn);
            this.cgb_Ethernet.Name = "cgb_Ethernet";
            this.cgb_Ethernet.TabStop = false;
            // 
            // num_EthResetAfter
            // 
            resources.ApplyResources(this.num_EthResetAfter, "num_EthResetAfter");
            this.num_EthResetAfter.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.num_EthResetAfter.Name = "num_EthResetAfter";
            // 
            // lbl_min1
            // 
            resources.ApplyResources(this.lbl_min1, "lbl_min1");
            this.lbl_min1.Name = "lbl_min1";
            // 
            // cb_EthOut3
            // 
            resources.ApplyResources(this.cb_EthOut3, "cb_EthOut3");
            this.cb_EthOut3.Name = "cb_EthOut3";
            this.cb_EthOut3.UseVisualStyleBackColor = true;
            // 
            // cb_EthOut2
            // 
            resources.ApplyResources(this.cb_EthOut2, "cb_EthOut2");
            this.cb_EthOut2.Name = "cb_EthOut2";
            this.cb_EthOut2.UseVisualStyleBackColor = true;
            // 
            // cb_EthOut1
            // 
            resources.ApplyResources(this.cb_EthOut1, "cb_EthOut1");
            this.cb_EthOut1.Name = "cb_EthOut1";
            this.cb_EthOut1.UseVisualStyleBackColor = true;
            // 
            // cb_EthDeviceReset
            // 
            resources.ApplyResources(this.cb_EthDeviceReset, "cb_EthDeviceReset");
            this.cb_EthDeviceReset.Name = "cb_EthDeviceReset";
            this.cb_EthDeviceReset.UseVisualStyleBackColor = true;
            // 
            // cb_EthModemReset
            // 
            resources.ApplyResources(this.cb_EthModemReset, "cb_EthModemReset");
            this.cb_EthModemReset.Name = "cb_EthModemReset";
            this.cb_EthModemReset.UseVisualStyleBackColor = true;
            // 
            // cb_EthTurnOn
            // 
            resources.ApplyResources(this.cb_EthTurnOn, "cb_EthTurnOn");
            this.cb_EthTurnOn.Name = "cb_EthTurnOn";
            this.cb_EthTurnOn.UseVisualStyleBackColor = true;
            this.cb_EthTurnOn.CheckedChanged += new System.EventHandler(this.cb_EthTurnOn_CheckedChanged);
            // 
            // EpxLinkControlTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gb_Antennas);
            this.Controls.Add(this.gb_Watchdog);
            this.Name = "EpxLinkControlTab";
            this.gb_Watchdog.ResumeLayout(false);
            this.gb_Watchdog.PerformLayout();
            this.gb_Antennas.ResumeLayout(false);
            this.gb_Antennas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_AntennaTestBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AntennaSwitchBack)).EndInit();
            this.cgb_Sms.ResumeLayout(false);
            this.cgb_Sms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_SmsResetAfter)).EndInit();
            this.cgb_Gprs.ResumeLayout(false);
            this.cgb_Gprs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_GprsResetAfter)).EndInit();
            this.cgb_Ethernet.ResumeLayout(false);
            this.cgb_Ethernet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_EthResetAfter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Watchdog;
        private Forms.Controls.CustomGroupBoxEx cgb_Sms;
        private System.Windows.Forms.NumericUpDown num_SmsResetAfter;
        private System.Windows.Forms.Label lbl_min3;
        private System.Windows.Forms.CheckBox cb_SmsDeviceReset;
        private System.Windows.Forms.CheckBox cb_SmsTurnOn;
        private Forms.Controls.CustomGroupBoxEx cgb_Gprs;
        private System.Windows.Forms.NumericUpDown num_GprsResetAfter;
        private System.Windows.Forms.Label lbl_min2;
        private System.Windows.Forms.CheckBox cb_GprsDeviceReset;
        private System.Windows.Forms.CheckBox cb_GprsTurnOn;
        private Forms.Controls.CustomGroupBoxEx cgb_Ethernet;
        private System.Windows.Forms.NumericUpDown num_EthResetAfter;
        private System.Windows.Forms.Label lbl_min1;
        private System.Windows.Forms.CheckBox cb_EthTurnOn;
        private System.Windows.Forms.GroupBox gb_Antennas;
        private System.Windows.Forms.RadioButton rb_AntennaSecond;
        private System.Windows.Forms.RadioButton rb_AntennaFirst;
        private System.Windows.Forms.NumericUpDown num_AntennaTestBackup;
        private System.Windows.Forms.NumericUpDown num_AntennaSwitchBack;
        private System.Windows.Forms.Label lbl_Period;
        private System.Windows.Forms.Label lbl_MainAntenna;
        private System.Windows.Forms.CheckBox cb_AntennaTestBackup;
        private System.Windows.Forms.CheckBox cb_AntennaSwitchBack;
        private System.Windows.Forms.CheckBox cb_EnableAntennaSwitching;
        private System.Windows.Forms.Label lbl_hours;
        private System.Windows.Forms.Label lbl_min4;
        private System.Windows.Forms.CheckBox cb_SmsOut3;
        private System.Windows.Forms.CheckBox cb_SmsOut2;
        private System.Windows.Forms.CheckBox cb_SmsModemReset;
        private System.Windows.Forms.CheckBox cb_SmsOut1;
        private System.Windows.Forms.Label lbl_WatchdogTurnOut2;
        private System.Windows.Forms.Label lbl_WatchdogTurnOut1;
        private System.Windows.Forms.CheckBox cb_GprsOut3;
        private System.Windows.Forms.CheckBox cb_GprsOut2;
        private System.Windows.Forms.CheckBox cb_GprsOut1;
        private System.Windows.Forms.CheckBox cb_GprsModemReset;
        private System.Windows.Forms.Label lbl_WatchdogTurnOut3;
        private System.Windows.Forms.Label lbl_WatchdogResetTransmitter;
        private System.Windows.Forms.CheckBox cb_EthOut3;
        private System.Windows.Forms.CheckBox cb_EthOut2;
        private System.Windows.Forms.CheckBox cb_EthOut1;
        private System.Windows.Forms.CheckBox cb_EthDeviceReset;
        private System.Windows.Forms.CheckBox cb_EthModemReset;
        private System.Windows.Forms.Label lbl_WatchdogResetSubmodule;
        private System.Windows.Forms.Label lbl_WatchdogReactAfter;
        private System.Windows.Forms.Label lbl_WatchdogTurnOn;

    }
}
