namespace Configurator.Tabs.ActiveTrackBP
{
    partial class ActiveTrackBPRestrictionsTab
    {
        /// <summary> 
        /// Variable needed by the designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.GroupBox grpAGAuthSMS;
        private System.Windows.Forms.Label lblAGPhonesAutorizedSMSNumber;
        private System.Windows.Forms.TextBox txtAGPhonesAutorizedSMSNumber;

        private System.Windows.Forms.GroupBox grpAGValiditySMS;
        private System.Windows.Forms.ComboBox cmbAGSMSValidityPeriodCommandAnswers;
        private System.Windows.Forms.Label lblAGSMSValidityPeriodCommandAnswers;

        private System.Windows.Forms.Panel panel1;

        /// <summary> 
        /// The Model class that associates the configuration memory with the form fields.
        /// </summary>
        private Model.ActiveTrackBP.ActiveTrackBPRestrictionsModel Model = new Configurator.Model.ActiveTrackBP.ActiveTrackBPRestrictionsModel();

        private byte[] Convert_SMS_VP_table = {0x00,0x01,0x02,0x05,0x0B,0x17,0x47,0x8F,0xA7,0xAD,0xFF};       

        /// <summary> 
        /// Init the Configuration Tab
        /// </summary>
        public override void Init(bool setInstallerMode = false, Memory.Device defaultDevice = null)
        {
          Model.InitModel();     //Initialize model
          GetModelData();        //Load default data to the form
          SetLocale();
        }

        /// <summary>  Set Tab texts according locale </summary>
        public override void SetLocale()
        {
          SuspendLayout();
          grpAGAuthSMS.Text                    = Configurator.Resources.LocalResource.grpRestriction;
          lblAGPhonesAutorizedSMSNumber.Text   = Configurator.Resources.LocalResource.lblAGPhonesAutorizedSMSNumber;
          grpAGValiditySMS.Text                = Configurator.Resources.LocalResource.grpValiditySMS;
          lblAGSMSValidityPeriodCommandAnswers.Text = Configurator.Resources.LocalResource.chkRespForCommands;

          populateSMSValidyPeriodCombo(cmbAGSMSValidityPeriodCommandAnswers);

          ResumeLayout();      
        }



        /// <summary>  Get Data From Model to be shown in the form</summary>
        private void GetModelData()
        {
          // Get data
          txtAGPhonesAutorizedSMSNumber.Text  = Model.AuthorizedSMSNumber;
          setSMSValidyPeriodCombo(cmbAGSMSValidityPeriodCommandAnswers,Model.ResponsseVP);
        }

        /// <summary> Set Model Data from form data</summary>
        private void SetModelData()
        {
          Model.AuthorizedSMSNumber       = txtAGPhonesAutorizedSMSNumber.Text;
          Model.ResponsseVP               = getSMSValidyPeriodCombo(cmbAGSMSValidityPeriodCommandAnswers).ToString();
        }

        /// <summary> Load data from device config </summary>
        /// <param name="device"></param>
        public override void LoadData(Memory.Device device)
        {
          Model.LoadDeviceData(device);
          GetModelData();        //Load form data from the Model
        }

        /// <summary>  Validate the Form Data </summary>
        public override System.Windows.Forms.Control ValidateConfig()
        {
          System.Windows.Forms.Control errorField = null;
          return errorField;
        }

        /// <summary>  Save data to device Memory </summary>
        /// <param name="device"></param>
        public override void SaveData(Memory.Device device)
        {
          SetModelData();         //Set form data to the Model            
          Model.SaveDeviceData(device);   //Then, save Model data to the device
        }

