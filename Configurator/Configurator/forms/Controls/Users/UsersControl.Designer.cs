namespace Configurator.Forms.Controls.Users
{
    partial class UsersControl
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

        private void InitializeComponent()
        {
            this.buttonEdit = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.lblAccessCode = new System.Windows.Forms.Label();
            this.lblPartition2 = new System.Windows.Forms.Label();
            this.lblPartition1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(141, 411);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(130, 23);
            this.buttonEdit.TabIndex = 2;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "label4";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(277, 411);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(130, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel changes";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.CancelChanges_click);
            // 
            // lblAccessCode
            // 
            this.lblAccessCode.AutoSize = true;
            this.lblAccessCode.Location = new System.Drawing.Point(173, 10);
            this.lblAccessCode.Name = "lblAccessCode";
            this.lblAccessCode.Size = new System.Drawing.Size(69, 13);
            this.lblAccessCode.TabIndex = 0;
            this.lblAccessCode.Text = "Access code";
            // 
            // lblPartition2
            // 
            this.lblPartition2.AutoSize = true;
            this.lblPartition2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPartition2.Location = new System.Drawing.Point(340, 10);
            this.lblPartition2.Name = "lblPartition2";
            this.lblPartition2.Size = new System.Drawing.Size(54, 13);
            this.lblPartition2.TabIndex = 1;
            this.lblPartition2.Text = "Partition 2";
            // 
            // lblPartition1
            // 
            this.lblPartition1.AutoSize = true;
            this.lblPartition1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPartition1.Location = new System.Drawing.Point(274, 10);
            this.lblPartition1.Name = "lblPartition1";
            this.lblPartition1.Size = new System.Drawing.Size(54, 13);
            this.lblPartition1.TabIndex = 2;
            this.lblPartition1.Text = "Partition 1";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoScroll = true;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Location = new System.Drawing.Point(5, 36);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(590, 362);
            this.tableLayoutPanel.TabIndex = 4;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(73, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "Name";
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCategory.Location = new System.Drawing.Point(421, 10);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(124, 13);
            this.lblCategory.TabIndex = 7;
            this.lblCategory.Text = "Category";
            this.lblCategory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UsersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.lblAccessCode);
            this.Controls.Add(this.lblPartition1);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.lblPartition2);
            this.Name = "UsersControl";
            this.Size = new System.Drawing.Size(602, 437);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label lblAccessCode;
        private System.Windows.Forms.Label lblPartition2;
        private System.Windows.Forms.Label lblPartition1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCategory;
    }
}
