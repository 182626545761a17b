namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    partial class RemoteInputEntry
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteInputEntry));
            this.labelRemoteId = new System.Windows.Forms.Label();
            this.textSerialNumber = new System.Windows.Forms.TextBox();
            this.labelRemoteType = new System.Windows.Forms.Label();
            this.comboUser = new System.Windows.Forms.ComboBox();
            this.comboButton1 = new System.Windows.Forms.ComboBox();
            this.comboButton2 = new System.Windows.Forms.ComboBox();
            this.comboButton3 = new System.Windows.Forms.ComboBox();
            this.comboButton4 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labelRemoteId
            // 
            resources.ApplyResources(this.labelRemoteId, "labelRemoteId");
            this.labelRemoteId.Name = "labelRemoteId";
            this.labelRemoteId.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RemoteInputEntry_MouseClick);
            // 
            // textSerialNumber
            // 
            resources.ApplyResources(this.textSerialNumber, "textSerialNumber");
            this.textSerialNumber.Name = "textSerialNumber";
            this.textSerialNumber.ReadOnly = true;
            this.textSerialNumber.TextChanged += new System.EventHandler(this.textSerialNumber_TextChanged);
            this.textSerialNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.comboUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // labelRemoteType
            // 
            resources.ApplyResources(this.labelRemoteType, "labelRemoteType");
            this.labelRemoteType.Name = "labelRemoteType";
            this.labelRemoteType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RemoteInputEntry_MouseClick);
            // 
            // comboUser
            // 
            this.comboUser.FormattingEnabled = true;
            this.comboUser.Items.AddRange(new object[] {
            resources.GetString("comboUser.Items"),
            resources.GetString("comboUser.Items1"),
            resources.GetString("comboUser.Items2"),
            resources.GetString("comboUser.Items3"),
            resources.GetString("comboUser.Items4"),
            resources.GetString("comboUser.Items5"),
            resources.GetString("comboUser.Items6"),
            resources.GetString("comboUser.Items7"),
            resources.GetString("comboUser.Items8")});
            resources.ApplyResources(this.comboUser, "comboUser");
            this.comboUser.Name = "comboUser";
            // 
            // comboButton1
            // 
            this.comboButton1.FormattingEnabled = true;
            this.comboButton1.Items.AddRange(new object[] {
            resources.GetString("comboButton1.Items"),
            resources.GetString("comboButton1.Items1"),
            resources.GetString("comboButton1.Items2"),
            resources.GetString("comboButton1.Items3"),
            resources.GetString("comboButton1.Items4"),
            resources.GetString("comboButton1.Items5"),
            resources.GetString("comboButton1.Items6"),
            resources.GetString("comboButton1.Items7"),
            resources.GetString("comboButton1.Items8"),
            resources.GetString("comboButton1.Items9"),
            resources.GetString("comboButton1.Items10")});
            resources.ApplyResources(this.comboButton1, "comboButton1");
            this.comboButton1.Name = "comboButton1";
            this.comboButton1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.comboButton2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.comboButton3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.comboButton4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // comboButton2
            // 
            this.comboButton2.FormattingEnabled = true;
            this.comboButton2.Items.AddRange(new object[] {
            resources.GetString("comboButton2.Items"),
            resources.GetString("comboButton2.Items1"),
            resources.GetString("comboButton2.Items2"),
            resources.GetString("comboButton2.Items3"),
            resources.GetString("comboButton2.Items4"),
            resources.GetString("comboButton2.Items5"),
            resources.GetString("comboButton2.Items6"),
            resources.GetString("comboButton2.Items7"),
            resources.GetString("comboButton2.Items8"),
            resources.GetString("comboButton2.Items9"),
            resources.GetString("comboButton2.Items10")});
            resources.ApplyResources(this.comboButton2, "comboButton2");
            this.comboButton2.Name = "comboButton2";
            // 
            // comboButton3
            // 
            this.comboButton3.FormattingEnabled = true;
            this.comboButton1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboButton2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboButton3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboButton4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboButton3.Items.AddRange(new object[] {
            resources.GetString("comboButton3.Items"),
            resources.GetString("comboButton3.Items1"),
            resources.GetString("comboButton3.Items2"),
            resources.GetString("comboButton3.Items3"),
            resources.GetString("comboButton3.Items4"),
            resources.GetString("comboButton3.Items5"),
            resources.GetString("comboButton3.Items6"),
            resources.GetString("comboButton3.Items7"),
            resources.GetString("comboButton3.Items8"),
            resources.GetString("comboButton3.Items9"),
            resources.GetString("comboButton3.Items10")});
            resources.ApplyResources(this.comboButton3, "comboButton3");
            this.comboButton3.Name = "comboButton3";
            // 
            // comboButton4
            // 
            this.comboButton4.FormattingEnabled = true;
            this.comboButton4.Items.AddRange(new object[] {
            resources.GetString("comboButton4.Items"),
            resources.GetString("comboButton4.Items1"),
            resources.GetString("comboButton4.Items2"),
            resources.GetString("comboButton4.Items3"),
            resources.GetString("comboButton4.Items4"),
            resources.GetString("comboButton4.Items5"),
            resources.GetString("comboButton4.Items6"),
            resources.GetString("comboButton4.Items7"),
            resources.GetString("comboButton4.Items8"),
            resources.GetString("comboButton4.Items9"),
            resources.GetString("comboButton4.Items10")});
            resources.ApplyResources(this.comboButton4, "comboButton4");
            this.comboButton4.Name = "comboButton4";
            // 
            // RemoteInputEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboButton4);
            this.Controls.Add(this.comboButton3);
            this.Controls.Add(this.comboButton2);
            this.Controls.Add(this.comboButton1);
            this.Controls.Add(this.comboUser);
            this.Controls.Add(this.textSerialNumber);
            this.Controls.Add(this.labelRemoteType);
            this.Controls.Add(this.labelRemoteId);
            this.Name = "RemoteInputEntry";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RemoteInputEntry_MouseClick);
            this.MouseEnter += new System.EventHandler(this.RemoteInputEntry_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.RemoteInputEntry_MouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelRemoteId;
        private System.Windows.Forms.TextBox textSerialNumber;
        private System.Windows.Forms.Label labelRemoteType;
        private System.Windows.Forms.ComboBox comboUser;
        private System.Windows.Forms.ComboBox comboButton1;
        private System.Windows.Forms.ComboBox comboButton2;
        private System.Windows.Forms.ComboBox comboButton3;
        private System.Windows.Forms.ComboBox comboButton4;
    }
}
