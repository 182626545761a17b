namespace ProgramatorLX.Tabs.Gd30v2
{
    partial class Gd30v2Access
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gd30v2Access));
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbGdMenuLang = new System.Windows.Forms.ComboBox();
            this.txtGdAccPIN = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.txtGdAccServiceCode = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.grpGdAccServerParamsSec = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.nudGdAccSMSTimeModeSec = new System.Windows.Forms.NumericUpDown();
            this.lblGdAccSMSTimeModeSecUnit = new System.Windows.Forms.Label();
            this.nudGdAccConnAtemptsSec = new System.Windows.Forms.NumericUpDown();
            this.chkGdDisconnectSecAfter = new System.Windows.Forms.CheckBox();
            this.lblGdAccIPSec = new System.Windows.Forms.Label();
            this.lblGdAccServerPortSec = new System.Windows.Forms.Label();
            this.lblGdAccSMSTimeModeSec = new System.Windows.Forms.Label();
            this.txtGdAccServerPortSec = new System.Windows.Forms.TextBox();
            this.lblGdAccIPRepeatSec = new System.Windows.Forms.Label();
            this.txtGdAccIPSec = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblGdDisconnectSecAfterUnit = new System.Windows.Forms.Label();
            this.nudGdDisconnectSecAfter = new System.Windows.Forms.NumericUpDown();
            this.grpGdAccAccessPointParams = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cboGdAccAccessPointParamsList = new System.Windows.Forms.ComboBox();
            this.btnGdAccessAccessPointRemove = new System.Windows.Forms.Button();
            this.btnGdAccAccessPointAdd = new System.Windows.Forms.Button();
            this.txtGdAccDNS2 = new System.Windows.Forms.TextBox();
            this.txtGdAccUserPassword = new System.Windows.Forms.TextBox();
            this.lblGdAccDNS2 = new System.Windows.Forms.Label();
            this.txtGdAccDNS1 = new System.Windows.Forms.TextBox();
            this.lblGdAccAPN = new System.Windows.Forms.Label();
            this.lblGdAccDNS1 = new System.Windows.Forms.Label();
            this.txtGdAccUserID = new System.Windows.Forms.TextBox();
            this.lblGdAccUserID = new System.Windows.Forms.Label();
            this.lblGdAccUserPassword = new System.Windows.Forms.Label();
            this.txtGdAccAPN = new System.Windows.Forms.TextBox();
            this.gbGDParams = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbGdDeviceMode = new System.Windows.Forms.Label();
            this.chkGdFastSMS = new System.Windows.Forms.CheckBox();
            this.txtGdAccServerPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblGdAccTestGPRS = new System.Windows.Forms.Label();
            this.lblGdAccServerPhoneNumber = new System.Windows.Forms.Label();
            this.chkGdAccTestSMS = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nudGdAccTestGPRS = new System.Windows.Forms.NumericUpDown();
            this.lblGdAccTestGPRSUnit = new System.Windows.Forms.Label();
            this.lblGdAccSMSCountMode = new System.Windows.Forms.Label();
            this.nudGdAccSMSCountMode = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.nudGdAccTestSMS = new System.Windows.Forms.NumericUpDown();
            this.lblGdAccTestSMSUnit = new System.Windows.Forms.Label();
            this.cboGdAccDeviceWorkingMode = new System.Windows.Forms.ComboBox();
            this.grpGdAccServerParams = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.nudGdAccConnAtempts = new System.Windows.Forms.NumericUpDown();
            this.txtGdAccServerPort = new System.Windows.Forms.TextBox();
            this.lblGdAccIPRepeat = new System.Windows.Forms.Label();
            this.chkGdAccTryFromFirstIP = new System.Windows.Forms.CheckBox();
            this.txtGdAccIP = new System.Windows.Forms.TextBox();
            this.lblGdAccIP = new System.Windows.Forms.Label();
            this.lblGdAccServerPort = new System.Windows.Forms.Label();
            this.lblGdAccSMSTimeMode = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.nudGdAccSMSTimeMode = new System.Windows.Forms.NumericUpDown();
            this.lblGdAccSMSTimeModeUnit = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox8.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.grpGdAccServerParamsSec.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccSMSTimeModeSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccConnAtemptsSec)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGdDisconnectSecAfter)).BeginInit();
            this.grpGdAccAccessPointParams.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbGDParams.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccTestGPRS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccSMSCountMode)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccTestSMS)).BeginInit();
            this.grpGdAccServerParams.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccConnAtempts)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccSMSTimeMode)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox8
            // 
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Controls.Add(this.tableLayoutPanel6);
            this.groupBox8.ForeColor = System.Drawing.Color.Black;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.cmbGdMenuLang, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.txtGdAccPIN, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.label66, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label68, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.txtGdAccServiceCode, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.label65, 0, 2);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // cmbGdMenuLang
            // 
            resources.ApplyResources(this.cmbGdMenuLang, "cmbGdMenuLang");
            this.cmbGdMenuLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGdMenuLang.FormattingEnabled = true;
            this.cmbGdMenuLang.Items.AddRange(new object[] {
            resources.GetString("cmbGdMenuLang.Items"),
            resources.GetString("cmbGdMenuLang.Items1")});
            this.cmbGdMenuLang.Name = "cmbGdMenuLang";
            // 
            // txtGdAccPIN
            // 
            resources.ApplyResources(this.txtGdAccPIN, "txtGdAccPIN");
            this.txtGdAccPIN.Name = "txtGdAccPIN";
            this.txtGdAccPIN.TextChanged += new System.EventHandler(this.TextCODE_TextChanged);
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.label66.Name = "label66";
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.label68.Name = "label68";
            // 
            // txtGdAccServiceCode
            // 
            resources.ApplyResources(this.txtGdAccServiceCode, "txtGdAccServiceCode");
            this.txtGdAccServiceCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtGdAccServiceCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtGdAccServiceCode.Name = "txtGdAccServiceCode";
            this.txtGdAccServiceCode.TextChanged += new System.EventHandler(this.TextCODE_TextChanged);
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.label65.Name = "label65";
            // 
            // grpGdAccServerParamsSec
            // 
            resources.ApplyResources(this.grpGdAccServerParamsSec, "grpGdAccServerParamsSec");
            this.grpGdAccServerParamsSec.Controls.Add(this.tableLayoutPanel5);
            this.grpGdAccServerParamsSec.Name = "grpGdAccServerParamsSec";
            this.grpGdAccServerParamsSec.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panel4, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.nudGdAccConnAtemptsSec, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.chkGdDisconnectSecAfter, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.lblGdAccIPSec, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblGdAccServerPortSec, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblGdAccSMSTimeModeSec, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.txtGdAccServerPortSec, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblGdAccIPRepeatSec, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.txtGdAccIPSec, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.panel5, 1, 4);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.nudGdAccSMSTimeModeSec);
            this.panel4.Controls.Add(this.lblGdAccSMSTimeModeSecUnit);
            this.panel4.Name = "panel4";
            // 
            // nudGdAccSMSTimeModeSec
            // 
            resources.ApplyResources(this.nudGdAccSMSTimeModeSec, "nudGdAccSMSTimeModeSec");
            this.nudGdAccSMSTimeModeSec.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudGdAccSMSTimeModeSec.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.nudGdAccSMSTimeModeSec.Minimum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.nudGdAccSMSTimeModeSec.Name = "nudGdAccSMSTimeModeSec";
            this.nudGdAccSMSTimeModeSec.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // lblGdAccSMSTimeModeSecUnit
            // 
            resources.ApplyResources(this.lblGdAccSMSTimeModeSecUnit, "lblGdAccSMSTimeModeSecUnit");
            this.lblGdAccSMSTimeModeSecUnit.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccSMSTimeModeSecUnit.Name = "lblGdAccSMSTimeModeSecUnit";
            // 
            // nudGdAccConnAtemptsSec
            // 
            resources.ApplyResources(this.nudGdAccConnAtemptsSec, "nudGdAccConnAtemptsSec");
            this.nudGdAccConnAtemptsSec.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGdAccConnAtemptsSec.Name = "nudGdAccConnAtemptsSec";
            this.nudGdAccConnAtemptsSec.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkGdDisconnectSecAfter
            // 
            resources.ApplyResources(this.chkGdDisconnectSecAfter, "chkGdDisconnectSecAfter");
            this.chkGdDisconnectSecAfter.Checked = true;
            this.chkGdDisconnectSecAfter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGdDisconnectSecAfter.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.chkGdDisconnectSecAfter.Name = "chkGdDisconnectSecAfter";
            this.chkGdDisconnectSecAfter.UseVisualStyleBackColor = true;
            // 
            // lblGdAccIPSec
            // 
            resources.ApplyResources(this.lblGdAccIPSec, "lblGdAccIPSec");
            this.lblGdAccIPSec.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccIPSec.Name = "lblGdAccIPSec";
            // 
            // lblGdAccServerPortSec
            // 
            resources.ApplyResources(this.lblGdAccServerPortSec, "lblGdAccServerPortSec");
            this.lblGdAccServerPortSec.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccServerPortSec.Name = "lblGdAccServerPortSec";
            // 
            // lblGdAccSMSTimeModeSec
            // 
            resources.ApplyResources(this.lblGdAccSMSTimeModeSec, "lblGdAccSMSTimeModeSec");
            this.lblGdAccSMSTimeModeSec.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccSMSTimeModeSec.Name = "lblGdAccSMSTimeModeSec";
            // 
            // txtGdAccServerPortSec
            // 
            resources.ApplyResources(this.txtGdAccServerPortSec, "txtGdAccServerPortSec");
            this.txtGdAccServerPortSec.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtGdAccServerPortSec.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtGdAccServerPortSec.Name = "txtGdAccServerPortSec";
            // 
            // lblGdAccIPRepeatSec
            // 
            resources.ApplyResources(this.lblGdAccIPRepeatSec, "lblGdAccIPRepeatSec");
            this.lblGdAccIPRepeatSec.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccIPRepeatSec.Name = "lblGdAccIPRepeatSec";
            // 
            // txtGdAccIPSec
            // 
            resources.ApplyResources(this.txtGdAccIPSec, "txtGdAccIPSec");
            this.txtGdAccIPSec.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtGdAccIPSec.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtGdAccIPSec.Name = "txtGdAccIPSec";
            this.txtGdAccIPSec.TextChanged += new System.EventHandler(this.TextHostIPSec_TextChanged);
            this.txtGdAccIPSec.Enter += new System.EventHandler(this.SelectText_Enter);
            this.txtGdAccIPSec.Leave += new System.EventHandler(this.UpdateAutoCompleteSourceSource);
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.lblGdDisconnectSecAfterUnit);
            this.panel5.Controls.Add(this.nudGdDisconnectSecAfter);
            this.panel5.Name = "panel5";
            // 
            // lblGdDisconnectSecAfterUnit
            // 
            resources.ApplyResources(this.lblGdDisconnectSecAfterUnit, "lblGdDisconnectSecAfterUnit");
            this.lblGdDisconnectSecAfterUnit.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdDisconnectSecAfterUnit.Name = "lblGdDisconnectSecAfterUnit";
            // 
            // nudGdDisconnectSecAfter
            // 
            resources.ApplyResources(this.nudGdDisconnectSecAfter, "nudGdDisconnectSecAfter");
            this.nudGdDisconnectSecAfter.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudGdDisconnectSecAfter.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.nudGdDisconnectSecAfter.Minimum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.nudGdDisconnectSecAfter.Name = "nudGdDisconnectSecAfter";
            this.nudGdDisconnectSecAfter.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // grpGdAccAccessPointParams
            // 
            resources.ApplyResources(this.grpGdAccAccessPointParams, "grpGdAccAccessPointParams");
            this.grpGdAccAccessPointParams.Controls.Add(this.tableLayoutPanel3);
            this.grpGdAccAccessPointParams.ForeColor = System.Drawing.Color.Black;
            this.grpGdAccAccessPointParams.Name = "grpGdAccAccessPointParams";
            this.grpGdAccAccessPointParams.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtGdAccDNS2, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.txtGdAccUserPassword, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblGdAccDNS2, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.txtGdAccDNS1, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblGdAccAPN, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblGdAccDNS1, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.txtGdAccUserID, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblGdAccUserID, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblGdAccUserPassword, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.txtGdAccAPN, 1, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.tableLayoutPanel3.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.cboGdAccAccessPointParamsList);
            this.panel3.Controls.Add(this.btnGdAccessAccessPointRemove);
            this.panel3.Controls.Add(this.btnGdAccAccessPointAdd);
            this.panel3.Name = "panel3";
            // 
            // cboGdAccAccessPointParamsList
            // 
            resources.ApplyResources(this.cboGdAccAccessPointParamsList, "cboGdAccAccessPointParamsList");
            this.cboGdAccAccessPointParamsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGdAccAccessPointParamsList.FormattingEnabled = true;
            this.cboGdAccAccessPointParamsList.Name = "cboGdAccAccessPointParamsList";
            this.cboGdAccAccessPointParamsList.SelectedIndexChanged += new System.EventHandler(this.cboGdAccAccessPointParamsList_SelectedIndexChanged_1);
            // 
            // btnGdAccessAccessPointRemove
            // 
            resources.ApplyResources(this.btnGdAccessAccessPointRemove, "btnGdAccessAccessPointRemove");
            this.btnGdAccessAccessPointRemove.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.btnGdAccessAccessPointRemove.Name = "btnGdAccessAccessPointRemove";
            this.btnGdAccessAccessPointRemove.UseVisualStyleBackColor = true;
            this.btnGdAccessAccessPointRemove.Click += new System.EventHandler(this.btnGdAccessAccessPointRemove_Click);
            // 
            // btnGdAccAccessPointAdd
            // 
            resources.ApplyResources(this.btnGdAccAccessPointAdd, "btnGdAccAccessPointAdd");
            this.btnGdAccAccessPointAdd.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.btnGdAccAccessPointAdd.Name = "btnGdAccAccessPointAdd";
            this.btnGdAccAccessPointAdd.UseVisualStyleBackColor = true;
            this.btnGdAccAccessPointAdd.Click += new System.EventHandler(this.btnGdAccAccessPointAdd_Click);
            // 
            // txtGdAccDNS2
            // 
            resources.ApplyResources(this.txtGdAccDNS2, "txtGdAccDNS2");
            this.txtGdAccDNS2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtGdAccDNS2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtGdAccDNS2.Name = "txtGdAccDNS2";
            this.txtGdAccDNS2.TextChanged += new System.EventHandler(this.TextHostIP_TextChanged);
            // 
            // txtGdAccUserPassword
            // 
            resources.ApplyResources(this.txtGdAccUserPassword, "txtGdAccUserPassword");
            this.txtGdAccUserPassword.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtGdAccUserPassword.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtGdAccUserPassword.Name = "txtGdAccUserPassword";
            this.txtGdAccUserPassword.UseSystemPasswordChar = true;
            // 
            // lblGdAccDNS2
            // 
            resources.ApplyResources(this.lblGdAccDNS2, "lblGdAccDNS2");
            this.lblGdAccDNS2.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccDNS2.Name = "lblGdAccDNS2";
            // 
            // txtGdAccDNS1
            // 
            resources.ApplyResources(this.txtGdAccDNS1, "txtGdAccDNS1");
            this.txtGdAccDNS1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtGdAccDNS1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtGdAccDNS1.Name = "txtGdAccDNS1";
            this.txtGdAccDNS1.TextChanged += new System.EventHandler(this.TextHostIP_TextChanged);
            // 
            // lblGdAccAPN
            // 
            resources.ApplyResources(this.lblGdAccAPN, "lblGdAccAPN");
            this.lblGdAccAPN.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccAPN.Name = "lblGdAccAPN";
            // 
            // lblGdAccDNS1
            // 
            resources.ApplyResources(this.lblGdAccDNS1, "lblGdAccDNS1");
            this.lblGdAccDNS1.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccDNS1.Name = "lblGdAccDNS1";
            // 
            // txtGdAccUserID
            // 
            resources.ApplyResources(this.txtGdAccUserID, "txtGdAccUserID");
            this.txtGdAccUserID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtGdAccUserID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtGdAccUserID.Name = "txtGdAccUserID";
            this.txtGdAccUserID.TextChanged += new System.EventHandler(this.TextASCI_TextChanged);
            // 
            // lblGdAccUserID
            // 
            resources.ApplyResources(this.lblGdAccUserID, "lblGdAccUserID");
            this.lblGdAccUserID.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccUserID.Name = "lblGdAccUserID";
            // 
            // lblGdAccUserPassword
            // 
            resources.ApplyResources(this.lblGdAccUserPassword, "lblGdAccUserPassword");
            this.lblGdAccUserPassword.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccUserPassword.Name = "lblGdAccUserPassword";
            // 
            // txtGdAccAPN
            // 
            resources.ApplyResources(this.txtGdAccAPN, "txtGdAccAPN");
            this.txtGdAccAPN.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtGdAccAPN.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtGdAccAPN.Name = "txtGdAccAPN";
            this.txtGdAccAPN.TextChanged += new System.EventHandler(this.TextASCI_TextChanged);
            // 
            // gbGDParams
            // 
            resources.ApplyResources(this.gbGDParams, "gbGDParams");
            this.gbGDParams.BackColor = System.Drawing.Color.Transparent;
            this.gbGDParams.Controls.Add(this.tableLayoutPanel2);
            this.gbGDParams.ForeColor = System.Drawing.Color.Black;
            this.gbGDParams.Name = "gbGDParams";
            this.gbGDParams.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbGdDeviceMode, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkGdFastSMS, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtGdAccServerPhoneNumber, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblGdAccTestGPRS, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblGdAccServerPhoneNumber, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.chkGdAccTestSMS, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblGdAccSMSCountMode, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.nudGdAccSMSCountMode, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.cboGdAccDeviceWorkingMode, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbGdDeviceMode
            // 
            resources.ApplyResources(this.lbGdDeviceMode, "lbGdDeviceMode");
            this.lbGdDeviceMode.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lbGdDeviceMode.Name = "lbGdDeviceMode";
            // 
            // chkGdFastSMS
            // 
            resources.ApplyResources(this.chkGdFastSMS, "chkGdFastSMS");
            this.tableLayoutPanel2.SetColumnSpan(this.chkGdFastSMS, 2);
            this.chkGdFastSMS.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.chkGdFastSMS.Name = "chkGdFastSMS";
            this.chkGdFastSMS.UseVisualStyleBackColor = true;
            // 
            // txtGdAccServerPhoneNumber
            // 
            resources.ApplyResources(this.txtGdAccServerPhoneNumber, "txtGdAccServerPhoneNumber");
            this.txtGdAccServerPhoneNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtGdAccServerPhoneNumber.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtGdAccServerPhoneNumber.Name = "txtGdAccServerPhoneNumber";
            // 
            // lblGdAccTestGPRS
            // 
            resources.ApplyResources(this.lblGdAccTestGPRS, "lblGdAccTestGPRS");
            this.lblGdAccTestGPRS.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccTestGPRS.Name = "lblGdAccTestGPRS";
            // 
            // lblGdAccServerPhoneNumber
            // 
            resources.ApplyResources(this.lblGdAccServerPhoneNumber, "lblGdAccServerPhoneNumber");
            this.lblGdAccServerPhoneNumber.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccServerPhoneNumber.Name = "lblGdAccServerPhoneNumber";
            // 
            // chkGdAccTestSMS
            // 
            resources.ApplyResources(this.chkGdAccTestSMS, "chkGdAccTestSMS");
            this.chkGdAccTestSMS.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.chkGdAccTestSMS.Name = "chkGdAccTestSMS";
            this.chkGdAccTestSMS.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.nudGdAccTestGPRS);
            this.panel1.Controls.Add(this.lblGdAccTestGPRSUnit);
            this.panel1.Name = "panel1";
            // 
            // nudGdAccTestGPRS
            // 
            resources.ApplyResources(this.nudGdAccTestGPRS, "nudGdAccTestGPRS");
            this.nudGdAccTestGPRS.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudGdAccTestGPRS.Maximum = new decimal(new int[] {
            259200,
            0,
            0,
            0});
            this.nudGdAccTestGPRS.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudGdAccTestGPRS.Name = "nudGdAccTestGPRS";
            this.nudGdAccTestGPRS.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lblGdAccTestGPRSUnit
            // 
            resources.ApplyResources(this.lblGdAccTestGPRSUnit, "lblGdAccTestGPRSUnit");
            this.lblGdAccTestGPRSUnit.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccTestGPRSUnit.Name = "lblGdAccTestGPRSUnit";
            // 
            // lblGdAccSMSCountMode
            // 
            resources.ApplyResources(this.lblGdAccSMSCountMode, "lblGdAccSMSCountMode");
            this.lblGdAccSMSCountMode.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccSMSCountMode.Name = "lblGdAccSMSCountMode";
            // 
            // nudGdAccSMSCountMode
            // 
            resources.ApplyResources(this.nudGdAccSMSCountMode, "nudGdAccSMSCountMode");
            this.nudGdAccSMSCountMode.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudGdAccSMSCountMode.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGdAccSMSCountMode.Name = "nudGdAccSMSCountMode";
            this.nudGdAccSMSCountMode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.nudGdAccTestSMS);
            this.panel2.Controls.Add(this.lblGdAccTestSMSUnit);
            this.panel2.Name = "panel2";
            // 
            // nudGdAccTestSMS
            // 
            resources.ApplyResources(this.nudGdAccTestSMS, "nudGdAccTestSMS");
            this.nudGdAccTestSMS.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudGdAccTestSMS.Name = "nudGdAccTestSMS";
            this.nudGdAccTestSMS.Value = new decimal(new int[] {
            34,
            0,
            0,
            0});
            // 
            // lblGdAccTestSMSUnit
            // 
            resources.ApplyResources(this.lblGdAccTestSMSUnit, "lblGdAccTestSMSUnit");
            this.lblGdAccTestSMSUnit.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccTestSMSUnit.Name = "lblGdAccTestSMSUnit";
            // 
            // cboGdAccDeviceWorkingMode
            // 
            resources.ApplyResources(this.cboGdAccDeviceWorkingMode, "cboGdAccDeviceWorkingMode");
            this.cboGdAccDeviceWorkingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGdAccDeviceWorkingMode.FormattingEnabled = true;
            this.cboGdAccDeviceWorkingMode.Name = "cboGdAccDeviceWorkingMode";
            this.cboGdAccDeviceWorkingMode.SelectedIndexChanged += new System.EventHandler(this.cboGdAccDeviceWorkingMode_SelectedIndexChanged);
            // 
            // grpGdAccServerParams
            // 
            resources.ApplyResources(this.grpGdAccServerParams, "grpGdAccServerParams");
            this.grpGdAccServerParams.Controls.Add(this.tableLayoutPanel7);
            this.grpGdAccServerParams.ForeColor = System.Drawing.Color.Black;
            this.grpGdAccServerParams.Name = "grpGdAccServerParams";
            this.grpGdAccServerParams.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.nudGdAccConnAtempts, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.txtGdAccServerPort, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.lblGdAccIPRepeat, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.chkGdAccTryFromFirstIP, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.txtGdAccIP, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.lblGdAccIP, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.lblGdAccServerPort, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.lblGdAccSMSTimeMode, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.panel6, 1, 2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // nudGdAccConnAtempts
            // 
            resources.ApplyResources(this.nudGdAccConnAtempts, "nudGdAccConnAtempts");
            this.nudGdAccConnAtempts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGdAccConnAtempts.Name = "nudGdAccConnAtempts";
            this.nudGdAccConnAtempts.Value = new decimal(new int[] {
            71,
            0,
            0,
            0});
            // 
            // txtGdAccServerPort
            // 
            resources.ApplyResources(this.txtGdAccServerPort, "txtGdAccServerPort");
            this.txtGdAccServerPort.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtGdAccServerPort.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtGdAccServerPort.Name = "txtGdAccServerPort";
            this.txtGdAccServerPort.TextChanged += new System.EventHandler(this.TextServerPort_TextChanged);
            // 
            // lblGdAccIPRepeat
            // 
            resources.ApplyResources(this.lblGdAccIPRepeat, "lblGdAccIPRepeat");
            this.lblGdAccIPRepeat.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccIPRepeat.Name = "lblGdAccIPRepeat";
            // 
            // chkGdAccTryFromFirstIP
            // 
            resources.ApplyResources(this.chkGdAccTryFromFirstIP, "chkGdAccTryFromFirstIP");
            this.chkGdAccTryFromFirstIP.Checked = true;
            this.chkGdAccTryFromFirstIP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel7.SetColumnSpan(this.chkGdAccTryFromFirstIP, 2);
            this.chkGdAccTryFromFirstIP.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.chkGdAccTryFromFirstIP.Name = "chkGdAccTryFromFirstIP";
            this.chkGdAccTryFromFirstIP.UseVisualStyleBackColor = true;
            // 
            // txtGdAccIP
            // 
            resources.ApplyResources(this.txtGdAccIP, "txtGdAccIP");
            this.txtGdAccIP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtGdAccIP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtGdAccIP.Name = "txtGdAccIP";
            // 
            // lblGdAccIP
            // 
            resources.ApplyResources(this.lblGdAccIP, "lblGdAccIP");
            this.lblGdAccIP.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccIP.Name = "lblGdAccIP";
            // 
            // lblGdAccServerPort
            // 
            resources.ApplyResources(this.lblGdAccServerPort, "lblGdAccServerPort");
            this.lblGdAccServerPort.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccServerPort.Name = "lblGdAccServerPort";
            // 
            // lblGdAccSMSTimeMode
            // 
            resources.ApplyResources(this.lblGdAccSMSTimeMode, "lblGdAccSMSTimeMode");
            this.lblGdAccSMSTimeMode.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccSMSTimeMode.Name = "lblGdAccSMSTimeMode";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.nudGdAccSMSTimeMode);
            this.panel6.Controls.Add(this.lblGdAccSMSTimeModeUnit);
            this.panel6.Name = "panel6";
            // 
            // nudGdAccSMSTimeMode
            // 
            resources.ApplyResources(this.nudGdAccSMSTimeMode, "nudGdAccSMSTimeMode");
            this.nudGdAccSMSTimeMode.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudGdAccSMSTimeMode.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.nudGdAccSMSTimeMode.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudGdAccSMSTimeMode.Name = "nudGdAccSMSTimeMode";
            this.nudGdAccSMSTimeMode.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // lblGdAccSMSTimeModeUnit
            // 
            resources.ApplyResources(this.lblGdAccSMSTimeModeUnit, "lblGdAccSMSTimeModeUnit");
            this.lblGdAccSMSTimeModeUnit.ImageKey = global::ProgramatorLX.LXResource.tsAdditionalInformation;
            this.lblGdAccSMSTimeModeUnit.Name = "lblGdAccSMSTimeModeUnit";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gbGDParams, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grpGdAccAccessPointParams, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.grpGdAccServerParams, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.grpGdAccServerParamsSec, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.groupBox8, 0, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // Gd30v2Access
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel8);
            this.Name = "Gd30v2Access";
            this.groupBox8.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.grpGdAccServerParamsSec.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccSMSTimeModeSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccConnAtemptsSec)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudGdDisconnectSecAfter)).EndInit();
            this.grpGdAccAccessPointParams.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.gbGDParams.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccTestGPRS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccSMSCountMode)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccTestSMS)).EndInit();
            this.grpGdAccServerParams.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccConnAtempts)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudGdAccSMSTimeMode)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox txtGdAccPIN;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.ComboBox cmbGdMenuLang;
        private System.Windows.Forms.TextBox txtGdAccServiceCode;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.GroupBox grpGdAccServerParamsSec;
        private System.Windows.Forms.CheckBox chkGdDisconnectSecAfter;
        private System.Windows.Forms.Label lblGdDisconnectSecAfterUnit;
        private System.Windows.Forms.NumericUpDown nudGdAccConnAtemptsSec;
        private System.Windows.Forms.Label lblGdAccIPRepeatSec;
        private System.Windows.Forms.NumericUpDown nudGdDisconnectSecAfter;
        private System.Windows.Forms.Label lblGdAccServerPortSec;
        private System.Windows.Forms.Label lblGdAccSMSTimeModeSecUnit;
        private System.Windows.Forms.TextBox txtGdAccServerPortSec;
        private System.Windows.Forms.NumericUpDown nudGdAccSMSTimeModeSec;
        private System.Windows.Forms.Label lblGdAccIPSec;
        private System.Windows.Forms.Label lblGdAccSMSTimeModeSec;
        private System.Windows.Forms.TextBox txtGdAccIPSec;
        private System.Windows.Forms.GroupBox grpGdAccAccessPointParams;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cboGdAccAccessPointParamsList;
        private System.Windows.Forms.Button btnGdAccessAccessPointRemove;
        private System.Windows.Forms.Button btnGdAccAccessPointAdd;
        private System.Windows.Forms.TextBox txtGdAccDNS2;
        private System.Windows.Forms.TextBox txtGdAccUserPassword;
        private System.Windows.Forms.Label lblGdAccDNS2;
        private System.Windows.Forms.TextBox txtGdAccDNS1;
        private System.Windows.Forms.Label lblGdAccAPN;
        private System.Windows.Forms.Label lblGdAccDNS1;
        private System.Windows.Forms.TextBox txtGdAccUserID;
        private System.Windows.Forms.Label lblGdAccUserID;
        private System.Windows.Forms.Label lblGdAccUserPassword;
        private System.Windows.Forms.TextBox txtGdAccAPN;
        private System.Windows.Forms.GroupBox gbGDParams;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lbGdDeviceMode;
        private System.Windows.Forms.CheckBox chkGdFastSMS;
        private System.Windows.Forms.ComboBox cboGdAccDeviceWorkingMode;
        private System.Windows.Forms.TextBox txtGdAccServerPhoneNumber;
        private System.Windows.Forms.Label lblGdAccTestGPRS;
        private System.Windows.Forms.Label lblGdAccServerPhoneNumber;
        private System.Windows.Forms.CheckBox chkGdAccTestSMS;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown nudGdAccTestGPRS;
        private System.Windows.Forms.Label lblGdAccTestGPRSUnit;
        private System.Windows.Forms.Label lblGdAccSMSCountMode;
        private System.Windows.Forms.NumericUpDown nudGdAccSMSCountMode;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.NumericUpDown nudGdAccTestSMS;
        private System.Windows.Forms.Label lblGdAccTestSMSUnit;
        private System.Windows.Forms.GroupBox grpGdAccServerParams;
        private System.Windows.Forms.Label lblGdAccIPRepeat;
        private System.Windows.Forms.TextBox txtGdAccServerPort;
        private System.Windows.Forms.CheckBox chkGdAccTryFromFirstIP;
        private System.Windows.Forms.NumericUpDown nudGdAccConnAtempts;
        private System.Windows.Forms.TextBox txtGdAccIP;
        private System.Windows.Forms.Label lblGdAccServerPort;
        private System.Windows.Forms.Label lblGdAccIP;
        private System.Windows.Forms.Label lblGdAccSMSTimeMode;
        private System.Windows.Forms.NumericUpDown nudGdAccSMSTimeMode;
        private System.Windows.Forms.Label lblGdAccSMSTimeModeUnit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
    }
}
