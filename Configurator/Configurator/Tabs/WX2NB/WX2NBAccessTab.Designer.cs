namespace Configurator.Tabs.WX2NB
{
    partial class WX2NBAccessTab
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
            this.cgb_TransmitterSim = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.gb_NetworkParameters = new System.Windows.Forms.GroupBox();
            this.rb_IP_DHCP = new System.Windows.Forms.RadioButton();
            this.tb_Gateway = new System.Windows.Forms.TextBox();
            this.tb_Mask = new System.Windows.Forms.TextBox();
            this.tb_IP = new System.Windows.Forms.TextBox();
            this.rb_IP_Static = new System.Windows.Forms.RadioButton();
            this.lbl_Gateway = new System.Windows.Forms.Label();
            this.lbl_Mask = new System.Windows.Forms.Label();
            this.lbl_IP = new System.Windows.Forms.Label();
            this.lbl_Address = new System.Windows.Forms.Label();
            this.gb_Access = new System.Windows.Forms.GroupBox();
            this.tb_TransmitterInstallerCode = new System.Windows.Forms.TextBox();
            this.tb_TransmitterServiceCode = new System.Windows.Forms.TextBox();
            this.lbl_InstallerCode = new System.Windows.Forms.Label();
            this.lbl_ServiceCode = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.gb_Server2 = new System.Windows.Forms.GroupBox();
            this.tb_Server2Address = new System.Windows.Forms.TextBox();
            this.lbl_CommDisconnect2Sec = new System.Windows.Forms.Label();
            this.num_CommAttempts2 = new System.Windows.Forms.NumericUpDown();
            this.num_CommDisconnect2 = new System.Windows.Forms.NumericUpDown();
            this.chk_CommDisconnect2 = new System.Windows.Forms.CheckBox();
            this.lbl_CommInterval2Sec = new System.Windows.Forms.Label();
            this.tb_Server2Port = new System.Windows.Forms.TextBox();
            this.num_CommInterval2 = new System.Windows.Forms.NumericUpDown();
            this.gb_Server1 = new System.Windows.Forms.GroupBox();
            this.tb_Server1Port = new System.Windows.Forms.TextBox();
            this.num_CommAttempts1 = new System.Windows.Forms.NumericUpDown();
            this.tb_Server1Address = new System.Windows.Forms.TextBox();
            this.num_CommInterval1 = new System.Windows.Forms.NumericUpDown();
            this.lbl_CommInterval1Sec = new System.Windows.Forms.Label();
            this.lbl_CommAttempts1 = new System.Windows.Forms.Label();
            this.chk_CommAlwaysStartWithPrimary = new System.Windows.Forms.CheckBox();
            this.lbl_Server1Port = new System.Windows.Forms.Label();
            this.lbl_Server1Address = new System.Windows.Forms.Label();
            this.lbl_CommInterval1 = new System.Windows.Forms.Label();
            this.lbl_CommTestEventsPeriodSec = new System.Windows.Forms.Label();
            this.lbl_DeviceWorkingMode = new System.Windows.Forms.Label();
            this.cb_WorkingMode = new System.Windows.Forms.ComboBox();
            this.num_CommTestEventsPeriod = new System.Windows.Forms.NumericUpDown();
            this.lbl_CommTestEventsPeriod = new System.Windows.Forms.Label();
            this.lblAccessHiddenEX20 = new System.Windows.Forms.Label();
            this.chk_WifiWPS = new System.Windows.Forms.CheckBox();
            this.gb_WifiSettings = new System.Windows.Forms.GroupBox();
            this.tb_WifiSSID = new System.Windows.Forms.TextBox();
            this.tb_wifiPassword = new System.Windows.Forms.TextBox();
            this.lbl_WifiPassword = new System.Windows.Forms.Label();
            this.lbl_WifiSSID = new System.Windows.Forms.Label();
            this.gb_DataTransmission = new System.Windows.Forms.GroupBox();
            this.gb_Settings = new System.Windows.Forms.Panel();
            this.noAccess = new Configurator.Forms.Controls.DoesNotHaveAccess();
            this.lb_access_separator = new System.Windows.Forms.Label();
            this.txt_userPassword = new System.Windows.Forms.TextBox();
            this.chb_userPassword = new System.Windows.Forms.CheckBox();
            this.gb_NetworkParameters.SuspendLayout();
            this.gb_Access.SuspendLayout();
            this.gb_Server2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommDisconnect2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommInterval2)).BeginInit();
            this.gb_Server1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommInterval1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommTestEventsPeriod)).BeginInit();
            this.gb_WifiSettings.SuspendLayout();
            this.gb_DataTransmission.SuspendLayout();
            this.gb_Settings.SuspendLayout();
            this.SuspendLayout();
            // 
            // cgb_TransmitterSim
            // 
            this.cgb_TransmitterSim.ActualBackColor = System.Drawing.Color.Transparent;
            this.cgb_TransmitterSim.BackColor = System.Drawing.Color.Transparent;
            this.cgb_TransmitterSim.BorderColor = System.Drawing.Color.Black;
            this.cgb_TransmitterSim.BorderWidth = 1F;
            this.cgb_TransmitterSim.Location = new System.Drawing.Point(0, 0);
            this.cgb_TransmitterSim.Name = "cgb_TransmitterSim";
            this.cgb_TransmitterSim.Size = new System.Drawing.Size(200, 100);
            this.cgb_TransmitterSim.TabIndex = 0;
            this.cgb_TransmitterSim.TabStop = false;
            // 
            // gb_NetworkParameters
            // 
            this.gb_NetworkParameters.BackColor = System.Drawing.Color.Transparent;
            this.gb_NetworkParameters.Controls.Add(this.rb_IP_DHCP);
            this.gb_NetworkParameters.Controls.Add(this.tb_Gateway);
            this.gb_NetworkParameters.Controls.Add(this.tb_Mask);
            this.gb_NetworkParameters.Controls.Add(this.tb_IP);
            this.gb_NetworkParameters.Controls.Add(this.rb_IP_Static);
            this.gb_NetworkParameters.Controls.Add(this.lbl_Gateway);
            this.gb_NetworkParameters.Controls.Add(this.lbl_Mask);
            this.gb_NetworkParameters.Controls.Add(this.lbl_IP);
            this.gb_NetworkParameters.Controls.Add(this.lbl_Address);
            this.gb_NetworkParameters.ForeColor = System.Drawing.Color.Black;
            this.gb_NetworkParameters.Location = new System.Drawing.Point(351, 3);
            this.gb_NetworkParameters.Name = "gb_NetworkParameters";
            this.gb_NetworkParameters.Size = new System.Drawing.Size(202, 134);
            this.gb_NetworkParameters.TabIndex = 12;
            this.gb_NetworkParameters.TabStop = false;
            this.gb_NetworkParameters.Text = "Ustawienia sieciowe";
            // 
            // rb_IP_DHCP
            // 
            this.rb_IP_DHCP.AutoSize = true;
            this.rb_IP_DHCP.Checked = true;
            this.rb_IP_DHCP.Location = new System.Drawing.Point(92, 23);
            this.rb_IP_DHCP.Name = "rb_IP_DHCP";
            this.rb_IP_DHCP.Size = new System.Drawing.Size(55, 17);
            this.rb_IP_DHCP.TabIndex = 1;
            this.rb_IP_DHCP.TabStop = true;
            this.rb_IP_DHCP.Text = "DHCP";
            this.rb_IP_DHCP.UseVisualStyleBackColor = true;
            this.rb_IP_DHCP.CheckedChanged += new System.EventHandler(this.rb_IP_DHCP_CheckedChanged);
            // 
            // tb_Gateway
            // 
            this.tb_Gateway.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Gateway.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Gateway.Location = new System.Drawing.Point(92, 105);
            this.tb_Gateway.MaxLength = 31;
            this.tb_Gateway.Name = "tb_Gateway";
            this.tb_Gateway.Size = new System.Drawing.Size(98, 20);
            this.tb_Gateway.TabIndex = 5;
            this.tb_Gateway.TextChanged += new System.EventHandler(this.TextHostIP_TextChanged);
            // 
            // tb_Mask
            // 
            this.tb_Mask.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Mask.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Mask.Location = new System.Drawing.Point(92, 83);
            this.tb_Mask.MaxLength = 31;
            this.tb_Mask.Name = "tb_Mask";
            this.tb_Mask.Size = new System.Drawing.Size(98, 20);
            this.tb_Mask.TabIndex = 4;
            this.tb_Mask.TextChanged += new System.EventHandler(this.TextHostIP_TextChanged);
            // 
            // tb_IP
            // 
            this.tb_IP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_IP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_IP.Location = new System.Drawing.Point(92, 61);
            this.tb_IP.MaxLength = 31;
            this.tb_IP.Name = "tb_IP";
            this.tb_IP.Size = new System.Drawing.Size(98, 20);
            this.tb_IP.TabIndex = 3;
            this.tb_IP.Text = "255.255.255.255";
            this.tb_IP.TextChanged += new System.EventHandler(this.TextHostIP_TextChanged);
            // 
            // rb_IP_Static
            // 
            this.rb_IP_Static.AutoSize = true;
            this.rb_IP_Static.Location = new System.Drawing.Point(92, 39);
            this.rb_IP_Static.Name = "rb_IP_Static";
            this.rb_IP_Static.Size = new System.Drawing.Size(72, 17);
            this.rb_IP_Static.TabIndex = 2;
            this.rb_IP_Static.Text = "Statyczne";
            this.rb_IP_Static.UseVisualStyleBackColor = true;
            this.rb_IP_Static.CheckedChanged += new System.EventHandler(this.rb_IP_Static_CheckedChanged);
            // 
            // lbl_Gateway
            // 
            this.lbl_Gateway.Location = new System.Drawing.Point(7, 108);
            this.lbl_Gateway.Name = "lbl_Gateway";
            this.lbl_Gateway.Size = new System.Drawing.Size(71, 15);
            this.lbl_Gateway.TabIndex = 0;
            this.lbl_Gateway.Text = "Brama";
            // 
            // lbl_Mask
            // 
            this.lbl_Mask.Location = new System.Drawing.Point(7, 86);
            this.lbl_Mask.Name = "lbl_Mask";
            this.lbl_Mask.Size = new System.Drawing.Size(71, 15);
            this.lbl_Mask.TabIndex = 0;
            this.lbl_Mask.Text = "Maska";
            // 
            // lbl_IP
            // 
            this.lbl_IP.Location = new System.Drawing.Point(7, 25);
            this.lbl_IP.Name = "lbl_IP";
            this.lbl_IP.Size = new System.Drawing.Size(112, 15);
            this.lbl_IP.TabIndex = 0;
            this.lbl_IP.Text = "IP";
            // 
            // lbl_Address
            // 
            this.lbl_Address.Location = new System.Drawing.Point(7, 64);
            this.lbl_Address.Name = "lbl_Address";
            this.lbl_Address.Size = new System.Drawing.Size(71, 15);
            this.lbl_Address.TabIndex = 0;
            this.lbl_Address.Text = "Adres";
            // 
            // gb_Access
            // 
            this.gb_Access.Controls.Add(this.chb_userPassword);
            this.gb_Access.Controls.Add(this.txt_userPassword);
            this.gb_Access.Controls.Add(this.lb_access_separator);
            this.gb_Access.Controls.Add(this.tb_TransmitterInstallerCode);
            this.gb_Access.Controls.Add(this.tb_TransmitterServiceCode);
            this.gb_Access.Controls.Add(this.lbl_InstallerCode);
            this.gb_Access.Controls.Add(this.lbl_ServiceCode);
            this.gb_Access.Controls.Add(this.groupBox12);
            this.gb_Access.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gb_Access.ForeColor = System.Drawing.Color.Black;
            this.gb_Access.Location = new System.Drawing.Point(33, 8);
            this.gb_Access.Name = "gb_Access";
            this.gb_Access.Size = new System.Drawing.Size(561, 81);
            this.gb_Access.TabIndex = 14;
            this.gb_Access.TabStop = false;
            this.gb_Access.Text = " Dostęp";
            // 
            // tb_TransmitterInstallerCode
            // 
            this.tb_TransmitterInstallerCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_TransmitterInstallerCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_TransmitterInstallerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tb_TransmitterInstallerCode.Location = new System.Drawing.Point(198, 47);
            this.tb_TransmitterInstallerCode.MaxLength = 7;
            this.tb_TransmitterInstallerCode.Name = "tb_TransmitterInstallerCode";
            this.tb_TransmitterInstallerCode.Size = new System.Drawing.Size(69, 20);
            this.tb_TransmitterInstallerCode.TabIndex = 2;
            this.tb_TransmitterInstallerCode.Text = "1111";
            this.tb_TransmitterInstallerCode.TextChanged += new System.EventHandler(this.TextPIN_TextChanged);
            // 
            // tb_TransmitterServiceCode
            // 
            this.tb_TransmitterServiceCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_TransmitterServiceCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_TransmitterServiceCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tb_TransmitterServiceCode.Location = new System.Drawing.Point(198, 23);
            this.tb_TransmitterServiceCode.MaxLength = 7;
            this.tb_TransmitterServiceCode.Name = "tb_TransmitterServiceCode";
            this.tb_TransmitterServiceCode.Size = new System.Drawing.Size(69, 20);
            this.tb_TransmitterServiceCode.TabIndex = 1;
            this.tb_TransmitterServiceCode.Text = "1111";
            this.tb_TransmitterServiceCode.TextChanged += new System.EventHandler(this.TextPIN_TextChanged);
            // 
            // lbl_InstallerCode
            // 
            this.lbl_InstallerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_InstallerCode.Location = new System.Drawing.Point(7, 50);
            this.lbl_InstallerCode.Name = "lbl_InstallerCode";
            this.lbl_InstallerCode.Size = new System.Drawing.Size(194, 15);
            this.lbl_InstallerCode.TabIndex = 0;
            this.lbl_InstallerCode.Text = "Kod instalatora";
            // 
            // lbl_ServiceCode
            // 
            this.lbl_ServiceCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_ServiceCode.Location = new System.Drawing.Point(7, 26);
            this.lbl_ServiceCode.Name = "lbl_ServiceCode";
            this.lbl_ServiceCode.Size = new System.Drawing.Size(194, 15);
            this.lbl_ServiceCode.TabIndex = 0;
            this.lbl_ServiceCode.Text = "Kod serwisowy administratora";
            // 
            // groupBox12
            // 
            this.groupBox12.ForeColor = System.Drawing.Color.Black;
            this.groupBox12.Location = new System.Drawing.Point(2, 99);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(265, 93);
            this.groupBox12.TabIndex = 3;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = " Dostęp ";
            // 
            // gb_Server2
            // 
            this.gb_Server2.BackColor = System.Drawing.Color.Transparent;
            this.gb_Server2.Controls.Add(this.tb_Server2Address);
            this.gb_Server2.Controls.Add(this.lbl_CommDisconnect2Sec);
            this.gb_Server2.Controls.Add(this.num_CommAttempts2);
            this.gb_Server2.Controls.Add(this.num_CommDisconnect2);
            this.gb_Server2.Controls.Add(this.chk_CommDisconnect2);
            this.gb_Server2.Controls.Add(this.lbl_CommInterval2Sec);
            this.gb_Server2.Controls.Add(this.tb_Server2Port);
            this.gb_Server2.Controls.Add(this.num_CommInterval2);
            this.gb_Server2.Location = new System.Drawing.Point(398, 10);
            this.gb_Server2.Name = "gb_Server2";
            this.gb_Server2.Size = new System.Drawing.Size(142, 196);
            this.gb_Server2.TabIndex = 16;
            this.gb_Server2.TabStop = false;
            this.gb_Server2.Text = "Serwer zapasowy";
            // 
            // tb_Server2Address
            // 
            this.tb_Server2Address.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Server2Address.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Server2Address.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Server2Address.Location = new System.Drawing.Point(13, 23);
            this.tb_Server2Address.MaxLength = 31;
            this.tb_Server2Address.Name = "tb_Server2Address";
            this.tb_Server2Address.Size = new System.Drawing.Size(115, 20);
            this.tb_Server2Address.TabIndex = 1;
            this.tb_Server2Address.TextChanged += new System.EventHandler(this.tb_Server2Address_TextChanged);
            // 
            // lbl_CommDisconnect2Sec
            // 
            this.lbl_CommDisconnect2Sec.Location = new System.Drawing.Point(84, 163);
            this.lbl_CommDisconnect2Sec.Name = "lbl_CommDisconnect2Sec";
            this.lbl_CommDisconnect2Sec.Size = new System.Drawing.Size(28, 15);
            this.lbl_CommDisconnect2Sec.TabIndex = 0;
            this.lbl_CommDisconnect2Sec.Text = "[s]";
            // 
            // num_CommAttempts2
            // 
            this.num_CommAttempts2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.num_CommAttempts2.Location = new System.Drawing.Point(13, 105);
            this.num_CommAttempts2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_CommAttempts2.Name = "num_CommAttempts2";
            this.num_CommAttempts2.Size = new System.Drawing.Size(69, 20);
            this.num_CommAttempts2.TabIndex = 4;
            this.num_CommAttempts2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // num_CommDisconnect2
            // 
            this.num_CommDisconnect2.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.num_CommDisconnect2.Location = new System.Drawing.Point(13, 161);
            this.num_CommDisconnect2.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.num_CommDisconnect2.Minimum = new decimal(new int[] { 70, 0, 0, 0 });
            this.num_CommDisconnect2.Name = "num_CommDisconnect2";
            this.num_CommDisconnect2.Size = new System.Drawing.Size(69, 20);
            this.num_CommDisconnect2.TabIndex = 6;
            this.num_CommDisconnect2.Value = new decimal(new int[] { 300, 0, 0, 0 });
            this.num_CommDisconnect2.ValueChanged += new System.EventHandler(this.num_CommDisconnect2_ValueChanged);
            // 
            // chk_CommDisconnect2
            // 
            this.chk_CommDisconnect2.AutoSize = true;
            this.chk_CommDisconnect2.Checked = true;
            this.chk_CommDisconnect2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_CommDisconnect2.Location = new System.Drawing.Point(13, 146);
            this.chk_CommDisconnect2.Name = "chk_CommDisconnect2";
            this.chk_CommDisconnect2.Size = new System.Drawing.Size(114, 17);
            this.chk_CommDisconnect2.TabIndex = 8;
            this.chk_CommDisconnect2.Text = "Rozłącz po czasie";
            this.chk_CommDisconnect2.UseVisualStyleBackColor = true;
            this.chk_CommDisconnect2.CheckedChanged += new System.EventHandler(this.chk_CommDisconnect2_CheckedChanged);
            // 
            // lbl_CommInterval2Sec
            // 
            this.lbl_CommInterval2Sec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_CommInterval2Sec.Location = new System.Drawing.Point(84, 77);
            this.lbl_CommInterval2Sec.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_CommInterval2Sec.Name = "lbl_CommInterval2Sec";
            this.lbl_CommInterval2Sec.Size = new System.Drawing.Size(28, 15);
            this.lbl_CommInterval2Sec.TabIndex = 0;
            this.lbl_CommInterval2Sec.Text = "[s]";
            // 
            // tb_Server2Port
            // 
            this.tb_Server2Port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Server2Port.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Server2Port.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Server2Port.Location = new System.Drawing.Point(13, 45);
            this.tb_Server2Port.MaxLength = 7;
            this.tb_Server2Port.Name = "tb_Server2Port";
            this.tb_Server2Port.Size = new System.Drawing.Size(69, 20);
            this.tb_Server2Port.TabIndex = 2;
            this.tb_Server2Port.TextChanged += new System.EventHandler(this.TextServerPort_TextChanged);
            // 
            // num_CommInterval2
            // 
            this.num_CommInterval2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.num_CommInterval2.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.num_CommInterval2.Location = new System.Drawing.Point(13, 75);
            this.num_CommInterval2.Maximum = new decimal(new int[] { 1275, 0, 0, 0 });
            this.num_CommInterval2.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_CommInterval2.Name = "num_CommInterval2";
            this.num_CommInterval2.Size = new System.Drawing.Size(69, 20);
            this.num_CommInterval2.TabIndex = 3;
            this.num_CommInterval2.Value = new decimal(new int[] { 70, 0, 0, 0 });
            // 
            // gb_Server1
            // 
            this.gb_Server1.BackColor = System.Drawing.Color.Transparent;
            this.gb_Server1.Controls.Add(this.tb_Server1Port);
            this.gb_Server1.Controls.Add(this.num_CommAttempts1);
            this.gb_Server1.Controls.Add(this.tb_Server1Address);
            this.gb_Server1.Controls.Add(this.num_CommInterval1);
            this.gb_Server1.Controls.Add(this.lbl_CommInterval1Sec);
            this.gb_Server1.ForeColor = System.Drawing.Color.Black;
            this.gb_Server1.Location = new System.Drawing.Point(247, 10);
            this.gb_Server1.Name = "gb_Server1";
            this.gb_Server1.Size = new System.Drawing.Size(142, 138);
            this.gb_Server1.TabIndex = 15;
            this.gb_Server1.TabStop = false;
            this.gb_Server1.Text = "Serwer podstawowy";
            // 
            // tb_Server1Port
            // 
            this.tb_Server1Port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Server1Port.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Server1Port.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Server1Port.Location = new System.Drawing.Point(13, 45);
            this.tb_Server1Port.MaxLength = 7;
            this.tb_Server1Port.Name = "tb_Server1Port";
            this.tb_Server1Port.Size = new System.Drawing.Size(69, 20);
            this.tb_Server1Port.TabIndex = 2;
            this.tb_Server1Port.TextChanged += new System.EventHandler(this.TextServerPort_TextChanged);
            // 
            // num_CommAttempts1
            // 
            this.num_CommAttempts1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.num_CommAttempts1.Enabled = false;
            this.num_CommAttempts1.Location = new System.Drawing.Point(13, 105);
            this.num_CommAttempts1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_CommAttempts1.Name = "num_CommAttempts1";
            this.num_CommAttempts1.Size = new System.Drawing.Size(69, 20);
            this.num_CommAttempts1.TabIndex = 4;
            this.num_CommAttempts1.Value = new decimal(new int[] { 71, 0, 0, 0 });
            // 
            // tb_Server1Address
            // 
            this.tb_Server1Address.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Server1Address.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_Server1Address.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_Server1Address.Location = new System.Drawing.Point(13, 23);
            this.tb_Server1Address.MaxLength = 31;
            this.tb_Server1Address.Name = "tb_Server1Address";
            this.tb_Server1Address.Size = new System.Drawing.Size(115, 20);
            this.tb_Server1Address.TabIndex = 1;
            this.tb_Server1Address.TextChanged += new System.EventHandler(this.tb_Server1Address_TextChanged);
            // 
            // num_CommInterval1
            // 
            this.num_CommInterval1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.num_CommInterval1.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.num_CommInterval1.Location = new System.Drawing.Point(13, 75);
            this.num_CommInterval1.Maximum = new decimal(new int[] { 1275, 0, 0, 0 });
            this.num_CommInterval1.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_CommInterval1.Name = "num_CommInterval1";
            this.num_CommInterval1.Size = new System.Drawing.Size(69, 20);
            this.num_CommInterval1.TabIndex = 3;
            this.num_CommInterval1.Value = new decimal(new int[] { 70, 0, 0, 0 });
            // 
            // lbl_CommInterval1Sec
            // 
            this.lbl_CommInterval1Sec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_CommInterval1Sec.Location = new System.Drawing.Point(84, 77);
            this.lbl_CommInterval1Sec.Name = "lbl_CommInterval1Sec";
            this.lbl_CommInterval1Sec.Size = new System.Drawing.Size(28, 15);
            this.lbl_CommInterval1Sec.TabIndex = 0;
            this.lbl_CommInterval1Sec.Text = "[s]";
            // 
            // lbl_CommAttempts1
            // 
            this.lbl_CommAttempts1.Location = new System.Drawing.Point(7, 110);
            this.lbl_CommAttempts1.Name = "lbl_CommAttempts1";
            this.lbl_CommAttempts1.Size = new System.Drawing.Size(234, 26);
            this.lbl_CommAttempts1.TabIndex = 0;
            this.lbl_CommAttempts1.Text = "Liczba prób łączenia się przed przełączeniem się przed zmiana serwera";
            this.lbl_CommAttempts1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chk_CommAlwaysStartWithPrimary
            // 
            this.chk_CommAlwaysStartWithPrimary.Checked = true;
            this.chk_CommAlwaysStartWithPrimary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_CommAlwaysStartWithPrimary.Location = new System.Drawing.Point(10, 175);
            this.chk_CommAlwaysStartWithPrimary.Name = "chk_CommAlwaysStartWithPrimary";
            this.chk_CommAlwaysStartWithPrimary.Size = new System.Drawing.Size(373, 32);
            this.chk_CommAlwaysStartWithPrimary.TabIndex = 5;
            this.chk_CommAlwaysStartWithPrimary.Text = "Zawsze w pierwszej kolejności próbuj łączyć się z serwerem podstawowym";
            this.chk_CommAlwaysStartWithPrimary.UseVisualStyleBackColor = true;
            // 
            // lbl_Server1Port
            // 
            this.lbl_Server1Port.Location = new System.Drawing.Point(7, 58);
            this.lbl_Server1Port.Name = "lbl_Server1Port";
            this.lbl_Server1Port.Size = new System.Drawing.Size(153, 15);
            this.lbl_Server1Port.TabIndex = 0;
            this.lbl_Server1Port.Text = "Port serwera";
            // 
            // lbl_Server1Address
            // 
            this.lbl_Server1Address.Location = new System.Drawing.Point(7, 36);
            this.lbl_Server1Address.Name = "lbl_Server1Address";
            this.lbl_Server1Address.Size = new System.Drawing.Size(153, 15);
            this.lbl_Server1Address.TabIndex = 0;
            this.lbl_Server1Address.Text = "Adres IP serwera";
            // 
            // lbl_CommInterval1
            // 
            this.lbl_CommInterval1.Location = new System.Drawing.Point(7, 80);
            this.lbl_CommInterval1.Name = "lbl_CommInterval1";
            this.lbl_CommInterval1.Size = new System.Drawing.Size(232, 26);
            this.lbl_CommInterval1.TabIndex = 0;
            this.lbl_CommInterval1.Text = "Czas ponawiania prób podłączenia do serwera";
            this.lbl_CommInterval1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CommTestEventsPeriodSec
            // 
            this.lbl_CommTestEventsPeriodSec.Location = new System.Drawing.Point(220, 149);
            this.lbl_CommTestEventsPeriodSec.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_CommTestEventsPeriodSec.Name = "lbl_CommTestEventsPeriodSec";
            this.lbl_CommTestEventsPeriodSec.Size = new System.Drawing.Size(28, 15);
            this.lbl_CommTestEventsPeriodSec.TabIndex = 0;
            this.lbl_CommTestEventsPeriodSec.Text = "[s]";
            // 
            // lbl_DeviceWorkingMode
            // 
            this.lbl_DeviceWorkingMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_DeviceWorkingMode.Location = new System.Drawing.Point(10, 22);
            this.lbl_DeviceWorkingMode.Name = "lbl_DeviceWorkingMode";
            this.lbl_DeviceWorkingMode.Size = new System.Drawing.Size(168, 15);
            this.lbl_DeviceWorkingMode.TabIndex = 18;
            this.lbl_DeviceWorkingMode.Text = "Tryb pracy urządzenia";
            // 
            // cb_WorkingMode
            // 
            this.cb_WorkingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_WorkingMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cb_WorkingMode.FormattingEnabled = true;
            this.cb_WorkingMode.Location = new System.Drawing.Point(183, 19);
            this.cb_WorkingMode.Name = "cb_WorkingMode";
            this.cb_WorkingMode.Size = new System.Drawing.Size(136, 21);
            this.cb_WorkingMode.TabIndex = 19;
            this.cb_WorkingMode.SelectedIndexChanged += new System.EventHandler(this.cb_WorkingMode_SelectedIndexChanged);
            // 
            // num_CommTestEventsPeriod
            // 
            this.num_CommTestEventsPeriod.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.num_CommTestEventsPeriod.Location = new System.Drawing.Point(170, 147);
            this.num_CommTestEventsPeriod.Maximum = new decimal(new int[] { 259200, 0, 0, 0 });
            this.num_CommTestEventsPeriod.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_CommTestEventsPeriod.Name = "num_CommTestEventsPeriod";
            this.num_CommTestEventsPeriod.Size = new System.Drawing.Size(48, 20);
            this.num_CommTestEventsPeriod.TabIndex = 1;
            this.num_CommTestEventsPeriod.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // lbl_CommTestEventsPeriod
            // 
            this.lbl_CommTestEventsPeriod.Location = new System.Drawing.Point(7, 149);
            this.lbl_CommTestEventsPeriod.Name = "lbl_CommTestEventsPeriod";
            this.lbl_CommTestEventsPeriod.Size = new System.Drawing.Size(140, 15);
            this.lbl_CommTestEventsPeriod.TabIndex = 0;
            this.lbl_CommTestEventsPeriod.Text = "Okres zdarzeń testowych";
            // 
            // lblAccessHiddenEX20
            // 
            this.lblAccessHiddenEX20.ForeColor = System.Drawing.Color.Red;
            this.lblAccessHiddenEX20.Location = new System.Drawing.Point(19, 203);
            this.lblAccessHiddenEX20.Name = "lblAccessHiddenEX20";
            this.lblAccessHiddenEX20.Size = new System.Drawing.Size(592, 51);
            this.lblAccessHiddenEX20.TabIndex = 17;
            this.lblAccessHiddenEX20.Text = "Nie masz uprawnień do zmiany tych ustawień";
            this.lblAccessHiddenEX20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAccessHiddenEX20.Visible = false;
            // 
            // chk_WifiWPS
            // 
            this.chk_WifiWPS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_WifiWPS.AutoSize = true;
            this.chk_WifiWPS.Checked = true;
            this.chk_WifiWPS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_WifiWPS.Location = new System.Drawing.Point(273, 23);
            this.chk_WifiWPS.Name = "chk_WifiWPS";
            this.chk_WifiWPS.Size = new System.Drawing.Size(51, 17);
            this.chk_WifiWPS.TabIndex = 7;
            this.chk_WifiWPS.Text = "WPS";
            this.chk_WifiWPS.UseVisualStyleBackColor = true;
            this.chk_WifiWPS.CheckedChanged += new System.EventHandler(this.chk_WifiWPS_CheckedChanged);
            // 
            // gb_WifiSettings
            // 
            this.gb_WifiSettings.Controls.Add(this.tb_WifiSSID);
            this.gb_WifiSettings.Controls.Add(this.tb_wifiPassword);
            this.gb_WifiSettings.Controls.Add(this.lbl_WifiPassword);
            this.gb_WifiSettings.Controls.Add(this.chk_WifiWPS);
            this.gb_WifiSettings.Controls.Add(this.lbl_WifiSSID);
            this.gb_WifiSettings.ForeColor = System.Drawing.Color.Black;
            this.gb_WifiSettings.Location = new System.Drawing.Point(3, 65);
            this.gb_WifiSettings.Name = "gb_WifiSettings";
            this.gb_WifiSettings.Size = new System.Drawing.Size(333, 72);
            this.gb_WifiSettings.TabIndex = 13;
            this.gb_WifiSettings.TabStop = false;
            this.gb_WifiSettings.Text = "Ustawienia WiFi";
            // 
            // tb_WifiSSID
            // 
            this.tb_WifiSSID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tb_WifiSSID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_WifiSSID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_WifiSSID.Location = new System.Drawing.Point(83, 21);
            this.tb_WifiSSID.MaxLength = 31;
            this.tb_WifiSSID.Name = "tb_WifiSSID";
            this.tb_WifiSSID.Size = new System.Drawing.Size(178, 20);
            this.tb_WifiSSID.TabIndex = 3;
            // 
            // tb_wifiPassword
            // 
            this.tb_wifiPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tb_wifiPassword.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tb_wifiPassword.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tb_wifiPassword.Location = new System.Drawing.Point(83, 43);
            this.tb_wifiPassword.MaxLength = 31;
            this.tb_wifiPassword.Name = "tb_wifiPassword";
            this.tb_wifiPassword.PasswordChar = '*';
            this.tb_wifiPassword.Size = new System.Drawing.Size(178, 20);
            this.tb_wifiPassword.TabIndex = 4;
            this.tb_wifiPassword.Text = "1234567890123456789012345678901";
            // 
            // lbl_WifiPassword
            // 
            this.lbl_WifiPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_WifiPassword.Location = new System.Drawing.Point(7, 46);
            this.lbl_WifiPassword.Name = "lbl_WifiPassword";
            this.lbl_WifiPassword.Size = new System.Drawing.Size(67, 15);
            this.lbl_WifiPassword.TabIndex = 0;
            this.lbl_WifiPassword.Text = "Hasło";
            // 
            // lbl_WifiSSID
            // 
            this.lbl_WifiSSID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_WifiSSID.Location = new System.Drawing.Point(7, 24);
            this.lbl_WifiSSID.Name = "lbl_WifiSSID";
            this.lbl_WifiSSID.Size = new System.Drawing.Size(67, 15);
            this.lbl_WifiSSID.TabIndex = 0;
            this.lbl_WifiSSID.Text = "SSID";
            // 
            // gb_DataTransmission
            // 
            this.gb_DataTransmission.Controls.Add(this.lbl_CommTestEventsPeriodSec);
            this.gb_DataTransmission.Controls.Add(this.num_CommTestEventsPeriod);
            this.gb_DataTransmission.Controls.Add(this.gb_Server2);
            this.gb_DataTransmission.Controls.Add(this.lbl_CommTestEventsPeriod);
            this.gb_DataTransmission.Controls.Add(this.gb_Server1);
            this.gb_DataTransmission.Controls.Add(this.lbl_CommAttempts1);
            this.gb_DataTransmission.Controls.Add(this.lbl_Server1Address);
            this.gb_DataTransmission.Controls.Add(this.lbl_Server1Port);
            this.gb_DataTransmission.Controls.Add(this.lbl_CommInterval1);
            this.gb_DataTransmission.Controls.Add(this.chk_CommAlwaysStartWithPrimary);
            this.gb_DataTransmission.Location = new System.Drawing.Point(3, 146);
            this.gb_DataTransmission.Name = "gb_DataTransmission";
            this.gb_DataTransmission.Size = new System.Drawing.Size(550, 216);
            this.gb_DataTransmission.TabIndex = 20;
            this.gb_DataTransmission.TabStop = false;
            this.gb_DataTransmission.Text = "Transmisja danych";
            // 
            // gb_Settings
            // 
            this.gb_Settings.Controls.Add(this.lbl_DeviceWorkingMode);
            this.gb_Settings.Controls.Add(this.cb_WorkingMode);
            this.gb_Settings.Controls.Add(this.gb_DataTransmission);
            this.gb_Settings.Controls.Add(this.gb_WifiSettings);
            this.gb_Settings.Controls.Add(this.gb_NetworkParameters);
            this.gb_Settings.Location = new System.Drawing.Point(30, 95);
            this.gb_Settings.Name = "gb_Settings";
            this.gb_Settings.Size = new System.Drawing.Size(564, 370);
            this.gb_Settings.TabIndex = 21;
            // 
            // noAccess
            // 
            this.noAccess.Location = new System.Drawing.Point(2, 2);
            this.noAccess.Name = "noAccess";
            this.noAccess.Size = new System.Drawing.Size(614, 462);
            this.noAccess.TabIndex = 22;
            this.noAccess.Visible = false;
            // 
            // lb_access_separator
            // 
            this.lb_access_separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_access_separator.Location = new System.Drawing.Point(282, 12);
            this.lb_access_separator.Name = "lb_access_separator";
            this.lb_access_separator.Size = new System.Drawing.Size(2, 62);
            this.lb_access_separator.TabIndex = 4;
            // 
            // txt_userPassword
            // 
            this.txt_userPassword.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txt_userPassword.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txt_userPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_userPassword.Location = new System.Drawing.Point(481, 23);
            this.txt_userPassword.MaxLength = 31;
            this.txt_userPassword.Name = "txt_userPassword";
            this.txt_userPassword.PasswordChar = '*';
            this.txt_userPassword.Size = new System.Drawing.Size(69, 20);
            this.txt_userPassword.TabIndex = 4;
            this.txt_userPassword.Text = "1111";
            this.txt_userPassword.TextChanged += new System.EventHandler(this.TextBoxOnlyNumeric_TextChanged);
            // 
            // chb_userPassword
            // 
            this.chb_userPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chb_userPassword.AutoSize = true;
            this.chb_userPassword.Checked = true;
            this.chb_userPassword.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_userPassword.Location = new System.Drawing.Point(299, 25);
            this.chb_userPassword.Name = "chb_userPassword";
            this.chb_userPassword.Size = new System.Drawing.Size(117, 17);
            this.chb_userPassword.TabIndex = 3;
            this.chb_userPassword.Text = "Hasło użytkownika";
            this.chb_userPassword.UseVisualStyleBackColor = true;
            this.chb_userPassword.CheckedChanged += new System.EventHandler(this.chb_userPassword_CheckedChanged);
            // 
            // WX2NBAccessTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_Access);
            this.Controls.Add(this.gb_Settings);
            this.Controls.Add(this.lblAccessHiddenEX20);
            this.Controls.Add(this.noAccess);
            this.Name = "WX2NBAccessTab";
            this.Size = new System.Drawing.Size(620, 468);
            this.gb_NetworkParameters.ResumeLayout(false);
            this.gb_NetworkParameters.PerformLayout();
            this.gb_Access.ResumeLayout(false);
            this.gb_Access.PerformLayout();
            this.gb_Server2.ResumeLayout(false);
            this.gb_Server2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommDisconnect2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommInterval2)).EndInit();
            this.gb_Server1.ResumeLayout(false);
            this.gb_Server1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommAttempts1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommInterval1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CommTestEventsPeriod)).EndInit();
            this.gb_WifiSettings.ResumeLayout(false);
            this.gb_WifiSettings.PerformLayout();
            this.gb_DataTransmission.ResumeLayout(false);
            this.gb_Settings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_TransmitterSim;
        private System.Windows.Forms.GroupBox gb_NetworkParameters;
        private System.Windows.Forms.RadioButton rb_IP_DHCP;
        private System.Windows.Forms.TextBox tb_Gateway;
        private System.Windows.Forms.TextBox tb_Mask;
        private System.Windows.Forms.TextBox tb_IP;
        private System.Windows.Forms.RadioButton rb_IP_Static;
        private System.Windows.Forms.Label lbl_Gateway;
        private System.Windows.Forms.Label lbl_Mask;
        private System.Windows.Forms.Label lbl_IP;
        private System.Windows.Forms.Label lbl_Address;
        private System.Windows.Forms.GroupBox gb_Access;
        private System.Windows.Forms.TextBox tb_TransmitterInstallerCode;
        private System.Windows.Forms.TextBox tb_TransmitterServiceCode;
        private System.Windows.Forms.Label lbl_InstallerCode;
        private System.Windows.Forms.Label lbl_ServiceCode;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox gb_Server2;
        private System.Windows.Forms.Label lbl_CommDisconnect2Sec;
        private System.Windows.Forms.NumericUpDown num_CommAttempts2;
        private System.Windows.Forms.NumericUpDown num_CommDisconnect2;
        private System.Windows.Forms.Label lbl_CommInterval2Sec;
        private System.Windows.Forms.TextBox tb_Server2Port;
        private System.Windows.Forms.NumericUpDown num_CommInterval2;
        private System.Windows.Forms.TextBox tb_Server2Address;
        private System.Windows.Forms.GroupBox gb_Server1;
        private System.Windows.Forms.Label lbl_CommAttempts1;
        private System.Windows.Forms.TextBox tb_Server1Port;
        private System.Windows.Forms.CheckBox chk_CommAlwaysStartWithPrimary;
        private System.Windows.Forms.NumericUpDown num_CommAttempts1;
        private System.Windows.Forms.TextBox tb_Server1Address;
        private System.Windows.Forms.Label lbl_Server1Port;
        private System.Windows.Forms.Label lbl_Server1Address;
        private System.Windows.Forms.Label lbl_CommInterval1;
        private System.Windows.Forms.NumericUpDown num_CommInterval1;
        private System.Windows.Forms.Label lbl_CommInterval1Sec;
        private System.Windows.Forms.Label lbl_CommTestEventsPeriodSec;
        private System.Windows.Forms.NumericUpDown num_CommTestEventsPeriod;
        private System.Windows.Forms.Label lbl_CommTestEventsPeriod;
        private System.Windows.Forms.Label lblAccessHiddenEX20;
        private System.Windows.Forms.CheckBox chk_WifiWPS;
        private System.Windows.Forms.ComboBox cb_WorkingMode;
        private System.Windows.Forms.Label lbl_DeviceWorkingMode;
        private System.Windows.Forms.GroupBox gb_WifiSettings;
        private System.Windows.Forms.TextBox tb_wifiPassword;
        private System.Windows.Forms.TextBox tb_WifiSSID;
        private System.Windows.Forms.Label lbl_WifiPassword;
        private System.Windows.Forms.Label lbl_WifiSSID;
        private System.Windows.Forms.GroupBox gb_DataTransmission;
        private System.Windows.Forms.Panel gb_Settings;
        private System.Windows.Forms.CheckBox chk_CommDisconnect2;
        private Configurator.Forms.Controls.DoesNotHaveAccess noAccess;
        private System.Windows.Forms.CheckBox chb_userPassword;
        private System.Windows.Forms.TextBox txt_userPassword;
        private System.Windows.Forms.Label lb_access_separator;
    }
}