        private void populateSMSValidyPeriodCombo(System.Windows.Forms.ComboBox cmb)
        {
          int selectedIndex = cmb.SelectedIndex; 
          cmb.Items.Clear();

          cmb.Items.Add(Configurator.Resources.LocalResource.SMSValidyPeriod5Minutes);
          cmb.Items.Add(Configurator.Resources.LocalResource.SMSValidyPeriod10Minutes);
          cmb.Items.Add(Configurator.Resources.LocalResource.SMSValidyPeriod15Minutes);
          cmb.Items.Add(Configurator.Resources.LocalResource.SMSValidyPeriod30Minutes);
          cmb.Items.Add(Configurator.Resources.LocalResource.SMSValidyPeriod1Hour);
          cmb.Items.Add(Configurator.Resources.LocalResource.SMSValidyPeriod2Hours);
          cmb.Items.Add(Configurator.Resources.LocalResource.SMSValidyPeriod6Hours);
          cmb.Items.Add(Configurator.Resources.LocalResource.SMSValidyPeriod12Hours);
          cmb.Items.Add(Configurator.Resources.LocalResource.SMSValidyPeriod1Day);
          cmb.Items.Add(Configurator.Resources.LocalResource.SMSValidyPeriod7Days);
          cmb.Items.Add(Configurator.Resources.LocalResource.SMSValidyPeriodMAX);

          cmb.SelectedIndex = (selectedIndex < 0) ? cmb.Items.Count - 1 : selectedIndex;

          return;
        }


