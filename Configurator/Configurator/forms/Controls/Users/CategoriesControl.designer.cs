namespace Configurator.Forms.Controls.Users
{
    partial class CategoriesControl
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDisarming = new System.Windows.Forms.Label();
            this.txtArmingOnly = new System.Windows.Forms.TextBox();
            this.txtRegularUser = new System.Windows.Forms.TextBox();
            this.txtAdministrator = new System.Windows.Forms.TextBox();
            this.lblUserHasAccessTo = new System.Windows.Forms.Label();
            this.lblArming = new System.Windows.Forms.Label();
            this.chkAdministratorDisarming = new System.Windows.Forms.CheckBox();
            this.chkRegularUserDisarming = new System.Windows.Forms.CheckBox();
            this.chkAdministratorArming = new System.Windows.Forms.CheckBox();
            this.lblUsersCategory = new System.Windows.Forms.Label();
            this.chkRegularUserArming = new System.Windows.Forms.CheckBox();
            this.chkArmingOnlyDisarming = new System.Windows.Forms.CheckBox();
            this.chkArmingOnlyArming = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.98449F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.00775F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.00775F));
            this.tableLayoutPanel1.Controls.Add(this.lblDisarming, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtArmingOnly, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtRegularUser, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtAdministrator, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUserHasAccessTo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblArming, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkAdministratorDisarming, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkRegularUserDisarming, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkAdministratorArming, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUsersCategory, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkRegularUserArming, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkArmingOnlyDisarming, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkArmingOnlyArming, 1, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(129, 126);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(339, 124);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.CellPaint);
            // 
            // lblDisarming
            // 
            this.lblDisarming.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDisarming.AutoSize = true;
            this.lblDisarming.Location = new System.Drawing.Point(259, 24);
            this.lblDisarming.Name = "lblDisarming";
            this.lblDisarming.Size = new System.Drawing.Size(53, 13);
            this.lblDisarming.TabIndex = 1;
            this.lblDisarming.Text = "Disarming";
            // 
            // txtArmingOnly
            // 
            this.txtArmingOnly.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtArmingOnly.Enabled = false;
            this.txtArmingOnly.Location = new System.Drawing.Point(4, 99);
            this.txtArmingOnly.MaxLength = 50;
            this.txtArmingOnly.Name = "txtArmingOnly";
            this.txtArmingOnly.Size = new System.Drawing.Size(122, 20);
            this.txtArmingOnly.TabIndex = 7;
            this.txtArmingOnly.Text = "Arming only";
            this.txtArmingOnly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // txtRegularUser
            // 
            this.txtRegularUser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtRegularUser.Enabled = false;
            this.txtRegularUser.Location = new System.Drawing.Point(4, 71);
            this.txtRegularUser.MaxLength = 50;
            this.txtRegularUser.Name = "txtRegularUser";
            this.txtRegularUser.Size = new System.Drawing.Size(122, 20);
            this.txtRegularUser.TabIndex = 4;
            this.txtRegularUser.Text = "Regular user";
            this.txtRegularUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // txtAdministrator
            // 
            this.txtAdministrator.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtAdministrator.Enabled = false;
            this.txtAdministrator.Location = new System.Drawing.Point(4, 44);
            this.txtAdministrator.MaxLength = 50;
            this.txtAdministrator.Name = "txtAdministrator";
            this.txtAdministrator.Size = new System.Drawing.Size(122, 20);
            this.txtAdministrator.TabIndex = 1;
            this.txtAdministrator.Text = "Administrator";
            this.txtAdministrator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // lblUserHasAccessTo
            // 
            this.lblUserHasAccessTo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblUserHasAccessTo.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblUserHasAccessTo, 2);
            this.lblUserHasAccessTo.Location = new System.Drawing.Point(183, 4);
            this.lblUserHasAccessTo.Name = "lblUserHasAccessTo";
            this.lblUserHasAccessTo.Size = new System.Drawing.Size(101, 13);
            this.lblUserHasAccessTo.TabIndex = 1;
            this.lblUserHasAccessTo.Text = "User has access to:";
            // 
            // lblArming
            // 
            this.lblArming.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblArming.AutoSize = true;
            this.lblArming.Location = new System.Drawing.Point(161, 24);
            this.lblArming.Name = "lblArming";
            this.lblArming.Size = new System.Drawing.Size(39, 13);
            this.lblArming.TabIndex = 0;
            this.lblArming.Text = "Arming";
            // 
            // chkAdministratorDisarming
            // 
            this.chkAdministratorDisarming.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAdministratorDisarming.AutoSize = true;
            this.chkAdministratorDisarming.Checked = true;
            this.chkAdministratorDisarming.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdministratorDisarming.Enabled = false;
            this.chkAdministratorDisarming.Location = new System.Drawing.Point(278, 47);
            this.chkAdministratorDisarming.Name = "chkAdministratorDisarming";
            this.chkAdministratorDisarming.Size = new System.Drawing.Size(15, 14);
            this.chkAdministratorDisarming.TabIndex = 3;
            this.chkAdministratorDisarming.UseVisualStyleBackColor = true;
            this.chkAdministratorDisarming.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.chkAdministratorDisarming.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            // 
            // chkRegularUserDisarming
            // 
            this.chkRegularUserDisarming.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkRegularUserDisarming.AutoSize = true;
            this.chkRegularUserDisarming.Checked = true;
            this.chkRegularUserDisarming.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRegularUserDisarming.Enabled = false;
            this.chkRegularUserDisarming.Location = new System.Drawing.Point(278, 74);
            this.chkRegularUserDisarming.Name = "chkRegularUserDisarming";
            this.chkRegularUserDisarming.Size = new System.Drawing.Size(15, 14);
            this.chkRegularUserDisarming.TabIndex = 6;
            this.chkRegularUserDisarming.UseVisualStyleBackColor = true;
            this.chkRegularUserDisarming.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.chkRegularUserDisarming.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            // 
            // chkAdministratorArming
            // 
            this.chkAdministratorArming.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAdministratorArming.AutoSize = true;
            this.chkAdministratorArming.Checked = true;
            this.chkAdministratorArming.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdministratorArming.Enabled = false;
            this.chkAdministratorArming.Location = new System.Drawing.Point(173, 47);
            this.chkAdministratorArming.Name = "chkAdministratorArming";
            this.chkAdministratorArming.Size = new System.Drawing.Size(15, 14);
            this.chkAdministratorArming.TabIndex = 2;
            this.chkAdministratorArming.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAdministratorArming.UseVisualStyleBackColor = true;
            this.chkAdministratorArming.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.chkAdministratorArming.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            // 
            // lblUsersCategory
            // 
            this.lblUsersCategory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblUsersCategory.AutoSize = true;
            this.lblUsersCategory.Location = new System.Drawing.Point(26, 14);
            this.lblUsersCategory.Name = "lblUsersCategory";
            this.tableLayoutPanel1.SetRowSpan(this.lblUsersCategory, 2);
            this.lblUsersCategory.Size = new System.Drawing.Size(78, 13);
            this.lblUsersCategory.TabIndex = 1;
            this.lblUsersCategory.Text = "Users category";
            // 
            // chkRegularUserArming
            // 
            this.chkRegularUserArming.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkRegularUserArming.AutoSize = true;
            this.chkRegularUserArming.Checked = true;
            this.chkRegularUserArming.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRegularUserArming.Enabled = false;
            this.chkRegularUserArming.Location = new System.Drawing.Point(173, 74);
            this.chkRegularUserArming.Name = "chkRegularUserArming";
            this.chkRegularUserArming.Size = new System.Drawing.Size(15, 14);
            this.chkRegularUserArming.TabIndex = 5;
            this.chkRegularUserArming.UseVisualStyleBackColor = true;
            this.chkRegularUserArming.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.chkRegularUserArming.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            // 
            // chkArmingOnlyDisarming
            // 
            this.chkArmingOnlyDisarming.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkArmingOnlyDisarming.AutoSize = true;
            this.chkArmingOnlyDisarming.Enabled = false;
            this.chkArmingOnlyDisarming.Location = new System.Drawing.Point(278, 102);
            this.chkArmingOnlyDisarming.Name = "chkArmingOnlyDisarming";
            this.chkArmingOnlyDisarming.Size = new System.Drawing.Size(15, 14);
            this.chkArmingOnlyDisarming.TabIndex = 9;
            this.chkArmingOnlyDisarming.UseVisualStyleBackColor = true;
            this.chkArmingOnlyDisarming.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.chkArmingOnlyDisarming.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            // 
            // chkArmingOnlyArming
            // 
            this.chkArmingOnlyArming.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkArmingOnlyArming.AutoSize = true;
            this.chkArmingOnlyArming.Checked = true;
            this.chkArmingOnlyArming.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkArmingOnlyArming.Enabled = false;
            this.chkArmingOnlyArming.Location = new System.Drawing.Point(173, 102);
            this.chkArmingOnlyArming.Name = "chkArmingOnlyArming";
            this.chkArmingOnlyArming.Size = new System.Drawing.Size(15, 14);
            this.chkArmingOnlyArming.TabIndex = 8;
            this.chkArmingOnlyArming.UseVisualStyleBackColor = true;
            this.chkArmingOnlyArming.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.chkArmingOnlyArming.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            // 
            // CategoriesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CategoriesControl";
            this.Size = new System.Drawing.Size(602, 437);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblUsersCategory;
        private System.Windows.Forms.TextBox txtAdministrator;
        private System.Windows.Forms.TextBox txtRegularUser;
        private System.Windows.Forms.TextBox txtArmingOnly;
        private System.Windows.Forms.CheckBox chkAdministratorArming;
        private System.Windows.Forms.CheckBox chkRegularUserArming;
        private System.Windows.Forms.CheckBox chkArmingOnlyArming;
        private System.Windows.Forms.CheckBox chkRegularUserDisarming;
        private System.Windows.Forms.CheckBox chkArmingOnlyDisarming;
        private System.Windows.Forms.CheckBox chkAdministratorDisarming;
        private System.Windows.Forms.Label lblArming;
        private System.Windows.Forms.Label lblDisarming;
        private System.Windows.Forms.Label lblUserHasAccessTo;


    }
}
