namespace Configurator.forms
{
	partial class frmAccessPointHistoryAdd
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button btnSave;

		private System.Windows.Forms.Button btnCancel;

		private System.Windows.Forms.Label lblAccessPoint;

		private System.Windows.Forms.TextBox txtAccessPointName;

		private System.Windows.Forms.Label lblAccessPointName;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccessPointHistoryAdd));
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblAccessPoint = new System.Windows.Forms.Label();
			this.txtAccessPointName = new System.Windows.Forms.TextBox();
			this.lblAccessPointName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(130, 98);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Zapisz";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(211, 98);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Anuluj";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblAccessPoint
			// 
			this.lblAccessPoint.Location = new System.Drawing.Point(12, 9);
			this.lblAccessPoint.Name = "lblAccessPoint";
			this.lblAccessPoint.Size = new System.Drawing.Size(274, 34);
			this.lblAccessPoint.TabIndex = 0;
			this.lblAccessPoint.Text = "Wpisz nazwę pod, którą zostaną zapisane parametry punktu dostępowego";
			this.lblAccessPoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtAccessPointName
			// 
			this.txtAccessPointName.Location = new System.Drawing.Point(76, 55);
			this.txtAccessPointName.Name = "txtAccessPointName";
			this.txtAccessPointName.Size = new System.Drawing.Size(210, 20);
			this.txtAccessPointName.TabIndex = 1;
			// 
			// lblAccessPointName
			// 
			this.lblAccessPointName.Location = new System.Drawing.Point(12, 58);
			this.lblAccessPointName.Name = "lblAccessPointName";
			this.lblAccessPointName.Size = new System.Drawing.Size(100, 17);
			this.lblAccessPointName.TabIndex = 0;
			this.lblAccessPointName.Text = "Nazwa";
			// 
			// frmAccessPointHistoryAdd
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(300, 133);
			this.Controls.Add(this.txtAccessPointName);
			this.Controls.Add(this.lblAccessPointName);
			this.Controls.Add(this.lblAccessPoint);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccessPointHistoryAdd";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zapamiętaj parametry punktu dostępowego";
			this.Load += new System.EventHandler(this.frmAccessPointHistoryAdd_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
