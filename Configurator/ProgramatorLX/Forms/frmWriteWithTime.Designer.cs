namespace ProgramatorLX.forms
{
    partial class frmWriteWithTime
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpRWConnection = new System.Windows.Forms.GroupBox();
            this.chkWriteConfig = new System.Windows.Forms.CheckBox();
            this.cpxWiLessChkBox = new System.Windows.Forms.CheckBox();
            this.cpxUsersChkBox = new System.Windows.Forms.CheckBox();
            this.chkSetTime = new System.Windows.Forms.CheckBox();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblRWPIN = new System.Windows.Forms.Label();
            this.lblRWConnection = new System.Windows.Forms.Label();
            this.cboRWConnection = new System.Windows.Forms.ComboBox();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.txtRWPIN = new System.Windows.Forms.TextBox();
            this.btnRWReadWrite = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpRWConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRWConnection
            // 
            this.grpRWConnection.Controls.Add(this.chkWriteConfig);
            this.grpRWConnection.Controls.Add(this.cpxWiLessChkBox);
            this.grpRWConnection.Controls.Add(this.cpxUsersChkBox);
            this.grpRWConnection.Controls.Add(this.chkSetTime);
            this.grpRWConnection.Controls.Add(this.txtPhoneNumber);
            this.grpRWConnection.Controls.Add(this.dtpTime);
            this.grpRWConnection.Controls.Add(this.lblSerialNumber);
            this.grpRWConnection.Controls.Add(this.lblRWPIN);
            this.grpRWConnection.Controls.Add(this.lblRWConnection);
            this.grpRWConnection.Controls.Add(this.cboRWConnection);
            this.grpRWConnection.Controls.Add(this.txtSerialNumber);
            this.grpRWConnection.Controls.Add(this.txtRWPIN);
            this.grpRWConnection.Location = new System.Drawing.Point(6, 1);
            this.grpRWConnection.Name = "grpRWConnection";
            this.grpRWConnection.Size = new System.Drawing.Size(251, 231);
            this.grpRWConnection.TabIndex = 1;
            this.grpRWConnection.TabStop = false;
            // 
            // chkWriteConfig
            // 
            this.chkWriteConfig.AutoSize = true;
            this.chkWriteConfig.Checked = true;
            this.chkWriteConfig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWriteConfig.Location = new System.Drawing.Point(10, 208);
            this.chkWriteConfig.Name = "chkWriteConfig";
            this.chkWriteConfig.Size = new System.Drawing.Size(118, 17);
            this.chkWriteConfig.TabIndex = 8;
            this.chkWriteConfig.Text = "Zapisz konfigurację";
            this.chkWriteConfig.UseVisualStyleBackColor = true;
            this.chkWriteConfig.CheckedChanged += new System.EventHandler(this.cpxChkBox_Click);
            // 
            // cpxWiLessChkBox
            // 
            this.cpxWiLessChkBox.AutoSize = true;
            this.cpxWiLessChkBox.Location = new System.Drawing.Point(10, 189);
            this.cpxWiLessChkBox.Name = "cpxWiLessChkBox";
            this.cpxWiLessChkBox.Size = new System.Drawing.Size(218, 17);
            this.cpxWiLessChkBox.TabIndex = 7;
            this.cpxWiLessChkBox.Text = "Zapisz urz. bezprzewodowe ( tylko CPX )";
            this.cpxWiLessChkBox.UseVisualStyleBackColor = true;
            this.cpxWiLessChkBox.CheckedChanged += new System.EventHandler(this.cpxChkBox_Click);
            // 
            // cpxUsersChkBox
            // 
            this.cpxUsersChkBox.AutoSize = true;
            this.cpxUsersChkBox.Location = new System.Drawing.Point(10, 168);
            this.cpxUsersChkBox.Name = "cpxUsersChkBox";
            this.cpxUsersChkBox.Size = new System.Drawing.Size(188, 17);
            this.cpxUsersChkBox.TabIndex = 6;
            this.cpxUsersChkBox.Text = "Zapisz użytkowników ( tylko CPX )";
            this.cpxUsersChkBox.UseVisualStyleBackColor = true;
            this.cpxUsersChkBox.CheckedChanged += new System.EventHandler(this.cpxChkBox_Click);
            // 
            // chkSetTime
            // 
            this.chkSetTime.AutoSize = true;
            this.chkSetTime.Checked = true;
            this.chkSetTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSetTime.Location = new System.Drawing.Point(10, 145);
            this.chkSetTime.Name = "chkSetTime";
            this.chkSetTime.Size = new System.Drawing.Size(84, 17);
            this.chkSetTime.TabIndex = 4;
            this.chkSetTime.Text = "Ustaw  czas";
            this.chkSetTime.UseVisualStyleBackColor = true;
            this.chkSetTime.CheckedChanged += new System.EventHandler(this.chkSetTime_CheckedChanged);
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(137, 94);
            this.txtPhoneNumber.MaxLength = 16;
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(100, 20);
            this.txtPhoneNumber.TabIndex = 3;
            this.txtPhoneNumber.Enter += new System.EventHandler(this.SelectText_Enter);
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(94, 143);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.Size = new System.Drawing.Size(140, 20);
            this.dtpTime.TabIndex = 5;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Location = new System.Drawing.Point(11, 97);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(120, 13);
            this.lblSerialNumber.TabIndex = 0;
            this.lblSerialNumber.Text = "Nr. Seryjny";
            // 
            // lblRWPIN
            // 
            this.lblRWPIN.Location = new System.Drawing.Point(11, 68);
            this.lblRWPIN.Name = "lblRWPIN";
            this.lblRWPIN.Size = new System.Drawing.Size(120, 13);
            this.lblRWPIN.TabIndex = 0;
            this.lblRWPIN.Text = "Kod dostępu";
            // 
            // lblRWConnection
            // 
            this.lblRWConnection.Location = new System.Drawing.Point(10, 19);
            this.lblRWConnection.Name = "lblRWConnection";
            this.lblRWConnection.Size = new System.Drawing.Size(227, 13);
            this.lblRWConnection.TabIndex = 0;
            this.lblRWConnection.Text = "Wybierz rodzaj podłączenia";
            // 
            // cboRWConnection
            // 
            this.cboRWConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRWConnection.FormattingEnabled = true;
            this.cboRWConnection.Location = new System.Drawing.Point(10, 35);
            this.cboRWConnection.Name = "cboRWConnection";
            this.cboRWConnection.Size = new System.Drawing.Size(227, 21);
            this.cboRWConnection.TabIndex = 1;
            this.cboRWConnection.SelectedIndexChanged += new System.EventHandler(this.cboRWConnection_SelectedIndexChanged);
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(137, 94);
            this.txtSerialNumber.MaxLength = 10;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(100, 20);
            this.txtSerialNumber.TabIndex = 6;
            this.txtSerialNumber.Enter += new System.EventHandler(this.SelectText_Enter);
            // 
            // txtRWPIN
            // 
            this.txtRWPIN.Location = new System.Drawing.Point(137, 65);
            this.txtRWPIN.MaxLength = 7;
            this.txtRWPIN.Name = "txtRWPIN";
            this.txtRWPIN.Size = new System.Drawing.Size(100, 20);
            this.txtRWPIN.TabIndex = 2;
            this.txtRWPIN.TextChanged += new System.EventHandler(this.txtRWPIN_TextChanged);
            this.txtRWPIN.Enter += new System.EventHandler(this.SelectText_Enter);
            // 
            // btnRWReadWrite
            // 
            this.btnRWReadWrite.Location = new System.Drawing.Point(45, 238);
            this.btnRWReadWrite.Name = "btnRWReadWrite";
            this.btnRWReadWrite.Size = new System.Drawing.Size(75, 23);
            this.btnRWReadWrite.TabIndex = 2;
            this.btnRWReadWrite.Text = "Odczyt";
            this.btnRWReadWrite.UseVisualStyleBackColor = true;
            this.btnRWReadWrite.Click += new System.EventHandler(this.btnRWReadWrite_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(143, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Anuluj";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmWriteWithTime
            // 
            this.AcceptButton = this.btnRWReadWrite;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(263, 273);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRWReadWrite);
            this.Controls.Add(this.grpRWConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWriteWithTime";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Odczyt/Zapis";
            this.Load += new System.EventHandler(this.frmReadWrite_Load);
            this.Shown += new System.EventHandler(this.frmReadWrite_Shown);
            this.grpRWConnection.ResumeLayout(false);
            this.grpRWConnection.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpRWConnection;
        private System.Windows.Forms.Label lblRWConnection;
        private System.Windows.Forms.ComboBox cboRWConnection;
        private System.Windows.Forms.TextBox txtRWPIN;
        private System.Windows.Forms.Button btnRWReadWrite;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblRWPIN;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.CheckBox chkSetTime;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.CheckBox cpxUsersChkBox;
        private System.Windows.Forms.CheckBox cpxWiLessChkBox;
        private System.Windows.Forms.CheckBox chkWriteConfig;
    }
}
