namespace Configurator.forms
{
    partial class frmReadWrite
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
            this.cmbDeviceType = new System.Windows.Forms.ComboBox();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblDeviceType = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblRWPIN = new System.Windows.Forms.Label();
            this.labelSelectLine = new System.Windows.Forms.Label();
            this.lblRWConnection = new System.Windows.Forms.Label();
            this.cbSelectLine = new System.Windows.Forms.ComboBox();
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
            this.grpRWConnection.Controls.Add(this.cmbDeviceType);
            this.grpRWConnection.Controls.Add(this.txtPhoneNumber);
            this.grpRWConnection.Controls.Add(this.lblDeviceType);
            this.grpRWConnection.Controls.Add(this.lblSerialNumber);
            this.grpRWConnection.Controls.Add(this.lblRWPIN);
            this.grpRWConnection.Controls.Add(this.labelSelectLine);
            this.grpRWConnection.Controls.Add(this.lblRWConnection);
            this.grpRWConnection.Controls.Add(this.cbSelectLine);
            this.grpRWConnection.Controls.Add(this.cboRWConnection);
            this.grpRWConnection.Controls.Add(this.txtSerialNumber);
            this.grpRWConnection.Controls.Add(this.txtRWPIN);
            this.grpRWConnection.Location = new System.Drawing.Point(10, 1);
            this.grpRWConnection.Name = "grpRWConnection";
            this.grpRWConnection.Size = new System.Drawing.Size(298, 193);
            this.grpRWConnection.TabIndex = 1;
            this.grpRWConnection.TabStop = false;
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.Items.AddRange(new object[] {
            "LX/PXN/PXD",
            "AG",
            "AT/FPX/RPX",
            "CPX/GD"});
            this.cmbDeviceType.Location = new System.Drawing.Point(186, 138);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(103, 21);
            this.cmbDeviceType.TabIndex = 4;
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(186, 138);
            this.txtPhoneNumber.MaxLength = 16;
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(103, 20);
            this.txtPhoneNumber.TabIndex = 6;
            this.txtPhoneNumber.Enter += new System.EventHandler(this.SelectText_Enter);
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.Location = new System.Drawing.Point(11, 142);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(120, 13);
            this.lblDeviceType.TabIndex = 0;
            this.lblDeviceType.Text = "Typ";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Location = new System.Drawing.Point(11, 168);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(120, 13);
            this.lblSerialNumber.TabIndex = 0;
            this.lblSerialNumber.Text = "Nr Seryjny";
            // 
            // lblRWPIN
            // 
            this.lblRWPIN.Location = new System.Drawing.Point(11, 106);
            this.lblRWPIN.Name = "lblRWPIN";
            this.lblRWPIN.Size = new System.Drawing.Size(169, 35);
            this.lblRWPIN.TabIndex = 0;
            this.lblRWPIN.Text = "Servis kodu veya kurulumcu kodu";
            this.lblRWPIN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSelectLine
            // 
            this.labelSelectLine.Location = new System.Drawing.Point(11, 59);
            this.labelSelectLine.Name = "labelSelectLine";
            this.labelSelectLine.Size = new System.Drawing.Size(227, 13);
            this.labelSelectLine.TabIndex = 0;
            this.labelSelectLine.Text = "Wybierz numer linii dla czujki";
            this.labelSelectLine.Visible = false;
            // 
            // lblRWConnection
            // 
            this.lblRWConnection.Location = new System.Drawing.Point(10, 19);
            this.lblRWConnection.Name = "lblRWConnection";
            this.lblRWConnection.Size = new System.Drawing.Size(227, 13);
            this.lblRWConnection.TabIndex = 0;
            this.lblRWConnection.Text = "Wybierz rodzaj podłączenia";
            // 
            // cbSelectLine
            // 
            this.cbSelectLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelectLine.FormattingEnabled = true;
            this.cbSelectLine.Location = new System.Drawing.Point(14, 75);
            this.cbSelectLine.Name = "cbSelectLine";
            this.cbSelectLine.Size = new System.Drawing.Size(275, 21);
            this.cbSelectLine.TabIndex = 2;
            this.cbSelectLine.Visible = false;
            this.cbSelectLine.SelectedIndexChanged += new System.EventHandler(this.cbSelectLine_SelectedIndexChanged);
            // 
            // cboRWConnection
            // 
            this.cboRWConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRWConnection.FormattingEnabled = true;
            this.cboRWConnection.Location = new System.Drawing.Point(13, 35);
            this.cboRWConnection.Name = "cboRWConnection";
            this.cboRWConnection.Size = new System.Drawing.Size(276, 21);
            this.cboRWConnection.TabIndex = 1;
            this.cboRWConnection.SelectedIndexChanged += new System.EventHandler(this.cboRWConnection_SelectedIndexChanged);
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(186, 164);
            this.txtSerialNumber.MaxLength = 10;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(103, 20);
            this.txtSerialNumber.TabIndex = 5;
            this.txtSerialNumber.Enter += new System.EventHandler(this.SelectText_Enter);
            // 
            // txtRWPIN
            // 
            this.txtRWPIN.Location = new System.Drawing.Point(186, 114);
            this.txtRWPIN.MaxLength = 7;
            this.txtRWPIN.Name = "txtRWPIN";
            this.txtRWPIN.PasswordChar = '*';
            this.txtRWPIN.Size = new System.Drawing.Size(103, 20);
            this.txtRWPIN.TabIndex = 3;
            this.txtRWPIN.Enter += new System.EventHandler(this.SelectText_Enter);
            // 
            // btnRWReadWrite
            // 
            this.btnRWReadWrite.Location = new System.Drawing.Point(70, 200);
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
            this.btnCancel.Location = new System.Drawing.Point(172, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Anuluj";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmReadWrite
            // 
            this.AcceptButton = this.btnRWReadWrite;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(317, 235);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRWReadWrite);
            this.Controls.Add(this.grpRWConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReadWrite";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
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
        private System.Windows.Forms.ComboBox cmbDeviceType;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.Label labelSelectLine;
        private System.Windows.Forms.ComboBox cbSelectLine;
    }
}
