namespace ProgramatorLX.Tabs.Cpx
{
    partial class Restriction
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Restriction));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlRestrictions = new System.Windows.Forms.TabControl();
            this.tabPageRestrictionsAll = new System.Windows.Forms.TabPage();
            this.grpRestrictionMODEM = new System.Windows.Forms.GroupBox();
            this.btnRestMODEMPhoneAllowAdd = new System.Windows.Forms.Button();
            this.txtRestMODEMPhoneAllow = new System.Windows.Forms.TextBox();
            this.rdoMODEMAllowChoosen = new System.Windows.Forms.RadioButton();
            this.dgvPhoneMODEMAllow = new System.Windows.Forms.DataGridView();
            this.colPhoneMODEMAllow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRestMODEMRemoveChoosen = new System.Windows.Forms.Button();
            this.rdoRestMODEMAllowAll = new System.Windows.Forms.RadioButton();
            this.lblRestMODEMPhone = new System.Windows.Forms.Label();
            this.rdoRestMODEMDenyAll = new System.Windows.Forms.RadioButton();
            this.btnRestMODEMRemoveAll = new System.Windows.Forms.Button();
            this.grpRestriction = new System.Windows.Forms.GroupBox();
            this.btnRestPhoneAllowAdd = new System.Windows.Forms.Button();
            this.txtRestPhoneAllow = new System.Windows.Forms.TextBox();
            this.rdoAllowChoosen = new System.Windows.Forms.RadioButton();
            this.dgvPhoneAllow = new System.Windows.Forms.DataGridView();
            this.colPhoneAllow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRestRemoveChoosen = new System.Windows.Forms.Button();
            this.rdoRestAllowAll = new System.Windows.Forms.RadioButton();
            this.lblRestPhone = new System.Windows.Forms.Label();
            this.rdoRestDenyAll = new System.Windows.Forms.RadioButton();
            this.btnRestRemoveAll = new System.Windows.Forms.Button();
            this.grpRestrictionsSMS = new System.Windows.Forms.GroupBox();
            this.chkUsersSMS = new System.Windows.Forms.CheckBox();
            this.lblRestMaxSMS = new System.Windows.Forms.Label();
            this.chkRestMaxSMS = new System.Windows.Forms.CheckBox();
            this.lblRestResetCounterUnit = new System.Windows.Forms.Label();
            this.chkRestEventsSendToServer = new System.Windows.Forms.CheckBox();
            this.lblRestResetCounter = new System.Windows.Forms.Label();
            this.chkSMSTest = new System.Windows.Forms.CheckBox();
            this.chkRespForCommands = new System.Windows.Forms.CheckBox();
            this.nudRestMaxSMS = new System.Windows.Forms.NumericUpDown();
            this.lblRestMaxSMSUnit = new System.Windows.Forms.Label();
            this.nudRestResetCounter = new System.Windows.Forms.NumericUpDown();
            this.grpValiditySMS = new System.Windows.Forms.GroupBox();
            this.cmbSMSValidityPeriodCommandAnswers = new System.Windows.Forms.ComboBox();
            this.lblSMSValidityPeriodCommandAnswers = new System.Windows.Forms.Label();
            this.cmbSMSValidityPeriodUserSMS = new System.Windows.Forms.ComboBox();
            this.lblSMSValidityPeriodUserSMS = new System.Windows.Forms.Label();
            this.cmbSMSValidityPeriodServerEvents = new System.Windows.Forms.ComboBox();
            this.lblSMSValidityPeriodServerEvents = new System.Windows.Forms.Label();
            this.cmbSMSValidityPeriodServerTests = new System.Windows.Forms.ComboBox();
            this.lblSMSValidityPeriodServerTests = new System.Windows.Forms.Label();
            this.tabPageRestrictionsLX20G = new System.Windows.Forms.TabPage();
            this.grpRestrictionOutgoingGSM = new System.Windows.Forms.GroupBox();
            this.btnRestOutGSMAllowAdd = new System.Windows.Forms.Button();
            this.txtRestOutGSMAllow = new System.Windows.Forms.TextBox();
            this.rbtOutGSMAllowChoosen = new System.Windows.Forms.RadioButton();
            this.dgvPhoneOutGSMAllow = new System.Windows.Forms.DataGridView();
            this.colRestOutGSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRestOutGSMRemoveChoosen = new System.Windows.Forms.Button();
            this.rbtOutGSMAllowAll = new System.Windows.Forms.RadioButton();
            this.lblRestOutGSM = new System.Windows.Forms.Label();
            this.rbtOutGSMDenyAll = new System.Windows.Forms.RadioButton();
            this.btnRestOutGSMRemoveAll = new System.Windows.Forms.Button();
            this.grpRestrictionIncomingGSM = new System.Windows.Forms.GroupBox();
            this.btnRestInGSMAllowAdd = new System.Windows.Forms.Button();
            this.txtRestInGSMAllow = new System.Windows.Forms.TextBox();
            this.rbtInGSMAllowChoosen = new System.Windows.Forms.RadioButton();
            this.dgvPhoneInGSMAllow = new System.Windows.Forms.DataGridView();
            this.colRestInGSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRestInGSMRemoveChoosen = new System.Windows.Forms.Button();
            this.rbtInGSMAllowAll = new System.Windows.Forms.RadioButton();
            this.lblRestInGSM = new System.Windows.Forms.Label();
            this.rbtInGSMDenyAll = new System.Windows.Forms.RadioButton();
            this.btnRestInGSMRemoveAll = new System.Windows.Forms.Button();
            this.tabPageRCCPX = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkRemoteRCMD = new System.Windows.Forms.CheckBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControlRestrictions.SuspendLayout();
            this.tabPageRestrictionsAll.SuspendLayout();
            this.grpRestrictionMODEM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhoneMODEMAllow)).BeginInit();
            this.grpRestriction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhoneAllow)).BeginInit();
            this.grpRestrictionsSMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRestMaxSMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRestResetCounter)).BeginInit();
            this.grpValiditySMS.SuspendLayout();
            this.tabPageRestrictionsLX20G.SuspendLayout();
            this.grpRestrictionOutgoingGSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhoneOutGSMAllow)).BeginInit();
            this.grpRestrictionIncomingGSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhoneInGSMAllow)).BeginInit();
            this.tabPageRCCPX.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlRestrictions
            // 
            this.tabControlRestrictions.Controls.Add(this.tabPageRestrictionsAll);
            this.tabControlRestrictions.Controls.Add(this.tabPageRestrictionsLX20G);
            this.tabControlRestrictions.Controls.Add(this.tabPageRCCPX);
            resources.ApplyResources(this.tabControlRestrictions, "tabControlRestrictions");
            this.tabControlRestrictions.Name = "tabControlRestrictions";
            this.tabControlRestrictions.SelectedIndex = 0;
            // 
            // tabPageRestrictionsAll
            // 
            this.tabPageRestrictionsAll.Controls.Add(this.grpRestrictionMODEM);
            this.tabPageRestrictionsAll.Controls.Add(this.grpRestriction);
            this.tabPageRestrictionsAll.Controls.Add(this.grpRestrictionsSMS);
            this.tabPageRestrictionsAll.Controls.Add(this.grpValiditySMS);
            resources.ApplyResources(this.tabPageRestrictionsAll, "tabPageRestrictionsAll");
            this.tabPageRestrictionsAll.Name = "tabPageRestrictionsAll";
            this.tabPageRestrictionsAll.UseVisualStyleBackColor = true;
            // 
            // grpRestrictionMODEM
            // 
            this.grpRestrictionMODEM.Controls.Add(this.btnRestMODEMPhoneAllowAdd);
            this.grpRestrictionMODEM.Controls.Add(this.txtRestMODEMPhoneAllow);
            this.grpRestrictionMODEM.Controls.Add(this.rdoMODEMAllowChoosen);
            this.grpRestrictionMODEM.Controls.Add(this.dgvPhoneMODEMAllow);
            this.grpRestrictionMODEM.Controls.Add(this.btnRestMODEMRemoveChoosen);
            this.grpRestrictionMODEM.Controls.Add(this.rdoRestMODEMAllowAll);
            this.grpRestrictionMODEM.Controls.Add(this.lblRestMODEMPhone);
            this.grpRestrictionMODEM.Controls.Add(this.rdoRestMODEMDenyAll);
            this.grpRestrictionMODEM.Controls.Add(this.btnRestMODEMRemoveAll);
            this.grpRestrictionMODEM.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grpRestrictionMODEM, "grpRestrictionMODEM");
            this.grpRestrictionMODEM.Name = "grpRestrictionMODEM";
            this.grpRestrictionMODEM.TabStop = false;
            // 
            // btnRestMODEMPhoneAllowAdd
            // 
            resources.ApplyResources(this.btnRestMODEMPhoneAllowAdd, "btnRestMODEMPhoneAllowAdd");
            this.btnRestMODEMPhoneAllowAdd.Name = "btnRestMODEMPhoneAllowAdd";
            this.btnRestMODEMPhoneAllowAdd.UseVisualStyleBackColor = true;
            // 
            // txtRestMODEMPhoneAllow
            // 
            resources.ApplyResources(this.txtRestMODEMPhoneAllow, "txtRestMODEMPhoneAllow");
            this.txtRestMODEMPhoneAllow.Name = "txtRestMODEMPhoneAllow";
            // 
            // rdoMODEMAllowChoosen
            // 
            resources.ApplyResources(this.rdoMODEMAllowChoosen, "rdoMODEMAllowChoosen");
            this.rdoMODEMAllowChoosen.Name = "rdoMODEMAllowChoosen";
            this.rdoMODEMAllowChoosen.UseVisualStyleBackColor = true;
            // 
            // dgvPhoneMODEMAllow
            // 
            this.dgvPhoneMODEMAllow.AllowUserToAddRows = false;
            this.dgvPhoneMODEMAllow.AllowUserToDeleteRows = false;
            this.dgvPhoneMODEMAllow.AllowUserToResizeColumns = false;
            this.dgvPhoneMODEMAllow.AllowUserToResizeRows = false;
            this.dgvPhoneMODEMAllow.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPhoneMODEMAllow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPhoneMODEMAllow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPhoneMODEMAllow.ColumnHeadersVisible = false;
            this.dgvPhoneMODEMAllow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPhoneMODEMAllow});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPhoneMODEMAllow.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dgvPhoneMODEMAllow, "dgvPhoneMODEMAllow");
            this.dgvPhoneMODEMAllow.Name = "dgvPhoneMODEMAllow";
            this.dgvPhoneMODEMAllow.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPhoneMODEMAllow.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPhoneMODEMAllow.RowHeadersVisible = false;
            this.dgvPhoneMODEMAllow.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvPhoneMODEMAllow.RowTemplate.Height = 24;
            this.dgvPhoneMODEMAllow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colPhoneMODEMAllow
            // 
            this.colPhoneMODEMAllow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colPhoneMODEMAllow, "colPhoneMODEMAllow");
            this.colPhoneMODEMAllow.MaxInputLength = 15;
            this.colPhoneMODEMAllow.Name = "colPhoneMODEMAllow";
            this.colPhoneMODEMAllow.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPhoneMODEMAllow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnRestMODEMRemoveChoosen
            // 
            resources.ApplyResources(this.btnRestMODEMRemoveChoosen, "btnRestMODEMRemoveChoosen");
            this.btnRestMODEMRemoveChoosen.Name = "btnRestMODEMRemoveChoosen";
            this.btnRestMODEMRemoveChoosen.UseVisualStyleBackColor = true;
            // 
            // rdoRestMODEMAllowAll
            // 
            this.rdoRestMODEMAllowAll.Checked = true;
            resources.ApplyResources(this.rdoRestMODEMAllowAll, "rdoRestMODEMAllowAll");
            this.rdoRestMODEMAllowAll.Name = "rdoRestMODEMAllowAll";
            this.rdoRestMODEMAllowAll.TabStop = true;
            this.rdoRestMODEMAllowAll.UseVisualStyleBackColor = true;
            // 
            // lblRestMODEMPhone
            // 
            resources.ApplyResources(this.lblRestMODEMPhone, "lblRestMODEMPhone");
            this.lblRestMODEMPhone.Name = "lblRestMODEMPhone";
            // 
            // rdoRestMODEMDenyAll
            // 
            resources.ApplyResources(this.rdoRestMODEMDenyAll, "rdoRestMODEMDenyAll");
            this.rdoRestMODEMDenyAll.Name = "rdoRestMODEMDenyAll";
            this.rdoRestMODEMDenyAll.UseVisualStyleBackColor = true;
            // 
            // btnRestMODEMRemoveAll
            // 
            resources.ApplyResources(this.btnRestMODEMRemoveAll, "btnRestMODEMRemoveAll");
            this.btnRestMODEMRemoveAll.Name = "btnRestMODEMRemoveAll";
            this.btnRestMODEMRemoveAll.UseVisualStyleBackColor = true;
            // 
            // grpRestriction
            // 
            this.grpRestriction.Controls.Add(this.btnRestPhoneAllowAdd);
            this.grpRestriction.Controls.Add(this.txtRestPhoneAllow);
            this.grpRestriction.Controls.Add(this.rdoAllowChoosen);
            this.grpRestriction.Controls.Add(this.dgvPhoneAllow);
            this.grpRestriction.Controls.Add(this.btnRestRemoveChoosen);
            this.grpRestriction.Controls.Add(this.rdoRestAllowAll);
            this.grpRestriction.Controls.Add(this.lblRestPhone);
            this.grpRestriction.Controls.Add(this.rdoRestDenyAll);
            this.grpRestriction.Controls.Add(this.btnRestRemoveAll);
            this.grpRestriction.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grpRestriction, "grpRestriction");
            this.grpRestriction.Name = "grpRestriction";
            this.grpRestriction.TabStop = false;
            // 
            // btnRestPhoneAllowAdd
            // 
            resources.ApplyResources(this.btnRestPhoneAllowAdd, "btnRestPhoneAllowAdd");
            this.btnRestPhoneAllowAdd.Name = "btnRestPhoneAllowAdd";
            this.btnRestPhoneAllowAdd.UseVisualStyleBackColor = true;
            // 
            // txtRestPhoneAllow
            // 
            resources.ApplyResources(this.txtRestPhoneAllow, "txtRestPhoneAllow");
            this.txtRestPhoneAllow.Name = "txtRestPhoneAllow";
            // 
            // rdoAllowChoosen
            // 
            resources.ApplyResources(this.rdoAllowChoosen, "rdoAllowChoosen");
            this.rdoAllowChoosen.Name = "rdoAllowChoosen";
            this.rdoAllowChoosen.UseVisualStyleBackColor = true;
            // 
            // dgvPhoneAllow
            // 
            this.dgvPhoneAllow.AllowUserToAddRows = false;
            this.dgvPhoneAllow.AllowUserToDeleteRows = false;
            this.dgvPhoneAllow.AllowUserToResizeColumns = false;
            this.dgvPhoneAllow.AllowUserToResizeRows = false;
            this.dgvPhoneAllow.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPhoneAllow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPhoneAllow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPhoneAllow.ColumnHeadersVisible = false;
            this.dgvPhoneAllow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPhoneAllow});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPhoneAllow.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.dgvPhoneAllow, "dgvPhoneAllow");
            this.dgvPhoneAllow.Name = "dgvPhoneAllow";
            this.dgvPhoneAllow.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPhoneAllow.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvPhoneAllow.RowHeadersVisible = false;
            this.dgvPhoneAllow.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvPhoneAllow.RowTemplate.Height = 24;
            this.dgvPhoneAllow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colPhoneAllow
            // 
            resources.ApplyResources(this.colPhoneAllow, "colPhoneAllow");
            this.colPhoneAllow.MaxInputLength = 15;
            this.colPhoneAllow.Name = "colPhoneAllow";
            this.colPhoneAllow.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPhoneAllow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnRestRemoveChoosen
            // 
            resources.ApplyResources(this.btnRestRemoveChoosen, "btnRestRemoveChoosen");
            this.btnRestRemoveChoosen.Name = "btnRestRemoveChoosen";
            this.btnRestRemoveChoosen.UseVisualStyleBackColor = true;
            // 
            // rdoRestAllowAll
            // 
            this.rdoRestAllowAll.Checked = true;
            resources.ApplyResources(this.rdoRestAllowAll, "rdoRestAllowAll");
            this.rdoRestAllowAll.Name = "rdoRestAllowAll";
            this.rdoRestAllowAll.TabStop = true;
            this.rdoRestAllowAll.UseVisualStyleBackColor = true;
            // 
            // lblRestPhone
            // 
            resources.ApplyResources(this.lblRestPhone, "lblRestPhone");
            this.lblRestPhone.Name = "lblRestPhone";
            // 
            // rdoRestDenyAll
            // 
            resources.ApplyResources(this.rdoRestDenyAll, "rdoRestDenyAll");
            this.rdoRestDenyAll.Name = "rdoRestDenyAll";
            this.rdoRestDenyAll.UseVisualStyleBackColor = true;
            // 
            // btnRestRemoveAll
            // 
            resources.ApplyResources(this.btnRestRemoveAll, "btnRestRemoveAll");
            this.btnRestRemoveAll.Name = "btnRestRemoveAll";
            this.btnRestRemoveAll.UseVisualStyleBackColor = true;
            // 
            // grpRestrictionsSMS
            // 
            this.grpRestrictionsSMS.Controls.Add(this.chkUsersSMS);
            this.grpRestrictionsSMS.Controls.Add(this.lblRestMaxSMS);
            this.grpRestrictionsSMS.Controls.Add(this.chkRestMaxSMS);
            this.grpRestrictionsSMS.Controls.Add(this.lblRestResetCounterUnit);
            this.grpRestrictionsSMS.Controls.Add(this.chkRestEventsSendToServer);
            this.grpRestrictionsSMS.Controls.Add(this.lblRestResetCounter);
            this.grpRestrictionsSMS.Controls.Add(this.chkSMSTest);
            this.grpRestrictionsSMS.Controls.Add(this.chkRespForCommands);
            this.grpRestrictionsSMS.Controls.Add(this.nudRestMaxSMS);
            this.grpRestrictionsSMS.Controls.Add(this.lblRestMaxSMSUnit);
            this.grpRestrictionsSMS.Controls.Add(this.nudRestResetCounter);
            this.grpRestrictionsSMS.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grpRestrictionsSMS, "grpRestrictionsSMS");
            this.grpRestrictionsSMS.Name = "grpRestrictionsSMS";
            this.grpRestrictionsSMS.TabStop = false;
            // 
            // chkUsersSMS
            // 
            resources.ApplyResources(this.chkUsersSMS, "chkUsersSMS");
            this.chkUsersSMS.Name = "chkUsersSMS";
            this.chkUsersSMS.UseVisualStyleBackColor = true;
            // 
            // lblRestMaxSMS
            // 
            resources.ApplyResources(this.lblRestMaxSMS, "lblRestMaxSMS");
            this.lblRestMaxSMS.Name = "lblRestMaxSMS";
            // 
            // chkRestMaxSMS
            // 
            resources.ApplyResources(this.chkRestMaxSMS, "chkRestMaxSMS");
            this.chkRestMaxSMS.Name = "chkRestMaxSMS";
            this.chkRestMaxSMS.UseVisualStyleBackColor = true;
            // 
            // lblRestResetCounterUnit
            // 
            resources.ApplyResources(this.lblRestResetCounterUnit, "lblRestResetCounterUnit");
            this.lblRestResetCounterUnit.Name = "lblRestResetCounterUnit";
            // 
            // chkRestEventsSendToServer
            // 
            resources.ApplyResources(this.chkRestEventsSendToServer, "chkRestEventsSendToServer");
            this.chkRestEventsSendToServer.Name = "chkRestEventsSendToServer";
            this.chkRestEventsSendToServer.UseVisualStyleBackColor = true;
            // 
            // lblRestResetCounter
            // 
            resources.ApplyResources(this.lblRestResetCounter, "lblRestResetCounter");
            this.lblRestResetCounter.Name = "lblRestResetCounter";
            // 
            // chkSMSTest
            // 
            resources.ApplyResources(this.chkSMSTest, "chkSMSTest");
            this.chkSMSTest.Name = "chkSMSTest";
            this.chkSMSTest.UseVisualStyleBackColor = true;
            // 
            // chkRespForCommands
            // 
            resources.ApplyResources(this.chkRespForCommands, "chkRespForCommands");
            this.chkRespForCommands.Name = "chkRespForCommands";
            this.chkRespForCommands.UseVisualStyleBackColor = true;
            // 
            // nudRestMaxSMS
            // 
            resources.ApplyResources(this.nudRestMaxSMS, "nudRestMaxSMS");
            this.nudRestMaxSMS.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudRestMaxSMS.Name = "nudRestMaxSMS";
            this.nudRestMaxSMS.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblRestMaxSMSUnit
            // 
            resources.ApplyResources(this.lblRestMaxSMSUnit, "lblRestMaxSMSUnit");
            this.lblRestMaxSMSUnit.Name = "lblRestMaxSMSUnit";
            // 
            // nudRestResetCounter
            // 
            resources.ApplyResources(this.nudRestResetCounter, "nudRestResetCounter");
            this.nudRestResetCounter.Maximum = new decimal(new int[] {
            5100,
            0,
            0,
            0});
            this.nudRestResetCounter.Name = "nudRestResetCounter";
            this.nudRestResetCounter.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // grpValiditySMS
            // 
            this.grpValiditySMS.Controls.Add(this.cmbSMSValidityPeriodCommandAnswers);
            this.grpValiditySMS.Controls.Add(this.lblSMSValidityPeriodCommandAnswers);
            this.grpValiditySMS.Controls.Add(this.cmbSMSValidityPeriodUserSMS);
            this.grpValiditySMS.Controls.Add(this.lblSMSValidityPeriodUserSMS);
            this.grpValiditySMS.Controls.Add(this.cmbSMSValidityPeriodServerEvents);
            this.grpValiditySMS.Controls.Add(this.lblSMSValidityPeriodServerEvents);
            this.grpValiditySMS.Controls.Add(this.cmbSMSValidityPeriodServerTests);
            this.grpValiditySMS.Controls.Add(this.lblSMSValidityPeriodServerTests);
            resources.ApplyResources(this.grpValiditySMS, "grpValiditySMS");
            this.grpValiditySMS.Name = "grpValiditySMS";
            this.grpValiditySMS.TabStop = false;
            // 
            // cmbSMSValidityPeriodCommandAnswers
            // 
            this.cmbSMSValidityPeriodCommandAnswers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSMSValidityPeriodCommandAnswers.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSMSValidityPeriodCommandAnswers, "cmbSMSValidityPeriodCommandAnswers");
            this.cmbSMSValidityPeriodCommandAnswers.Name = "cmbSMSValidityPeriodCommandAnswers";
            // 
            // lblSMSValidityPeriodCommandAnswers
            // 
            resources.ApplyResources(this.lblSMSValidityPeriodCommandAnswers, "lblSMSValidityPeriodCommandAnswers");
            this.lblSMSValidityPeriodCommandAnswers.Name = "lblSMSValidityPeriodCommandAnswers";
            // 
            // cmbSMSValidityPeriodUserSMS
            // 
            this.cmbSMSValidityPeriodUserSMS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSMSValidityPeriodUserSMS.FormattingEnabled = true;
            this.cmbSMSValidityPeriodUserSMS.Items.AddRange(new object[] {
            resources.GetString("cmbSMSValidityPeriodUserSMS.Items"),
            resources.GetString("cmbSMSValidityPeriodUserSMS.Items1"),
            resources.GetString("cmbSMSValidityPeriodUserSMS.Items2"),
            resources.GetString("cmbSMSValidityPeriodUserSMS.Items3"),
            resources.GetString("cmbSMSValidityPeriodUserSMS.Items4"),
            resources.GetString("cmbSMSValidityPeriodUserSMS.Items5"),
            resources.GetString("cmbSMSValidityPeriodUserSMS.Items6"),
            resources.GetString("cmbSMSValidityPeriodUserSMS.Items7"),
            resources.GetString("cmbSMSValidityPeriodUserSMS.Items8"),
            resources.GetString("cmbSMSValidityPeriodUserSMS.Items9"),
            resources.GetString("cmbSMSValidityPeriodUserSMS.Items10")});
            resources.ApplyResources(this.cmbSMSValidityPeriodUserSMS, "cmbSMSValidityPeriodUserSMS");
            this.cmbSMSValidityPeriodUserSMS.Name = "cmbSMSValidityPeriodUserSMS";
            // 
            // lblSMSValidityPeriodUserSMS
            // 
            resources.ApplyResources(this.lblSMSValidityPeriodUserSMS, "lblSMSValidityPeriodUserSMS");
            this.lblSMSValidityPeriodUserSMS.Name = "lblSMSValidityPeriodUserSMS";
            // 
            // cmbSMSValidityPeriodServerEvents
            // 
            this.cmbSMSValidityPeriodServerEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSMSValidityPeriodServerEvents.FormattingEnabled = true;
            this.cmbSMSValidityPeriodServerEvents.Items.AddRange(new object[] {
            resources.GetString("cmbSMSValidityPeriodServerEvents.Items"),
            resources.GetString("cmbSMSValidityPeriodServerEvents.Items1"),
            resources.GetString("cmbSMSValidityPeriodServerEvents.Items2"),
            resources.GetString("cmbSMSValidityPeriodServerEvents.Items3"),
            resources.GetString("cmbSMSValidityPeriodServerEvents.Items4"),
            resources.GetString("cmbSMSValidityPeriodServerEvents.Items5"),
            resources.GetString("cmbSMSValidityPeriodServerEvents.Items6"),
            resources.GetString("cmbSMSValidityPeriodServerEvents.Items7"),
            resources.GetString("cmbSMSValidityPeriodServerEvents.Items8"),
            resources.GetString("cmbSMSValidityPeriodServerEvents.Items9"),
            resources.GetString("cmbSMSValidityPeriodServerEvents.Items10")});
            resources.ApplyResources(this.cmbSMSValidityPeriodServerEvents, "cmbSMSValidityPeriodServerEvents");
            this.cmbSMSValidityPeriodServerEvents.Name = "cmbSMSValidityPeriodServerEvents";
            // 
            // lblSMSValidityPeriodServerEvents
            // 
            resources.ApplyResources(this.lblSMSValidityPeriodServerEvents, "lblSMSValidityPeriodServerEvents");
            this.lblSMSValidityPeriodServerEvents.Name = "lblSMSValidityPeriodServerEvents";
            // 
            // cmbSMSValidityPeriodServerTests
            // 
            this.cmbSMSValidityPeriodServerTests.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSMSValidityPeriodServerTests.FormattingEnabled = true;
            this.cmbSMSValidityPeriodServerTests.Items.AddRange(new object[] {
            resources.GetString("cmbSMSValidityPeriodServerTests.Items"),
            resources.GetString("cmbSMSValidityPeriodServerTests.Items1"),
            resources.GetString("cmbSMSValidityPeriodServerTests.Items2"),
            resources.GetString("cmbSMSValidityPeriodServerTests.Items3"),
            resources.GetString("cmbSMSValidityPeriodServerTests.Items4"),
            resources.GetString("cmbSMSValidityPeriodServerTests.Items5"),
            resources.GetString("cmbSMSValidityPeriodServerTests.Items6"),
            resources.GetString("cmbSMSValidityPeriodServerTests.Items7"),
            resources.GetString("cmbSMSValidityPeriodServerTests.Items8"),
            resources.GetString("cmbSMSValidityPeriodServerTests.Items9"),
            resources.GetString("cmbSMSValidityPeriodServerTests.Items10")});
            resources.ApplyResources(this.cmbSMSValidityPeriodServerTests, "cmbSMSValidityPeriodServerTests");
            this.cmbSMSValidityPeriodServerTests.Name = "cmbSMSValidityPeriodServerTests";
            // 
            // lblSMSValidityPeriodServerTests
            // 
            resources.ApplyResources(this.lblSMSValidityPeriodServerTests, "lblSMSValidityPeriodServerTests");
            this.lblSMSValidityPeriodServerTests.Name = "lblSMSValidityPeriodServerTests";
            // 
            // tabPageRestrictionsLX20G
            // 
            this.tabPageRestrictionsLX20G.Controls.Add(this.grpRestrictionOutgoingGSM);
            this.tabPageRestrictionsLX20G.Controls.Add(this.grpRestrictionIncomingGSM);
            resources.ApplyResources(this.tabPageRestrictionsLX20G, "tabPageRestrictionsLX20G");
            this.tabPageRestrictionsLX20G.Name = "tabPageRestrictionsLX20G";
            this.tabPageRestrictionsLX20G.UseVisualStyleBackColor = true;
            // 
            // grpRestrictionOutgoingGSM
            // 
            this.grpRestrictionOutgoingGSM.Controls.Add(this.btnRestOutGSMAllowAdd);
            this.grpRestrictionOutgoingGSM.Controls.Add(this.txtRestOutGSMAllow);
            this.grpRestrictionOutgoingGSM.Controls.Add(this.rbtOutGSMAllowChoosen);
            this.grpRestrictionOutgoingGSM.Controls.Add(this.dgvPhoneOutGSMAllow);
            this.grpRestrictionOutgoingGSM.Controls.Add(this.btnRestOutGSMRemoveChoosen);
            this.grpRestrictionOutgoingGSM.Controls.Add(this.rbtOutGSMAllowAll);
            this.grpRestrictionOutgoingGSM.Controls.Add(this.lblRestOutGSM);
            this.grpRestrictionOutgoingGSM.Controls.Add(this.rbtOutGSMDenyAll);
            this.grpRestrictionOutgoingGSM.Controls.Add(this.btnRestOutGSMRemoveAll);
            this.grpRestrictionOutgoingGSM.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grpRestrictionOutgoingGSM, "grpRestrictionOutgoingGSM");
            this.grpRestrictionOutgoingGSM.Name = "grpRestrictionOutgoingGSM";
            this.grpRestrictionOutgoingGSM.TabStop = false;
            // 
            // btnRestOutGSMAllowAdd
            // 
            resources.ApplyResources(this.btnRestOutGSMAllowAdd, "btnRestOutGSMAllowAdd");
            this.btnRestOutGSMAllowAdd.Name = "btnRestOutGSMAllowAdd";
            this.btnRestOutGSMAllowAdd.UseVisualStyleBackColor = true;
            // 
            // txtRestOutGSMAllow
            // 
            resources.ApplyResources(this.txtRestOutGSMAllow, "txtRestOutGSMAllow");
            this.txtRestOutGSMAllow.Name = "txtRestOutGSMAllow";
            // 
            // rbtOutGSMAllowChoosen
            // 
            resources.ApplyResources(this.rbtOutGSMAllowChoosen, "rbtOutGSMAllowChoosen");
            this.rbtOutGSMAllowChoosen.Name = "rbtOutGSMAllowChoosen";
            this.rbtOutGSMAllowChoosen.UseVisualStyleBackColor = true;
            // 
            // dgvPhoneOutGSMAllow
            // 
            this.dgvPhoneOutGSMAllow.AllowUserToAddRows = false;
            this.dgvPhoneOutGSMAllow.AllowUserToDeleteRows = false;
            this.dgvPhoneOutGSMAllow.AllowUserToResizeColumns = false;
            this.dgvPhoneOutGSMAllow.AllowUserToResizeRows = false;
            this.dgvPhoneOutGSMAllow.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPhoneOutGSMAllow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvPhoneOutGSMAllow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPhoneOutGSMAllow.ColumnHeadersVisible = false;
            this.dgvPhoneOutGSMAllow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRestOutGSM});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPhoneOutGSMAllow.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.dgvPhoneOutGSMAllow, "dgvPhoneOutGSMAllow");
            this.dgvPhoneOutGSMAllow.Name = "dgvPhoneOutGSMAllow";
            this.dgvPhoneOutGSMAllow.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPhoneOutGSMAllow.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvPhoneOutGSMAllow.RowHeadersVisible = false;
            this.dgvPhoneOutGSMAllow.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvPhoneOutGSMAllow.RowTemplate.Height = 24;
            this.dgvPhoneOutGSMAllow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colRestOutGSM
            // 
            this.colRestOutGSM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colRestOutGSM, "colRestOutGSM");
            this.colRestOutGSM.MaxInputLength = 15;
            this.colRestOutGSM.Name = "colRestOutGSM";
            this.colRestOutGSM.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRestOutGSM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnRestOutGSMRemoveChoosen
            // 
            resources.ApplyResources(this.btnRestOutGSMRemoveChoosen, "btnRestOutGSMRemoveChoosen");
            this.btnRestOutGSMRemoveChoosen.Name = "btnRestOutGSMRemoveChoosen";
            this.btnRestOutGSMRemoveChoosen.UseVisualStyleBackColor = true;
            // 
            // rbtOutGSMAllowAll
            // 
            this.rbtOutGSMAllowAll.Checked = true;
            resources.ApplyResources(this.rbtOutGSMAllowAll, "rbtOutGSMAllowAll");
            this.rbtOutGSMAllowAll.Name = "rbtOutGSMAllowAll";
            this.rbtOutGSMAllowAll.TabStop = true;
            this.rbtOutGSMAllowAll.UseVisualStyleBackColor = true;
            // 
            // lblRestOutGSM
            // 
            resources.ApplyResources(this.lblRestOutGSM, "lblRestOutGSM");
            this.lblRestOutGSM.Name = "lblRestOutGSM";
            // 
            // rbtOutGSMDenyAll
            // 
            resources.ApplyResources(this.rbtOutGSMDenyAll, "rbtOutGSMDenyAll");
            this.rbtOutGSMDenyAll.Name = "rbtOutGSMDenyAll";
            this.rbtOutGSMDenyAll.UseVisualStyleBackColor = true;
            // 
            // btnRestOutGSMRemoveAll
            // 
            resources.ApplyResources(this.btnRestOutGSMRemoveAll, "btnRestOutGSMRemoveAll");
            this.btnRestOutGSMRemoveAll.Name = "btnRestOutGSMRemoveAll";
            this.btnRestOutGSMRemoveAll.UseVisualStyleBackColor = true;
            // 
            // grpRestrictionIncomingGSM
            // 
            this.grpRestrictionIncomingGSM.Controls.Add(this.btnRestInGSMAllowAdd);
            this.grpRestrictionIncomingGSM.Controls.Add(this.txtRestInGSMAllow);
            this.grpRestrictionIncomingGSM.Controls.Add(this.rbtInGSMAllowChoosen);
            this.grpRestrictionIncomingGSM.Controls.Add(this.dgvPhoneInGSMAllow);
            this.grpRestrictionIncomingGSM.Controls.Add(this.btnRestInGSMRemoveChoosen);
            this.grpRestrictionIncomingGSM.Controls.Add(this.rbtInGSMAllowAll);
            this.grpRestrictionIncomingGSM.Controls.Add(this.lblRestInGSM);
            this.grpRestrictionIncomingGSM.Controls.Add(this.rbtInGSMDenyAll);
            this.grpRestrictionIncomingGSM.Controls.Add(this.btnRestInGSMRemoveAll);
            this.grpRestrictionIncomingGSM.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grpRestrictionIncomingGSM, "grpRestrictionIncomingGSM");
            this.grpRestrictionIncomingGSM.Name = "grpRestrictionIncomingGSM";
            this.grpRestrictionIncomingGSM.TabStop = false;
            // 
            // btnRestInGSMAllowAdd
            // 
            resources.ApplyResources(this.btnRestInGSMAllowAdd, "btnRestInGSMAllowAdd");
            this.btnRestInGSMAllowAdd.Name = "btnRestInGSMAllowAdd";
            this.btnRestInGSMAllowAdd.UseVisualStyleBackColor = true;
            // 
            // txtRestInGSMAllow
            // 
            resources.ApplyResources(this.txtRestInGSMAllow, "txtRestInGSMAllow");
            this.txtRestInGSMAllow.Name = "txtRestInGSMAllow";
            // 
            // rbtInGSMAllowChoosen
            // 
            resources.ApplyResources(this.rbtInGSMAllowChoosen, "rbtInGSMAllowChoosen");
            this.rbtInGSMAllowChoosen.Name = "rbtInGSMAllowChoosen";
            this.rbtInGSMAllowChoosen.UseVisualStyleBackColor = true;
            // 
            // dgvPhoneInGSMAllow
            // 
            this.dgvPhoneInGSMAllow.AllowUserToAddRows = false;
            this.dgvPhoneInGSMAllow.AllowUserToDeleteRows = false;
            this.dgvPhoneInGSMAllow.AllowUserToResizeColumns = false;
            this.dgvPhoneInGSMAllow.AllowUserToResizeRows = false;
            this.dgvPhoneInGSMAllow.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPhoneInGSMAllow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvPhoneInGSMAllow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPhoneInGSMAllow.ColumnHeadersVisible = false;
            this.dgvPhoneInGSMAllow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRestInGSM});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPhoneInGSMAllow.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.dgvPhoneInGSMAllow, "dgvPhoneInGSMAllow");
            this.dgvPhoneInGSMAllow.Name = "dgvPhoneInGSMAllow";
            this.dgvPhoneInGSMAllow.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPhoneInGSMAllow.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvPhoneInGSMAllow.RowHeadersVisible = false;
            this.dgvPhoneInGSMAllow.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvPhoneInGSMAllow.RowTemplate.Height = 24;
            this.dgvPhoneInGSMAllow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colRestInGSM
            // 
            resources.ApplyResources(this.colRestInGSM, "colRestInGSM");
            this.colRestInGSM.MaxInputLength = 15;
            this.colRestInGSM.Name = "colRestInGSM";
            this.colRestInGSM.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRestInGSM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnRestInGSMRemoveChoosen
            // 
            resources.ApplyResources(this.btnRestInGSMRemoveChoosen, "btnRestInGSMRemoveChoosen");
            this.btnRestInGSMRemoveChoosen.Name = "btnRestInGSMRemoveChoosen";
            this.btnRestInGSMRemoveChoosen.UseVisualStyleBackColor = true;
            // 
            // rbtInGSMAllowAll
            // 
            this.rbtInGSMAllowAll.Checked = true;
            resources.ApplyResources(this.rbtInGSMAllowAll, "rbtInGSMAllowAll");
            this.rbtInGSMAllowAll.Name = "rbtInGSMAllowAll";
            this.rbtInGSMAllowAll.TabStop = true;
            this.rbtInGSMAllowAll.UseVisualStyleBackColor = true;
            // 
            // lblRestInGSM
            // 
            resources.ApplyResources(this.lblRestInGSM, "lblRestInGSM");
            this.lblRestInGSM.Name = "lblRestInGSM";
            // 
            // rbtInGSMDenyAll
            // 
            resources.ApplyResources(this.rbtInGSMDenyAll, "rbtInGSMDenyAll");
            this.rbtInGSMDenyAll.Name = "rbtInGSMDenyAll";
            this.rbtInGSMDenyAll.UseVisualStyleBackColor = true;
            // 
            // btnRestInGSMRemoveAll
            // 
            resources.ApplyResources(this.btnRestInGSMRemoveAll, "btnRestInGSMRemoveAll");
            this.btnRestInGSMRemoveAll.Name = "btnRestInGSMRemoveAll";
            this.btnRestInGSMRemoveAll.UseVisualStyleBackColor = true;
            // 
            // tabPageRCCPX
            // 
            this.tabPageRCCPX.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPageRCCPX, "tabPageRCCPX");
            this.tabPageRCCPX.Name = "tabPageRCCPX";
            this.tabPageRCCPX.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.CausesValidation = false;
            this.groupBox1.Controls.Add(this.chkRemoteRCMD);
            this.groupBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkRemoteRCMD
            // 
            resources.ApplyResources(this.chkRemoteRCMD, "chkRemoteRCMD");
            this.chkRemoteRCMD.Name = "chkRemoteRCMD";
            this.chkRemoteRCMD.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.MaxInputLength = 15;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.MaxInputLength = 15;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.MaxInputLength = 15;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.MaxInputLength = 15;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            // 
            // Restriction
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlRestrictions);
            this.Name = "Restriction";
            this.tabControlRestrictions.ResumeLayout(false);
            this.tabPageRestrictionsAll.ResumeLayout(false);
            this.grpRestrictionMODEM.ResumeLayout(false);
            this.grpRestrictionMODEM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhoneMODEMAllow)).EndInit();
            this.grpRestriction.ResumeLayout(false);
            this.grpRestriction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhoneAllow)).EndInit();
            this.grpRestrictionsSMS.ResumeLayout(false);
            this.grpRestrictionsSMS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRestMaxSMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRestResetCounter)).EndInit();
            this.grpValiditySMS.ResumeLayout(false);
            this.grpValiditySMS.PerformLayout();
            this.tabPageRestrictionsLX20G.ResumeLayout(false);
            this.grpRestrictionOutgoingGSM.ResumeLayout(false);
            this.grpRestrictionOutgoingGSM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhoneOutGSMAllow)).EndInit();
            this.grpRestrictionIncomingGSM.ResumeLayout(false);
            this.grpRestrictionIncomingGSM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhoneInGSMAllow)).EndInit();
            this.tabPageRCCPX.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlRestrictions;
        private System.Windows.Forms.TabPage tabPageRestrictionsAll;
        private System.Windows.Forms.GroupBox grpRestrictionMODEM;
        private System.Windows.Forms.Button btnRestMODEMPhoneAllowAdd;
        private System.Windows.Forms.TextBox txtRestMODEMPhoneAllow;
        private System.Windows.Forms.RadioButton rdoMODEMAllowChoosen;
        private System.Windows.Forms.DataGridView dgvPhoneMODEMAllow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPhoneMODEMAllow;
        private System.Windows.Forms.Button btnRestMODEMRemoveChoosen;
        private System.Windows.Forms.RadioButton rdoRestMODEMAllowAll;
        private System.Windows.Forms.Label lblRestMODEMPhone;
        private System.Windows.Forms.RadioButton rdoRestMODEMDenyAll;
        private System.Windows.Forms.Button btnRestMODEMRemoveAll;
        private System.Windows.Forms.GroupBox grpRestriction;
        private System.Windows.Forms.Button btnRestPhoneAllowAdd;
        private System.Windows.Forms.TextBox txtRestPhoneAllow;
        private System.Windows.Forms.RadioButton rdoAllowChoosen;
        private System.Windows.Forms.DataGridView dgvPhoneAllow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPhoneAllow;
        private System.Windows.Forms.Button btnRestRemoveChoosen;
        private System.Windows.Forms.RadioButton rdoRestAllowAll;
        private System.Windows.Forms.Label lblRestPhone;
        private System.Windows.Forms.RadioButton rdoRestDenyAll;
        private System.Windows.Forms.Button btnRestRemoveAll;
        private System.Windows.Forms.GroupBox grpRestrictionsSMS;
        private System.Windows.Forms.CheckBox chkUsersSMS;
        private System.Windows.Forms.Label lblRestMaxSMS;
        private System.Windows.Forms.CheckBox chkRestMaxSMS;
        private System.Windows.Forms.Label lblRestResetCounterUnit;
        private System.Windows.Forms.CheckBox chkRestEventsSendToServer;
        private System.Windows.Forms.Label lblRestResetCounter;
        private System.Windows.Forms.CheckBox chkSMSTest;
        private System.Windows.Forms.CheckBox chkRespForCommands;
        private System.Windows.Forms.NumericUpDown nudRestMaxSMS;
        private System.Windows.Forms.Label lblRestMaxSMSUnit;
        private System.Windows.Forms.NumericUpDown nudRestResetCounter;
        private System.Windows.Forms.GroupBox grpValiditySMS;
        private System.Windows.Forms.ComboBox cmbSMSValidityPeriodCommandAnswers;
        private System.Windows.Forms.Label lblSMSValidityPeriodCommandAnswers;
        private System.Windows.Forms.ComboBox cmbSMSValidityPeriodUserSMS;
        private System.Windows.Forms.Label lblSMSValidityPeriodUserSMS;
        private System.Windows.Forms.ComboBox cmbSMSValidityPeriodServerEvents;
        private System.Windows.Forms.Label lblSMSValidityPeriodServerEvents;
        private System.Windows.Forms.ComboBox cmbSMSValidityPeriodServerTests;
        private System.Windows.Forms.Label lblSMSValidityPeriodServerTests;
        private System.Windows.Forms.TabPage tabPageRestrictionsLX20G;
        private System.Windows.Forms.GroupBox grpRestrictionOutgoingGSM;
        private System.Windows.Forms.Button btnRestOutGSMAllowAdd;
        private System.Windows.Forms.TextBox txtRestOutGSMAllow;
        private System.Windows.Forms.RadioButton rbtOutGSMAllowChoosen;
        private System.Windows.Forms.DataGridView dgvPhoneOutGSMAllow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRestOutGSM;
        private System.Windows.Forms.Button btnRestOutGSMRemoveChoosen;
        private System.Windows.Forms.RadioButton rbtOutGSMAllowAll;
        private System.Windows.Forms.Label lblRestOutGSM;
        private System.Windows.Forms.RadioButton rbtOutGSMDenyAll;
        private System.Windows.Forms.Button btnRestOutGSMRemoveAll;
        private System.Windows.Forms.GroupBox grpRestrictionIncomingGSM;
        private System.Windows.Forms.Button btnRestInGSMAllowAdd;
        private System.Windows.Forms.TextBox txtRestInGSMAllow;
        private System.Windows.Forms.RadioButton rbtInGSMAllowChoosen;
        private System.Windows.Forms.DataGridView dgvPhoneInGSMAllow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRestInGSM;
        private System.Windows.Forms.Button btnRestInGSMRemoveChoosen;
        private System.Windows.Forms.RadioButton rbtInGSMAllowAll;
        private System.Windows.Forms.Label lblRestInGSM;
        private System.Windows.Forms.RadioButton rbtInGSMDenyAll;
        private System.Windows.Forms.Button btnRestInGSMRemoveAll;
        private System.Windows.Forms.TabPage tabPageRCCPX;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkRemoteRCMD;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    }
}