        private byte getSMSValidyPeriodCombo(System.Windows.Forms.ComboBox cmb)
        {
          if (cmb.SelectedIndex < Convert_SMS_VP_table.Length)
          {
            return Convert_SMS_VP_table[cmb.SelectedIndex];
          }
          else
          {
            return Convert_SMS_VP_table[Convert_SMS_VP_table.Length - 1];
          }
        }
        private void setSMSValidyPeriodCombo(System.Windows.Forms.ComboBox cmb, string str)
        {
          byte viabilityValue = 0xFF;
          int cmbItemIdx = cmb.Items.Count - 1 ;  // index for maximum supported time

          if (str.Trim().Length > 0 && byte.TryParse(str, out viabilityValue))
          {
            for (int i = 0; i < Convert_SMS_VP_table.Length; i++)
            { 
              if (Convert_SMS_VP_table[i]<=viabilityValue)
              {
                cmbItemIdx = i;
              }
              else
              {
                break;
              }
            }
          }
          cmb.SelectedIndex = cmbItemIdx;

          return;
        }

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
          this.grpAGAuthSMS = new System.Windows.Forms.GroupBox();
          this.lblAGPhonesAutorizedSMSNumber = new System.Windows.Forms.Label();
          this.txtAGPhonesAutorizedSMSNumber = new System.Windows.Forms.TextBox();
          this.grpAGValiditySMS = new System.Windows.Forms.GroupBox();
          this.cmbAGSMSValidityPeriodCommandAnswers = new System.Windows.Forms.ComboBox();
          this.lblAGSMSValidityPeriodCommandAnswers = new System.Windows.Forms.Label();
          this.panel1 = new System.Windows.Forms.Panel();
          this.grpAGAuthSMS.SuspendLayout();
          this.grpAGValiditySMS.SuspendLayout();
          this.panel1.SuspendLayout();
          this.SuspendLayout();
          // 
          // grpAGAuthSMS
          // 
          this.grpAGAuthSMS.Controls.Add(this.lblAGPhonesAutorizedSMSNumber);
          this.grpAGAuthSMS.Controls.Add(this.txtAGPhonesAutorizedSMSNumber);
          this.grpAGAuthSMS.Location = new System.Drawing.Point(168, 85);
          this.grpAGAuthSMS.Name = "grpAGAuthSMS";
          this.grpAGAuthSMS.Size = new System.Drawing.Size(292, 92);
          this.grpAGAuthSMS.TabIndex = 6;
          this.grpAGAuthSMS.TabStop = false;
          this.grpAGAuthSMS.Text = "Autoryzowane telefony SMS";
          // 
          // lblAGPhonesAutorizedSMSNumber
          // 
          this.lblAGPhonesAutorizedSMSNumber.Location = new System.Drawing.Point(16, 21);
          this.lblAGPhonesAutorizedSMSNumber.Name = "lblAGPhonesAutorizedSMSNumber";
          this.lblAGPhonesAutorizedSMSNumber.Size = new System.Drawing.Size(135, 58);
          this.lblAGPhonesAutorizedSMSNumber.TabIndex = 0;
          this.lblAGPhonesAutorizedSMSNumber.Text = "Numer autoryzowany SMS (AUTH)";
          this.lblAGPhonesAutorizedSMSNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // txtAGPhonesAutorizedSMSNumber
          // 
          this.txtAGPhonesAutorizedSMSNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.txtAGPhonesAutorizedSMSNumber.Location = new System.Drawing.Point(168, 40);
          this.txtAGPhonesAutorizedSMSNumber.Name = "txtAGPhonesAutorizedSMSNumber";
          this.txtAGPhonesAutorizedSMSNumber.Size = new System.Drawing.Size(111, 20);
          this.txtAGPhonesAutorizedSMSNumber.TabIndex = 1;
          // 
          // grpAGValiditySMS
          // 
          this.grpAGValiditySMS.Controls.Add(this.cmbAGSMSValidityPeriodCommandAnswers);
          this.grpAGValiditySMS.Controls.Add(this.lblAGSMSValidityPeriodCommandAnswers);
          this.grpAGValiditySMS.Location = new System.Drawing.Point(168, 201);
          this.grpAGValiditySMS.Name = "grpAGValiditySMS";
          this.grpAGValiditySMS.Size = new System.Drawing.Size(292, 92);
          this.grpAGValiditySMS.TabIndex = 7;
          this.grpAGValiditySMS.TabStop = false;
          this.grpAGValiditySMS.Text = "Okresy ważności SMS";
          // 
          // cmbAGSMSValidityPeriodCommandAnswers
          // 
          this.cmbAGSMSValidityPeriodCommandAnswers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.cmbAGSMSValidityPeriodCommandAnswers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cmbAGSMSValidityPeriodCommandAnswers.FormattingEnabled = true;
          this.cmbAGSMSValidityPeriodCommandAnswers.Location = new System.Drawing.Point(199, 40);
          this.cmbAGSMSValidityPeriodCommandAnswers.MaxDropDownItems = 11;
          this.cmbAGSMSValidityPeriodCommandAnswers.Name = "cmbAGSMSValidityPeriodCommandAnswers";
          this.cmbAGSMSValidityPeriodCommandAnswers.Size = new System.Drawing.Size(80, 21);
          this.cmbAGSMSValidityPeriodCommandAnswers.TabIndex = 3;
          // 
          // lblAGSMSValidityPeriodCommandAnswers
          // 
          this.lblAGSMSValidityPeriodCommandAnswers.Location = new System.Drawing.Point(16, 43);
          this.lblAGSMSValidityPeriodCommandAnswers.Name = "lblAGSMSValidityPeriodCommandAnswers";
          this.lblAGSMSValidityPeriodCommandAnswers.Size = new System.Drawing.Size(123, 13);
          this.lblAGSMSValidityPeriodCommandAnswers.TabIndex = 0;
          this.lblAGSMSValidityPeriodCommandAnswers.Text = "Odpowiedzi na komendy";
          // 
          // panel1
          // 
          this.panel1.Controls.Add(this.grpAGAuthSMS);
          this.panel1.Controls.Add(this.grpAGValiditySMS);
          this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
          this.panel1.Location = new System.Drawing.Point(0, 0);
          this.panel1.Margin = new System.Windows.Forms.Padding(0);
          this.panel1.Name = "panel1";
          this.panel1.Size = new System.Drawing.Size(637, 475);
          this.panel1.TabIndex = 9;
          // 
          // ActiveTrackBPRestrictionsTab
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BackColor = System.Drawing.Color.White;
          this.Controls.Add(this.panel1);
          this.Name = "ActiveTrackBPRestrictionsTab";
          this.Size = new System.Drawing.Size(637, 475);
          this.grpAGAuthSMS.ResumeLayout(false);
          this.grpAGAuthSMS.PerformLayout();
          this.grpAGValiditySMS.ResumeLayout(false);
          this.panel1.ResumeLayout(false);
          this.ResumeLayout(false);
        }

        #endregion

    }// eo class ActiveTrackBPRestrictionsTab
}
