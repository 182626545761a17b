namespace Configurator.Forms.Controls.LX
{
    partial class LX2NBGRelay
    {
        /// <summary>
        /// Komponenty wymagane do działania projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gb_Users;
        private System.Windows.Forms.Button buttonLoadUserFile;
        private System.Windows.Forms.Button buttonFindUser;
        private System.Windows.Forms.Button buttonAddUser;
        private System.Windows.Forms.ListBox list_Users;
        private System.Windows.Forms.TextBox tb_UserNumber;
        private System.Windows.Forms.TextBox tb_password;
        private System.Windows.Forms.TextBox tb_admin5;
        private System.Windows.Forms.TextBox tb_admin4;
        private System.Windows.Forms.TextBox tb_admin3;
        private System.Windows.Forms.TextBox tb_admin2;
        private System.Windows.Forms.TextBox tb_admin1;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Label lbAdmin5;
        private System.Windows.Forms.Label lbAdmin4;
        private System.Windows.Forms.Label lbAdmin3;
        private System.Windows.Forms.Label lbAdmin2;
        private System.Windows.Forms.Label lbAdmin1;
        private System.Windows.Forms.CheckBox cb_callbackEnable;
        private System.Windows.Forms.CheckBox cb_allowAny;
        private System.Windows.Forms.Label lbAccountBalance;
        private System.Windows.Forms.TextBox tb_accBalanceCode;
        private System.Windows.Forms.CheckBox cbToggle;
        private System.Windows.Forms.NumericUpDown numCloseDuration;
        private System.Windows.Forms.NumericUpDown numDays;
        private System.Windows.Forms.NumericUpDown numHour;

		private System.Windows.Forms.Label lbCloseDuration;
		private System.Windows.Forms.Label lbSeconds;
		private System.Windows.Forms.Label lbEvery;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Button buttonDeleteAll;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.GroupBox gb_admins;
        private System.Windows.Forms.GroupBox gb_options;
        private System.Windows.Forms.GroupBox gb_auth;
        private System.Windows.Forms.Button buttonSaveUserFile;
		private System.Windows.Forms.CheckBox cbPeriodic;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOutputTime;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
			this.gb_Users = new System.Windows.Forms.GroupBox();
			this.buttonSaveUserFile = new System.Windows.Forms.Button();
			this.buttonLoadUserFile = new System.Windows.Forms.Button();
			this.buttonFindUser = new System.Windows.Forms.Button();
			this.buttonDeleteAll = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonAddUser = new System.Windows.Forms.Button();
			this.list_Users = new System.Windows.Forms.ListBox();
			this.tb_UserNumber = new System.Windows.Forms.TextBox();
			this.tb_password = new System.Windows.Forms.TextBox();
			this.tb_admin5 = new System.Windows.Forms.TextBox();
			this.tb_admin4 = new System.Windows.Forms.TextBox();
			this.tb_admin3 = new System.Windows.Forms.TextBox();
			this.tb_admin2 = new System.Windows.Forms.TextBox();
			this.tb_admin1 = new System.Windows.Forms.TextBox();
			this.lbPassword = new System.Windows.Forms.Label();
			this.lbAdmin5 = new System.Windows.Forms.Label();
			this.lbAdmin4 = new System.Windows.Forms.Label();
			this.lbAdmin3 = new System.Windows.Forms.Label();
			this.lbAdmin2 = new System.Windows.Forms.Label();
			this.lbAdmin1 = new System.Windows.Forms.Label();
			this.cb_callbackEnable = new System.Windows.Forms.CheckBox();
			this.cb_allowAny = new System.Windows.Forms.CheckBox();
			this.lbAccountBalance = new System.Windows.Forms.Label();
			this.tb_accBalanceCode = new System.Windows.Forms.TextBox();
			this.cbToggle = new System.Windows.Forms.CheckBox();
			this.numCloseDuration = new System.Windows.Forms.NumericUpDown();
			this.numDays = new System.Windows.Forms.NumericUpDown();
			this.numHour = new System.Windows.Forms.NumericUpDown();
			this.lbCloseDuration = new System.Windows.Forms.Label();
			this.lbSeconds = new System.Windows.Forms.Label();
			this.lbEvery = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.gb_admins = new System.Windows.Forms.GroupBox();
			this.gb_options = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelOutputTime = new System.Windows.Forms.TableLayoutPanel();
			this.cbPeriodic = new System.Windows.Forms.CheckBox();
			this.gb_auth = new System.Windows.Forms.GroupBox();
			this.gb_Users.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCloseDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHour)).BeginInit();
			this.gb_admins.SuspendLayout();
			this.gb_options.SuspendLayout();
			this.tableLayoutPanelOutputTime.SuspendLayout();
			this.gb_auth.SuspendLayout();
			this.SuspendLayout();
			// 
			// gb_Users
			// 
			this.gb_Users.Controls.Add(this.buttonSaveUserFile);
			this.gb_Users.Controls.Add(this.buttonLoadUserFile);
			this.gb_Users.Controls.Add(this.buttonFindUser);
			this.gb_Users.Controls.Add(this.buttonDeleteAll);
			this.gb_Users.Controls.Add(this.buttonDelete);
			this.gb_Users.Controls.Add(this.buttonAddUser);
			this.gb_Users.Controls.Add(this.list_Users);
			this.gb_Users.Controls.Add(this.tb_UserNumber);
			this.gb_Users.Location = new System.Drawing.Point(240, 15);
			this.gb_Users.Name = "gb_Users";
			this.gb_Users.Size = new System.Drawing.Size(350, 311);
			this.gb_Users.TabIndex = 4;
			this.gb_Users.TabStop = false;
			this.gb_Users.Text = "Users";
			// 
			// buttonSaveUserFile
			// 
			this.buttonSaveUserFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonSaveUserFile.Location = new System.Drawing.Point(252, 43);
			this.buttonSaveUserFile.Name = "buttonSaveUserFile";
			this.buttonSaveUserFile.Size = new System.Drawing.Size(92, 23);
			this.buttonSaveUserFile.TabIndex = 5;
			this.buttonSaveUserFile.Text = "Save";
			this.buttonSaveUserFile.UseVisualStyleBackColor = true;
			this.buttonSaveUserFile.Click += new System.EventHandler(this.buttonSaveUserFile_Click);
			// 
			// buttonLoadUserFile
			// 
			this.buttonLoadUserFile.Location = new System.Drawing.Point(157, 43);
			this.buttonLoadUserFile.Name = "buttonLoadUserFile";
			this.buttonLoadUserFile.Size = new System.Drawing.Size(89, 23);
			this.buttonLoadUserFile.TabIndex = 4;
			this.buttonLoadUserFile.Text = "Load";
			this.buttonLoadUserFile.UseVisualStyleBackColor = true;
			this.buttonLoadUserFile.Click += new System.EventHandler(this.buttonLoadUserFile_Click);
			// 
			// buttonFindUser
			// 
			this.buttonFindUser.Location = new System.Drawing.Point(252, 17);
			this.buttonFindUser.Name = "buttonFindUser";
			this.buttonFindUser.Size = new System.Drawing.Size(92, 23);
			this.buttonFindUser.TabIndex = 3;
			this.buttonFindUser.Text = "Find";
			this.buttonFindUser.UseVisualStyleBackColor = true;
			this.buttonFindUser.Click += new System.EventHandler(this.buttonFindUser_Click);
			// 
			// buttonDeleteAll
			// 
			this.buttonDeleteAll.Location = new System.Drawing.Point(255, 283);
			this.buttonDeleteAll.Name = "buttonDeleteAll";
			this.buttonDeleteAll.Size = new System.Drawing.Size(89, 23);
			this.buttonDeleteAll.TabIndex = 8;
			this.buttonDeleteAll.Text = "Delete All";
			this.buttonDeleteAll.UseVisualStyleBackColor = true;
			this.buttonDeleteAll.Click += new System.EventHandler(this.buttonDeleteAll_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(157, 283);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(89, 23);
			this.buttonDelete.TabIndex = 7;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonAddUser
			// 
			this.buttonAddUser.Location = new System.Drawing.Point(157, 17);
			this.buttonAddUser.Name = "buttonAddUser";
			this.buttonAddUser.Size = new System.Drawing.Size(89, 23);
			this.buttonAddUser.TabIndex = 2;
			this.buttonAddUser.Text = "Add";
			this.buttonAddUser.UseVisualStyleBackColor = true;
			this.buttonAddUser.Click += new System.EventHandler(this.buttonAddUser_Click);
			// 
			// list_Users
			// 
			this.list_Users.FormattingEnabled = true;
			this.list_Users.Location = new System.Drawing.Point(6, 81);
			this.list_Users.Name = "list_Users";
			this.list_Users.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.list_Users.Size = new System.Drawing.Size(338, 199);
			this.list_Users.TabIndex = 6;
			// 
			// tb_UserNumber
			// 
			this.tb_UserNumber.Location = new System.Drawing.Point(6, 19);
			this.tb_UserNumber.MaxLength = 31;
			this.tb_UserNumber.Name = "tb_UserNumber";
			this.tb_UserNumber.Size = new System.Drawing.Size(145, 20);
			this.tb_UserNumber.TabIndex = 1;
			// 
			// tb_password
			// 
			this.tb_password.Location = new System.Drawing.Point(107, 19);
			this.tb_password.MaxLength = 31;
			this.tb_password.Name = "tb_password";
			this.tb_password.Size = new System.Drawing.Size(100, 20);
			this.tb_password.TabIndex = 1;
			// 
			// tb_admin5
			// 
			this.tb_admin5.Location = new System.Drawing.Point(77, 126);
			this.tb_admin5.MaxLength = 31;
			this.tb_admin5.Name = "tb_admin5";
			this.tb_admin5.Size = new System.Drawing.Size(130, 20);
			this.tb_admin5.TabIndex = 5;
			// 
			// tb_admin4
			// 
			this.tb_admin4.Location = new System.Drawing.Point(77, 100);
			this.tb_admin4.MaxLength = 31;
			this.tb_admin4.Name = "tb_admin4";
			this.tb_admin4.Size = new System.Drawing.Size(130, 20);
			this.tb_admin4.TabIndex = 4;
			// 
			// tb_admin3
			// 
			this.tb_admin3.Location = new System.Drawing.Point(77, 74);
			this.tb_admin3.MaxLength = 31;
			this.tb_admin3.Name = "tb_admin3";
			this.tb_admin3.Size = new System.Drawing.Size(130, 20);
			this.tb_admin3.TabIndex = 3;
			// 
			// tb_admin2
			// 
			this.tb_admin2.Location = new System.Drawing.Point(77, 48);
			this.tb_admin2.MaxLength = 31;
			this.tb_admin2.Name = "tb_admin2";
			this.tb_admin2.Size = new System.Drawing.Size(130, 20);
			this.tb_admin2.TabIndex = 2;
			// 
			// tb_admin1
			// 
			this.tb_admin1.Location = new System.Drawing.Point(77, 22);
			this.tb_admin1.MaxLength = 31;
			this.tb_admin1.Name = "tb_admin1";
			this.tb_admin1.Size = new System.Drawing.Size(130, 20);
			this.tb_admin1.TabIndex = 1;
			// 
			// lbPassword
			// 
			this.lbPassword.AutoSize = true;
			this.lbPassword.Location = new System.Drawing.Point(27, 23);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(53, 13);
			this.lbPassword.TabIndex = 0;
			this.lbPassword.Text = "Password";
			// 
			// lbAdmin5
			// 
			this.lbAdmin5.AutoSize = true;
			this.lbAdmin5.Location = new System.Drawing.Point(6, 129);
			this.lbAdmin5.Name = "lbAdmin5";
			this.lbAdmin5.Size = new System.Drawing.Size(45, 13);
			this.lbAdmin5.TabIndex = 0;
			this.lbAdmin5.Text = "Admin 5";
			// 
			// lbAdmin4
			// 
			this.lbAdmin4.AutoSize = true;
			this.lbAdmin4.Location = new System.Drawing.Point(6, 103);
			this.lbAdmin4.Name = "lbAdmin4";
			this.lbAdmin4.Size = new System.Drawing.Size(45, 13);
			this.lbAdmin4.TabIndex = 0;
			this.lbAdmin4.Text = "Admin 4";
			// 
			// lbAdmin3
			// 
			this.lbAdmin3.AutoSize = true;
			this.lbAdmin3.Location = new System.Drawing.Point(6, 77);
			this.lbAdmin3.Name = "lbAdmin3";
			this.lbAdmin3.Size = new System.Drawing.Size(45, 13);
			this.lbAdmin3.TabIndex = 0;
			this.lbAdmin3.Text = "Admin 3";
			// 
			// lbAdmin2
			// 
			this.lbAdmin2.AutoSize = true;
			this.lbAdmin2.Location = new System.Drawing.Point(6, 51);
			this.lbAdmin2.Name = "lbAdmin2";
			this.lbAdmin2.Size = new System.Drawing.Size(45, 13);
			this.lbAdmin2.TabIndex = 0;
			this.lbAdmin2.Text = "Admin 2";
			// 
			// lbAdmin1
			// 
			this.lbAdmin1.AutoSize = true;
			this.lbAdmin1.Location = new System.Drawing.Point(6, 25);
			this.lbAdmin1.Name = "lbAdmin1";
			this.lbAdmin1.Size = new System.Drawing.Size(45, 13);
			this.lbAdmin1.TabIndex = 0;
			this.lbAdmin1.Text = "Admin 1";
			// 
			// cb_callbackEnable
			// 
			this.cb_callbackEnable.AutoSize = true;
			this.cb_callbackEnable.Location = new System.Drawing.Point(14, 19);
			this.cb_callbackEnable.Name = "cb_callbackEnable";
			this.cb_callbackEnable.Size = new System.Drawing.Size(107, 17);
			this.cb_callbackEnable.TabIndex = 1;
			this.cb_callbackEnable.Text = "Call Back Enable";
			this.cb_callbackEnable.UseVisualStyleBackColor = true;
			// 
			// cb_allowAny
			// 
			this.cb_allowAny.AutoSize = true;
			this.cb_allowAny.Location = new System.Drawing.Point(14, 100);
			this.cb_allowAny.Name = "cb_allowAny";
			this.cb_allowAny.Size = new System.Drawing.Size(109, 17);
			this.cb_allowAny.TabIndex = 3;
			this.cb_allowAny.Text = "Allow any number";
			this.cb_allowAny.UseVisualStyleBackColor = true;
			this.cb_allowAny.CheckedChanged += new System.EventHandler(this.cb_allowAny_CheckedChanged);
			// 
			// lbAccountBalance
			// 
			this.lbAccountBalance.Location = new System.Drawing.Point(8, 56);
			this.lbAccountBalance.Name = "lbAccountBalance";
			this.lbAccountBalance.Size = new System.Drawing.Size(91, 26);
			this.lbAccountBalance.TabIndex = 0;
			this.lbAccountBalance.Text = "Account balance \ncheck code";
			this.lbAccountBalance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tb_accBalanceCode
			// 
			this.tb_accBalanceCode.Location = new System.Drawing.Point(107, 59);
			this.tb_accBalanceCode.MaxLength = 31;
			this.tb_accBalanceCode.Name = "tb_accBalanceCode";
			this.tb_accBalanceCode.Size = new System.Drawing.Size(100, 20);
			this.tb_accBalanceCode.TabIndex = 2;
			// 
			// cbToggle
			// 
			this.cbToggle.AutoSize = true;
			this.cbToggle.Location = new System.Drawing.Point(33, 68);
			this.cbToggle.Name = "cbToggle";
			this.cbToggle.Size = new System.Drawing.Size(63, 17);
			this.cbToggle.TabIndex = 3;
			this.cbToggle.Text = "Bistable";
			this.cbToggle.UseVisualStyleBackColor = true;
			this.cbToggle.CheckedChanged += new System.EventHandler(this.cbToggle_CheckedChanged);
			// 
			// numCloseDuration
			// 
			this.numCloseDuration.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.numCloseDuration.Location = new System.Drawing.Point(139, 3);
			this.numCloseDuration.Margin = new System.Windows.Forms.Padding(0);
			this.numCloseDuration.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.numCloseDuration.Name = "numCloseDuration";
			this.numCloseDuration.Size = new System.Drawing.Size(60, 20);
			this.numCloseDuration.TabIndex = 2;
			this.numCloseDuration.ValueChanged += new System.EventHandler(this.numCloseDuration_ValueChanged);
			// 
			// numDays
			// 
			this.numDays.Location = new System.Drawing.Point(421, 37);
			this.numDays.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numDays.Name = "numDays";
			this.numDays.Size = new System.Drawing.Size(64, 20);
			this.numDays.TabIndex = 5;
			// 
			// numHour
			// 
			this.numHour.Location = new System.Drawing.Point(421, 63);
			this.numHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numHour.Name = "numHour";
			this.numHour.Size = new System.Drawing.Size(64, 20);
			this.numHour.TabIndex = 6;
			// 
			// lbCloseDuration
			// 
			this.lbCloseDuration.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbCloseDuration.AutoSize = true;
			this.lbCloseDuration.Location = new System.Drawing.Point(3, 6);
			this.lbCloseDuration.Name = "lbCloseDuration";
			this.lbCloseDuration.Size = new System.Drawing.Size(113, 13);
			this.lbCloseDuration.TabIndex = 0;
			this.lbCloseDuration.Text = "Output activation time:";
			this.lbCloseDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbSeconds
			// 
			this.lbSeconds.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbSeconds.AutoSize = true;
			this.lbSeconds.Location = new System.Drawing.Point(219, 6);
			this.lbSeconds.Margin = new System.Windows.Forms.Padding(0);
			this.lbSeconds.Name = "lbSeconds";
			this.lbSeconds.Size = new System.Drawing.Size(18, 13);
			this.lbSeconds.TabIndex = 0;
			this.lbSeconds.Text = "[s]";
			// 
			// lbEvery
			// 
			this.lbEvery.AutoSize = true;
			this.lbEvery.Location = new System.Drawing.Point(361, 39);
			this.lbEvery.Name = "lbEvery";
			this.lbEvery.Size = new System.Drawing.Size(34, 13);
			this.lbEvery.TabIndex = 0;
			this.lbEvery.Text = "Every";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(491, 39);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "[days]";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(361, 65);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(16, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "at";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(491, 65);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "o\'clock";
			// 
			// gb_admins
			// 
			this.gb_admins.Controls.Add(this.lbAdmin1);
			this.gb_admins.Controls.Add(this.lbAdmin2);
			this.gb_admins.Controls.Add(this.lbAdmin3);
			this.gb_admins.Controls.Add(this.lbAdmin4);
			this.gb_admins.Controls.Add(this.lbAdmin5);
			this.gb_admins.Controls.Add(this.tb_admin1);
			this.gb_admins.Controls.Add(this.tb_admin2);
			this.gb_admins.Controls.Add(this.tb_admin3);
			this.gb_admins.Controls.Add(this.tb_admin5);
			this.gb_admins.Controls.Add(this.tb_admin4);
			this.gb_admins.Location = new System.Drawing.Point(21, 15);
			this.gb_admins.Name = "gb_admins";
			this.gb_admins.Size = new System.Drawing.Size(213, 157);
			this.gb_admins.TabIndex = 1;
			this.gb_admins.TabStop = false;
			this.gb_admins.Text = "Admins";
			// 
			// gb_options
			// 
			this.gb_options.Controls.Add(this.tableLayoutPanelOutputTime);
			this.gb_options.Controls.Add(this.cbPeriodic);
			this.gb_options.Controls.Add(this.cb_callbackEnable);
			this.gb_options.Controls.Add(this.numHour);
			this.gb_options.Controls.Add(this.numDays);
			this.gb_options.Controls.Add(this.lbEvery);
			this.gb_options.Controls.Add(this.cbToggle);
			this.gb_options.Controls.Add(this.label3);
			this.gb_options.Controls.Add(this.label4);
			this.gb_options.Controls.Add(this.label5);
			this.gb_options.Location = new System.Drawing.Point(21, 332);
			this.gb_options.Name = "gb_options";
			this.gb_options.Size = new System.Drawing.Size(569, 94);
			this.gb_options.TabIndex = 3;
			this.gb_options.TabStop = false;
			this.gb_options.Text = "Options";
			// 
			// tableLayoutPanelOutputTime
			// 
			this.tableLayoutPanelOutputTime.AutoSize = true;
			this.tableLayoutPanelOutputTime.ColumnCount = 3;
			this.tableLayoutPanelOutputTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanelOutputTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanelOutputTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanelOutputTime.Controls.Add(this.lbSeconds, 2, 0);
			this.tableLayoutPanelOutputTime.Controls.Add(this.numCloseDuration, 1, 0);
			this.tableLayoutPanelOutputTime.Controls.Add(this.lbCloseDuration, 0, 0);
			this.tableLayoutPanelOutputTime.Location = new System.Drawing.Point(9, 39);
			this.tableLayoutPanelOutputTime.Name = "tableLayoutPanelOutputTime";
			this.tableLayoutPanelOutputTime.RowCount = 1;
			this.tableLayoutPanelOutputTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelOutputTime.Size = new System.Drawing.Size(251, 26);
			this.tableLayoutPanelOutputTime.TabIndex = 7;
			// 
			// cbPeriodic
			// 
			this.cbPeriodic.AutoSize = true;
			this.cbPeriodic.Location = new System.Drawing.Point(344, 19);
			this.cbPeriodic.Name = "cbPeriodic";
			this.cbPeriodic.Size = new System.Drawing.Size(121, 17);
			this.cbPeriodic.TabIndex = 4;
			this.cbPeriodic.Text = "Periodic information:";
			this.cbPeriodic.UseVisualStyleBackColor = true;
			this.cbPeriodic.CheckedChanged += new System.EventHandler(this.cbPeriodic_CheckedChanged);
			// 
			// gb_auth
			// 
			this.gb_auth.Controls.Add(this.lbPassword);
			this.gb_auth.Controls.Add(this.lbAccountBalance);
			this.gb_auth.Controls.Add(this.tb_password);
			this.gb_auth.Controls.Add(this.tb_accBalanceCode);
			this.gb_auth.Controls.Add(this.cb_allowAny);
			this.gb_auth.Location = new System.Drawing.Point(21, 178);
			this.gb_auth.Name = "gb_auth";
			this.gb_auth.Size = new System.Drawing.Size(213, 148);
			this.gb_auth.TabIndex = 2;
			this.gb_auth.TabStop = false;
			this.gb_auth.Text = "Authorization";
			// 
			// LX2NBGRelay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gb_auth);
			this.Controls.Add(this.gb_options);
			this.Controls.Add(this.gb_admins);
			this.Controls.Add(this.gb_Users);
			this.Name = "LX2NBGRelay";
			this.Size = new System.Drawing.Size(606, 436);
			this.gb_Users.ResumeLayout(false);
			this.gb_Users.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCloseDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHour)).EndInit();
			this.gb_admins.ResumeLayout(false);
			this.gb_admins.PerformLayout();
			this.gb_options.ResumeLayout(false);
			this.gb_options.PerformLayout();
			this.tableLayoutPanelOutputTime.ResumeLayout(false);
			this.tableLayoutPanelOutputTime.PerformLayout();
			this.gb_auth.ResumeLayout(false);
			this.gb_auth.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
