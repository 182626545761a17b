namespace ProgramatorLX.Forms.Controls.LX
{
    partial class LX2NBGRelay
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LX2NBGRelay));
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
            this.cbPeriodic = new System.Windows.Forms.CheckBox();
            this.gb_auth = new System.Windows.Forms.GroupBox();
            this.gb_Users.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCloseDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHour)).BeginInit();
            this.gb_admins.SuspendLayout();
            this.gb_options.SuspendLayout();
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
            resources.ApplyResources(this.gb_Users, "gb_Users");
            this.gb_Users.Name = "gb_Users";
            this.gb_Users.TabStop = false;
            // 
            // buttonSaveUserFile
            // 
            resources.ApplyResources(this.buttonSaveUserFile, "buttonSaveUserFile");
            this.buttonSaveUserFile.Name = "buttonSaveUserFile";
            this.buttonSaveUserFile.UseVisualStyleBackColor = true;
            this.buttonSaveUserFile.Click += new System.EventHandler(this.buttonSaveUserFile_Click);
            // 
            // buttonLoadUserFile
            // 
            resources.ApplyResources(this.buttonLoadUserFile, "buttonLoadUserFile");
            this.buttonLoadUserFile.Name = "buttonLoadUserFile";
            this.buttonLoadUserFile.UseVisualStyleBackColor = true;
            this.buttonLoadUserFile.Click += new System.EventHandler(this.buttonLoadUserFile_Click);
            // 
            // buttonFindUser
            // 
            resources.ApplyResources(this.buttonFindUser, "buttonFindUser");
            this.buttonFindUser.Name = "buttonFindUser";
            this.buttonFindUser.UseVisualStyleBackColor = true;
            this.buttonFindUser.Click += new System.EventHandler(this.buttonFindUser_Click);
            // 
            // buttonDeleteAll
            // 
            resources.ApplyResources(this.buttonDeleteAll, "buttonDeleteAll");
            this.buttonDeleteAll.Name = "buttonDeleteAll";
            this.buttonDeleteAll.UseVisualStyleBackColor = true;
            this.buttonDeleteAll.Click += new System.EventHandler(this.buttonDeleteAll_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAddUser
            // 
            resources.ApplyResources(this.buttonAddUser, "buttonAddUser");
            this.buttonAddUser.Name = "buttonAddUser";
            this.buttonAddUser.UseVisualStyleBackColor = true;
            this.buttonAddUser.Click += new System.EventHandler(this.buttonAddUser_Click);
            // 
            // list_Users
            // 
            this.list_Users.FormattingEnabled = true;
            resources.ApplyResources(this.list_Users, "list_Users");
            this.list_Users.Name = "list_Users";
            this.list_Users.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // tb_UserNumber
            // 
            resources.ApplyResources(this.tb_UserNumber, "tb_UserNumber");
            this.tb_UserNumber.Name = "tb_UserNumber";
            // 
            // tb_password
            // 
            resources.ApplyResources(this.tb_password, "tb_password");
            this.tb_password.Name = "tb_password";
            // 
            // tb_admin5
            // 
            resources.ApplyResources(this.tb_admin5, "tb_admin5");
            this.tb_admin5.Name = "tb_admin5";
            // 
            // tb_admin4
            // 
            resources.ApplyResources(this.tb_admin4, "tb_admin4");
            this.tb_admin4.Name = "tb_admin4";
            // 
            // tb_admin3
            // 
            resources.ApplyResources(this.tb_admin3, "tb_admin3");
            this.tb_admin3.Name = "tb_admin3";
            // 
            // tb_admin2
            // 
            resources.ApplyResources(this.tb_admin2, "tb_admin2");
            this.tb_admin2.Name = "tb_admin2";
            // 
            // tb_admin1
            // 
            resources.ApplyResources(this.tb_admin1, "tb_admin1");
            this.tb_admin1.Name = "tb_admin1";
            // 
            // lbPassword
            // 
            resources.ApplyResources(this.lbPassword, "lbPassword");
            this.lbPassword.Name = "lbPassword";
            // 
            // lbAdmin5
            // 
            resources.ApplyResources(this.lbAdmin5, "lbAdmin5");
            this.lbAdmin5.Name = "lbAdmin5";
            // 
            // lbAdmin4
            // 
            resources.ApplyResources(this.lbAdmin4, "lbAdmin4");
            this.lbAdmin4.Name = "lbAdmin4";
            // 
            // lbAdmin3
            // 
            resources.ApplyResources(this.lbAdmin3, "lbAdmin3");
            this.lbAdmin3.Name = "lbAdmin3";
            // 
            // lbAdmin2
            // 
            resources.ApplyResources(this.lbAdmin2, "lbAdmin2");
            this.lbAdmin2.Name = "lbAdmin2";
            // 
            // lbAdmin1
            // 
            resources.ApplyResources(this.lbAdmin1, "lbAdmin1");
            this.lbAdmin1.Name = "lbAdmin1";
            // 
            // cb_callbackEnable
            // 
            resources.ApplyResources(this.cb_callbackEnable, "cb_callbackEnable");
            this.cb_callbackEnable.Name = "cb_callbackEnable";
            this.cb_callbackEnable.UseVisualStyleBackColor = true;
            // 
            // cb_allowAny
            // 
            resources.ApplyResources(this.cb_allowAny, "cb_allowAny");
            this.cb_allowAny.Name = "cb_allowAny";
            this.cb_allowAny.UseVisualStyleBackColor = true;
            this.cb_allowAny.CheckedChanged += new System.EventHandler(this.cb_allowAny_CheckedChanged);
            // 
            // lbAccountBalance
            // 
            resources.ApplyResources(this.lbAccountBalance, "lbAccountBalance");
            this.lbAccountBalance.Name = "lbAccountBalance";
            // 
            // tb_accBalanceCode
            // 
            resources.ApplyResources(this.tb_accBalanceCode, "tb_accBalanceCode");
            this.tb_accBalanceCode.Name = "tb_accBalanceCode";
            // 
            // cbToggle
            // 
            resources.ApplyResources(this.cbToggle, "cbToggle");
            this.cbToggle.Name = "cbToggle";
            this.cbToggle.UseVisualStyleBackColor = true;
            this.cbToggle.CheckedChanged += new System.EventHandler(this.cbToggle_CheckedChanged);
            // 
            // numCloseDuration
            // 
            resources.ApplyResources(this.numCloseDuration, "numCloseDuration");
            this.numCloseDuration.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numCloseDuration.Name = "numCloseDuration";
            this.numCloseDuration.ValueChanged += new System.EventHandler(this.numCloseDuration_ValueChanged);
            // 
            // numDays
            // 
            resources.ApplyResources(this.numDays, "numDays");
            this.numDays.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numDays.Name = "numDays";
            // 
            // numHour
            // 
            resources.ApplyResources(this.numHour, "numHour");
            this.numHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numHour.Name = "numHour";
            // 
            // lbCloseDuration
            // 
            resources.ApplyResources(this.lbCloseDuration, "lbCloseDuration");
            this.lbCloseDuration.Name = "lbCloseDuration";
            // 
            // lbSeconds
            // 
            resources.ApplyResources(this.lbSeconds, "lbSeconds");
            this.lbSeconds.Name = "lbSeconds";
            // 
            // lbEvery
            // 
            resources.ApplyResources(this.lbEvery, "lbEvery");
            this.lbEvery.Name = "lbEvery";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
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
            resources.ApplyResources(this.gb_admins, "gb_admins");
            this.gb_admins.Name = "gb_admins";
            this.gb_admins.TabStop = false;
            // 
            // gb_options
            // 
            this.gb_options.Controls.Add(this.cbPeriodic);
            this.gb_options.Controls.Add(this.cb_callbackEnable);
            this.gb_options.Controls.Add(this.numHour);
            this.gb_options.Controls.Add(this.lbCloseDuration);
            this.gb_options.Controls.Add(this.numDays);
            this.gb_options.Controls.Add(this.numCloseDuration);
            this.gb_options.Controls.Add(this.lbEvery);
            this.gb_options.Controls.Add(this.cbToggle);
            this.gb_options.Controls.Add(this.label3);
            this.gb_options.Controls.Add(this.label4);
            this.gb_options.Controls.Add(this.label5);
            this.gb_options.Controls.Add(this.lbSeconds);
            resources.ApplyResources(this.gb_options, "gb_options");
            this.gb_options.Name = "gb_options";
            this.gb_options.TabStop = false;
            // 
            // cbPeriodic
            // 
            resources.ApplyResources(this.cbPeriodic, "cbPeriodic");
            this.cbPeriodic.Name = "cbPeriodic";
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
            resources.ApplyResources(this.gb_auth, "gb_auth");
            this.gb_auth.Name = "gb_auth";
            this.gb_auth.TabStop = false;
            // 
            // LX2NBGRelay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_auth);
            this.Controls.Add(this.gb_options);
            this.Controls.Add(this.gb_admins);
            this.Controls.Add(this.gb_Users);
            this.Name = "LX2NBGRelay";
            this.gb_Users.ResumeLayout(false);
            this.gb_Users.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCloseDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHour)).EndInit();
            this.gb_admins.ResumeLayout(false);
            this.gb_admins.PerformLayout();
            this.gb_options.ResumeLayout(false);
            this.gb_options.PerformLayout();
            this.gb_auth.ResumeLayout(false);
            this.gb_auth.PerformLayout();
            this.ResumeLayout(false);
        }
        
        #endregion

    }
}
