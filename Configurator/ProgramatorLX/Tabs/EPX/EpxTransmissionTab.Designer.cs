namespace ProgramatorLX.Tabs.EPX {
    partial class EpxTransmissionTab {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EpxTransmissionTab));
            this.lb_GprsCharsLeft = new System.Windows.Forms.Label();
            this.lb_EthCharsLeft = new System.Windows.Forms.Label();
            this.cb_GprsUseDefault = new System.Windows.Forms.CheckBox();
            this.gb_Transmission = new System.Windows.Forms.GroupBox();
            this.cgb_Gprs = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.text_GprsKey = new System.Windows.Forms.TextBox();
            this.cgb_Sms = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.lb_SmsCharsLeft = new System.Windows.Forms.Label();
            this.cb_SmsUseDefault = new System.Windows.Forms.CheckBox();
            this.text_SmsKey = new System.Windows.Forms.TextBox();
            this.cgb_Eth = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.cb_EthUseDefault = new System.Windows.Forms.CheckBox();
            this.text_EthKey = new System.Windows.Forms.TextBox();
            this.gb_Transmission.SuspendLayout();
            this.cgb_Gprs.SuspendLayout();
            this.cgb_Sms.SuspendLayout();
            this.cgb_Eth.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_GprsCharsLeft
            // 
            this.lb_GprsCharsLeft.BackColor = System.Drawing.Color.Silver;
            this.lb_GprsCharsLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lb_GprsCharsLeft, "lb_GprsCharsLeft");
            this.lb_GprsCharsLeft.Name = "lb_GprsCharsLeft";
            // 
            // lb_EthCharsLeft
            // 
            this.lb_EthCharsLeft.BackColor = System.Drawing.Color.Silver;
            this.lb_EthCharsLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lb_EthCharsLeft, "lb_EthCharsLeft");
            this.lb_EthCharsLeft.Name = "lb_EthCharsLeft";
            // 
            // cb_GprsUseDefault
            // 
            resources.ApplyResources(this.cb_GprsUseDefault, "cb_GprsUseDefault");
            this.cb_GprsUseDefault.Name = "cb_GprsUseDefault";
            this.cb_GprsUseDefault.UseVisualStyleBackColor = true;
            this.cb_GprsUseDefault.CheckedChanged += new System.EventHandler(this.cb_GprsUseDefault_CheckedChanged);
            // 
            // gb_Transmission
            // 
            this.gb_Transmission.Controls.Add(this.cgb_Gprs);
            this.gb_Transmission.Controls.Add(this.cgb_Sms);
            this.gb_Transmission.Controls.Add(this.cgb_Eth);
            this.gb_Transmission.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.gb_Transmission, "gb_Transmission");
            this.gb_Transmission.Name = "gb_Transmission";
            this.gb_Transmission.TabStop = false;
            // 
            // cgb_Gprs
            // 
            this.cgb_Gprs.ActualBackColor = System.Drawing.Color.Transparent;
            this.cgb_Gprs.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Gprs.BorderColor = System.Drawing.Color.LimeGreen;
            this.cgb_Gprs.BorderWidth = 1F;
            this.cgb_Gprs.Controls.Add(this.cb_GprsUseDefault);
            this.cgb_Gprs.Controls.Add(this.text_GprsKey);
            this.cgb_Gprs.Controls.Add(this.lb_GprsCharsLeft);
            resources.ApplyResources(this.cgb_Gprs, "cgb_Gprs");
            this.cgb_Gprs.Name = "cgb_Gprs";
            this.cgb_Gprs.TabStop = false;
            // 
            // text_GprsKey
            // 
            this.text_GprsKey.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.text_GprsKey, "text_GprsKey");
            this.text_GprsKey.Name = "text_GprsKey";
            this.text_GprsKey.TextChanged += new System.EventHandler(this.text_GprsKey_TextChanged);
            // 
            // cgb_Sms
            // 
            this.cgb_Sms.ActualBackColor = System.Drawing.Color.Transparent;
            this.cgb_Sms.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Sms.BorderColor = System.Drawing.Color.Violet;
            this.cgb_Sms.BorderWidth = 1F;
            this.cgb_Sms.Controls.Add(this.lb_SmsCharsLeft);
            this.cgb_Sms.Controls.Add(this.cb_SmsUseDefault);
            this.cgb_Sms.Controls.Add(this.text_SmsKey);
            resources.ApplyResources(this.cgb_Sms, "cgb_Sms");
            this.cgb_Sms.Name = "cgb_Sms";
            this.cgb_Sms.TabStop = false;
            // 
            // lb_SmsCharsLeft
            // 
            this.lb_SmsCharsLeft.BackColor = System.Drawing.Color.Silver;
            this.lb_SmsCharsLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lb_SmsCharsLeft, "lb_SmsCharsLeft");
            this.lb_SmsCharsLeft.Name = "lb_SmsCharsLeft";
            // 
            // cb_SmsUseDefault
            // 
            resources.ApplyResources(this.cb_SmsUseDefault, "cb_SmsUseDefault");
            this.cb_SmsUseDefault.Name = "cb_SmsUseDefault";
            this.cb_SmsUseDefault.UseVisualStyleBackColor = true;
            this.cb_SmsUseDefault.CheckedChanged += new System.EventHandler(this.cb_SmsUseDefault_CheckedChanged);
            // 
            // text_SmsKey
            // 
            this.text_SmsKey.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.text_SmsKey, "text_SmsKey");
            this.text_SmsKey.Name = "text_SmsKey";
            this.text_SmsKey.TextChanged += new System.EventHandler(this.text_SmsKey_TextChanged);
            // 
            // cgb_Eth
            // 
            this.cgb_Eth.ActualBackColor = System.Drawing.Color.Transparent;
            this.cgb_Eth.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Eth.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.cgb_Eth.BorderWidth = 1F;
            this.cgb_Eth.Controls.Add(this.cb_EthUseDefault);
            this.cgb_Eth.Controls.Add(this.text_EthKey);
            this.cgb_Eth.Controls.Add(this.lb_EthCharsLeft);
            resources.ApplyResources(this.cgb_Eth, "cgb_Eth");
            this.cgb_Eth.Name = "cgb_Eth";
            this.cgb_Eth.TabStop = false;
            // 
            // cb_EthUseDefault
            // 
            resources.ApplyResources(this.cb_EthUseDefault, "cb_EthUseDefault");
            this.cb_EthUseDefault.Name = "cb_EthUseDefault";
            this.cb_EthUseDefault.UseVisualStyleBackColor = true;
            this.cb_EthUseDefault.CheckedChanged += new System.EventHandler(this.cb_EthUseDefault_CheckedChanged);
            // 
            // text_EthKey
            // 
            this.text_EthKey.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.text_EthKey, "text_EthKey");
            this.text_EthKey.Name = "text_EthKey";
            this.text_EthKey.TextChanged += new System.EventHandler(this.text_EthKey_TextChanged);
            // 
            // EpxTransmissionTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gb_Transmission);
            this.Name = "EpxTransmissionTab";
            this.gb_Transmission.ResumeLayout(false);
            this.cgb_Gprs.ResumeLayout(false);
            this.cgb_Gprs.PerformLayout();
            this.cgb_Sms.ResumeLayout(false);
            this.cgb_Sms.PerformLayout();
            this.cgb_Eth.ResumeLayout(false);
            this.cgb_Eth.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lb_GprsCharsLeft;
        private System.Windows.Forms.Label lb_EthCharsLeft;
        private System.Windows.Forms.CheckBox cb_GprsUseDefault;
        private System.Windows.Forms.GroupBox gb_Transmission;
        private System.Windows.Forms.Label lb_SmsCharsLeft;
        private System.Windows.Forms.CheckBox cb_SmsUseDefault;
        private System.Windows.Forms.CheckBox cb_EthUseDefault;
        private System.Windows.Forms.TextBox text_SmsKey;
        private System.Windows.Forms.TextBox text_GprsKey;
        private System.Windows.Forms.TextBox text_EthKey;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_Eth;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_Gprs;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_Sms;
    }
}
