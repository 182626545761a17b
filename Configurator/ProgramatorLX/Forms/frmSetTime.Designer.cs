namespace ProgramatorLX.Forms
{
    partial class frmSetTime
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
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.lblTime = new System.Windows.Forms.Label();
            this.grpRWConnection = new System.Windows.Forms.GroupBox();
            this.lblRWConnection = new System.Windows.Forms.Label();
            this.cboRWConnection = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSTSet = new System.Windows.Forms.Button();
            this.grpRWConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(95, 77);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.Size = new System.Drawing.Size(142, 20);
            this.dtpTime.TabIndex = 2;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(7, 77);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(77, 20);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "Data i czas:";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpRWConnection
            // 
            this.grpRWConnection.Controls.Add(this.lblRWConnection);
            this.grpRWConnection.Controls.Add(this.dtpTime);
            this.grpRWConnection.Controls.Add(this.lblTime);
            this.grpRWConnection.Controls.Add(this.cboRWConnection);
            this.grpRWConnection.Location = new System.Drawing.Point(5, 1);
            this.grpRWConnection.Name = "grpRWConnection";
            this.grpRWConnection.Size = new System.Drawing.Size(251, 121);
            this.grpRWConnection.TabIndex = 1;
            this.grpRWConnection.TabStop = false;
            // 
            // lblRWConnection
            // 
            this.lblRWConnection.Location = new System.Drawing.Point(10, 23);
            this.lblRWConnection.Name = "lblRWConnection";
            this.lblRWConnection.Size = new System.Drawing.Size(227, 13);
            this.lblRWConnection.TabIndex = 0;
            this.lblRWConnection.Text = "Wybierz rodzaj podłączenia";
            // 
            // cboRWConnection
            // 
            this.cboRWConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRWConnection.FormattingEnabled = true;
            this.cboRWConnection.Location = new System.Drawing.Point(10, 39);
            this.cboRWConnection.Name = "cboRWConnection";
            this.cboRWConnection.Size = new System.Drawing.Size(227, 21);
            this.cboRWConnection.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(142, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Anuluj";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSTSet
            // 
            this.btnSTSet.Location = new System.Drawing.Point(46, 130);
            this.btnSTSet.Name = "btnSTSet";
            this.btnSTSet.Size = new System.Drawing.Size(75, 23);
            this.btnSTSet.TabIndex = 2;
            this.btnSTSet.Text = "Ustaw";
            this.btnSTSet.UseVisualStyleBackColor = true;
            this.btnSTSet.Click += new System.EventHandler(this.btnSTSet_Click);
            // 
            // frmSetTime
            // 
            this.AcceptButton = this.btnSTSet;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 161);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSTSet);
            this.Controls.Add(this.grpRWConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSetTime";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ustaw czas";
            this.Load += new System.EventHandler(this.frmSetTime_Load);
            this.grpRWConnection.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.GroupBox grpRWConnection;
        private System.Windows.Forms.Label lblRWConnection;
        private System.Windows.Forms.ComboBox cboRWConnection;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSTSet;
    }
}
