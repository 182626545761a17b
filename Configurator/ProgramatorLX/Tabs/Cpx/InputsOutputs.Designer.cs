namespace ProgramatorLX.Tabs.Cpx
{
    partial class InputsOutputs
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
            System.Windows.Forms.Label label28;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputsOutputs));
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.chkP2_showExit = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cblPart2Inputs = new System.Windows.Forms.CheckedListBox();
            this.chkP2_showEntry = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label45 = new System.Windows.Forms.Label();
            this.nuP2_exit = new System.Windows.Forms.NumericUpDown();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.nuP2_alarm = new System.Windows.Forms.NumericUpDown();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tbPartitionName2 = new Configurator.Forms.TextBoxWithByteLimit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cblPart1Inputs = new System.Windows.Forms.CheckedListBox();
            this.chkP1_showExit = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.nuP1_exit = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label44 = new System.Windows.Forms.Label();
            this.nuP1_alarm = new System.Windows.Forms.NumericUpDown();
            this.chkP1_showEntry = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tbPartitionName1 = new Configurator.Forms.TextBoxWithByteLimit();
            this.tablePartitions = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Timer1 = new System.Windows.Forms.GroupBox();
            this.tableTimer1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cb_AutoArm1 = new System.Windows.Forms.CheckBox();
            this.dateTimeAutoArm1 = new System.Windows.Forms.DateTimePicker();
            this.panel10 = new System.Windows.Forms.Panel();
            this.cb_AutoDisarm1 = new System.Windows.Forms.CheckBox();
            this.dateTimeAutoDisarm1 = new System.Windows.Forms.DateTimePicker();
            this.gb_Timer2 = new System.Windows.Forms.GroupBox();
            this.tableTimer2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cb_AutoArm2 = new System.Windows.Forms.CheckBox();
            this.dateTimeAutoArm2 = new System.Windows.Forms.DateTimePicker();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cb_AutoDisarm2 = new System.Windows.Forms.CheckBox();
            this.dateTimeAutoDisarm2 = new System.Windows.Forms.DateTimePicker();
            this.tabRemotes = new System.Windows.Forms.TabPage();
            this.tabWlessInputs = new System.Windows.Forms.TabPage();
            this.tabOutputs = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cbOutput1Type = new System.Windows.Forms.ComboBox();
            this.cbOutput2Type = new System.Windows.Forms.ComboBox();
            this.cbOutput3Type = new System.Windows.Forms.ComboBox();
            this.chkOutput1P1 = new System.Windows.Forms.CheckBox();
            this.chkOutput1P2 = new System.Windows.Forms.CheckBox();
            this.chkOutput2P1 = new System.Windows.Forms.CheckBox();
            this.chkOutput2P2 = new System.Windows.Forms.CheckBox();
            this.chkOutput3P1 = new System.Windows.Forms.CheckBox();
            this.chkOutput3P2 = new System.Windows.Forms.CheckBox();
            this.nuOutput1Duration = new System.Windows.Forms.NumericUpDown();
            this.nuOutput2Duration = new System.Windows.Forms.NumericUpDown();
            this.nuOutput3Duration = new System.Windows.Forms.NumericUpDown();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.chkOutput1Bi = new System.Windows.Forms.CheckBox();
            this.chkOutput2Bi = new System.Windows.Forms.CheckBox();
            this.chkOutput3Bi = new System.Windows.Forms.CheckBox();
            this.nuChirpInterval = new System.Windows.Forms.NumericUpDown();
            this.nuChirpDuration = new System.Windows.Forms.NumericUpDown();
            this.lblOutputType = new System.Windows.Forms.Label();
            this.tbOutput1 = new Configurator.Forms.TextBoxWithByteLimit();
            this.tbOutput2 = new Configurator.Forms.TextBoxWithByteLimit();
            this.tbOutput3 = new Configurator.Forms.TextBoxWithByteLimit();
            this.lblName = new System.Windows.Forms.Label();
            this.tabParts = new System.Windows.Forms.TabPage();
            this.tabIO = new System.Windows.Forms.TabControl();
            this.tabInputs = new System.Windows.Forms.TabPage();
            this.tabEmergency = new System.Windows.Forms.TabPage();
            label28 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label27 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label26 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label25 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label24 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label52 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label19 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label18 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label17 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox2 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label40 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label23 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelPartitionName2 = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox1 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label21 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label39 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelPartitionName1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblAutoarm2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblAutoDisarm2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblAutoarm1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblAutoDisarm1 = new System.Windows.Forms.Label();
            groupBox2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuP2_exit)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuP2_alarm)).BeginInit();
            this.panel6.SuspendLayout();
            groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuP1_exit)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuP1_alarm)).BeginInit();
            this.panel5.SuspendLayout();
            this.tablePartitions.SuspendLayout();
            this.gb_Timer1.SuspendLayout();
            this.tableTimer1.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.gb_Timer2.SuspendLayout();
            this.tableTimer2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tabOutputs.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuOutput1Duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuOutput2Duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuOutput3Duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuChirpInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuChirpDuration)).BeginInit();
            this.tabParts.SuspendLayout();
            this.tabIO.SuspendLayout();
            this.SuspendLayout();
            // 
            // label28
            // 
            resources.ApplyResources(label28, "label28");
            label28.Name = "label28";
            // 
            // label27
            // 
            resources.ApplyResources(label27, "label27");
            label27.Name = "label27";
            // 
            // label26
            // 
            resources.ApplyResources(label26, "label26");
            label26.Name = "label26";
            // 
            // label25
            // 
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            // 
            // label52
            // 
            resources.ApplyResources(label52, "label52");
            label52.Name = "label52";
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(label40, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.chkP2_showExit, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.label22, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.cblPart2Inputs, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.chkP2_showEntry, 0, 2);
            this.tableLayoutPanel4.Controls.Add(label23, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.panel4, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.panel3, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.panel6, 1, 6);
            this.tableLayoutPanel4.Controls.Add(labelPartitionName2, 0, 6);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label40
            // 
            resources.ApplyResources(label40, "label40");
            label40.Name = "label40";
            // 
            // chkP2_showExit
            // 
            resources.ApplyResources(this.chkP2_showExit, "chkP2_showExit");
            this.chkP2_showExit.Name = "chkP2_showExit";
            this.chkP2_showExit.UseCompatibleTextRendering = true;
            this.chkP2_showExit.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.tableLayoutPanel4.SetColumnSpan(this.label22, 2);
            this.label22.Name = "label22";
            // 
            // cblPart2Inputs
            // 
            this.cblPart2Inputs.CheckOnClick = true;
            this.tableLayoutPanel4.SetColumnSpan(this.cblPart2Inputs, 2);
            resources.ApplyResources(this.cblPart2Inputs, "cblPart2Inputs");
            this.cblPart2Inputs.FormattingEnabled = true;
            this.cblPart2Inputs.Name = "cblPart2Inputs";
            // 
            // chkP2_showEntry
            // 
            resources.ApplyResources(this.chkP2_showEntry, "chkP2_showEntry");
            this.chkP2_showEntry.Name = "chkP2_showEntry";
            this.chkP2_showEntry.UseCompatibleTextRendering = true;
            this.chkP2_showEntry.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.label45);
            this.panel4.Controls.Add(this.nuP2_exit);
            this.panel4.Name = "panel4";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // nuP2_exit
            // 
            resources.ApplyResources(this.nuP2_exit, "nuP2_exit");
            this.nuP2_exit.Name = "nuP2_exit";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.label46);
            this.panel3.Controls.Add(this.nuP2_alarm);
            this.panel3.Name = "panel3";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // nuP2_alarm
            // 
            resources.ApplyResources(this.nuP2_alarm, "nuP2_alarm");
            this.nuP2_alarm.Name = "nuP2_alarm";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.tbPartitionName2);
            this.panel6.Name = "panel6";
            // 
            // tbPartitionName2
            // 
            resources.ApplyResources(this.tbPartitionName2, "tbPartitionName2");
            this.tbPartitionName2.Name = "tbPartitionName2";
            this.tbPartitionName2.TextChanged += new System.EventHandler(this.tbPartitionName2_TextChanged);
            // 
            // labelPartitionName2
            // 
            resources.ApplyResources(labelPartitionName2, "labelPartitionName2");
            labelPartitionName2.Name = "labelPartitionName2";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.cblPart1Inputs, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkP1_showExit, 1, 2);
            this.tableLayoutPanel3.Controls.Add(label21, 0, 4);
            this.tableLayoutPanel3.Controls.Add(label39, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.panel2, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.chkP1_showEntry, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label20, 0, 1);
            this.tableLayoutPanel3.Controls.Add(labelPartitionName1, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.panel5, 1, 6);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // cblPart1Inputs
            // 
            this.cblPart1Inputs.CheckOnClick = true;
            this.tableLayoutPanel3.SetColumnSpan(this.cblPart1Inputs, 2);
            resources.ApplyResources(this.cblPart1Inputs, "cblPart1Inputs");
            this.cblPart1Inputs.FormattingEnabled = true;
            this.cblPart1Inputs.Name = "cblPart1Inputs";
            // 
            // chkP1_showExit
            // 
            resources.ApplyResources(this.chkP1_showExit, "chkP1_showExit");
            this.chkP1_showExit.Name = "chkP1_showExit";
            this.chkP1_showExit.UseCompatibleTextRendering = true;
            this.chkP1_showExit.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // 
            // label39
            // 
            resources.ApplyResources(label39, "label39");
            label39.Name = "label39";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.nuP1_exit);
            this.panel1.Name = "panel1";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // nuP1_exit
            // 
            resources.ApplyResources(this.nuP1_exit, "nuP1_exit");
            this.nuP1_exit.Name = "nuP1_exit";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.label44);
            this.panel2.Controls.Add(this.nuP1_alarm);
            this.panel2.Name = "panel2";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // nuP1_alarm
            // 
            resources.ApplyResources(this.nuP1_alarm, "nuP1_alarm");
            this.nuP1_alarm.Name = "nuP1_alarm";
            // 
            // chkP1_showEntry
            // 
            resources.ApplyResources(this.chkP1_showEntry, "chkP1_showEntry");
            this.chkP1_showEntry.Name = "chkP1_showEntry";
            this.chkP1_showEntry.UseCompatibleTextRendering = true;
            this.chkP1_showEntry.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.tableLayoutPanel3.SetColumnSpan(this.label20, 2);
            this.label20.Name = "label20";
            // 
            // labelPartitionName1
            // 
            resources.ApplyResources(labelPartitionName1, "labelPartitionName1");
            labelPartitionName1.Name = "labelPartitionName1";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.tbPartitionName1);
            this.panel5.Name = "panel5";
            // 
            // tbPartitionName1
            // 
            resources.ApplyResources(this.tbPartitionName1, "tbPartitionName1");
            this.tbPartitionName1.Name = "tbPartitionName1";
            this.tbPartitionName1.TextChanged += new System.EventHandler(this.tbPartitionName1_TextChanged);
            // 
            // lblAutoarm2
            // 
            resources.ApplyResources(lblAutoarm2, "lblAutoarm2");
            lblAutoarm2.Name = "lblAutoarm2";
            // 
            // lblAutoDisarm2
            // 
            resources.ApplyResources(lblAutoDisarm2, "lblAutoDisarm2");
            lblAutoDisarm2.Name = "lblAutoDisarm2";
            // 
            // lblAutoarm1
            // 
            resources.ApplyResources(lblAutoarm1, "lblAutoarm1");
            lblAutoarm1.Name = "lblAutoarm1";
            // 
            // lblAutoDisarm1
            // 
            resources.ApplyResources(lblAutoDisarm1, "lblAutoDisarm1");
            lblAutoDisarm1.Name = "lblAutoDisarm1";
            // 
            // tablePartitions
            // 
            resources.ApplyResources(this.tablePartitions, "tablePartitions");
            this.tablePartitions.Controls.Add(groupBox2, 1, 0);
            this.tablePartitions.Controls.Add(groupBox1, 0, 0);
            this.tablePartitions.Controls.Add(this.gb_Timer1, 0, 1);
            this.tablePartitions.Controls.Add(this.gb_Timer2, 1, 1);
            this.tablePartitions.Name = "tablePartitions";
            // The two row styles the layout resources held (InitTabCPX resizes the second).
            this.tablePartitions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePartitions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // gb_Timer1
            // 
            this.gb_Timer1.Controls.Add(this.tableTimer1);
            resources.ApplyResources(this.gb_Timer1, "gb_Timer1");
            this.gb_Timer1.Name = "gb_Timer1";
            this.gb_Timer1.TabStop = false;
            // 
            // tableTimer1
            // 
            resources.ApplyResources(this.tableTimer1, "tableTimer1");
            this.tableTimer1.Controls.Add(lblAutoarm1, 0, 0);
            this.tableTimer1.Controls.Add(lblAutoDisarm1, 0, 1);
            this.tableTimer1.Controls.Add(this.panel9, 1, 0);
            this.tableTimer1.Controls.Add(this.panel10, 1, 1);
            this.tableTimer1.Name = "tableTimer1";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.cb_AutoArm1);
            this.panel9.Controls.Add(this.dateTimeAutoArm1);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // cb_AutoArm1
            // 
            resources.ApplyResources(this.cb_AutoArm1, "cb_AutoArm1");
            this.cb_AutoArm1.Name = "cb_AutoArm1";
            this.cb_AutoArm1.UseVisualStyleBackColor = true;
            this.cb_AutoArm1.CheckedChanged += new System.EventHandler(this.cb_AutoArm1_CheckedChanged);
            // 
            // dateTimeAutoArm1
            // 
            resources.ApplyResources(this.dateTimeAutoArm1, "dateTimeAutoArm1");
            this.dateTimeAutoArm1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeAutoArm1.Name = "dateTimeAutoArm1";
            this.dateTimeAutoArm1.ShowUpDown = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.cb_AutoDisarm1);
            this.panel10.Controls.Add(this.dateTimeAutoDisarm1);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // cb_AutoDisarm1
            // 
            resources.ApplyResources(this.cb_AutoDisarm1, "cb_AutoDisarm1");
            this.cb_AutoDisarm1.Name = "cb_AutoDisarm1";
            this.cb_AutoDisarm1.UseVisualStyleBackColor = true;
            this.cb_AutoDisarm1.CheckedChanged += new System.EventHandler(this.cb_AutoDisarm1_CheckedChanged);
            // 
            // dateTimeAutoDisarm1
            // 
            resources.ApplyResources(this.dateTimeAutoDisarm1, "dateTimeAutoDisarm1");
            this.dateTimeAutoDisarm1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeAutoDisarm1.Name = "dateTimeAutoDisarm1";
            this.dateTimeAutoDisarm1.ShowUpDown = true;
            // 
            // gb_Timer2
            // 
            this.gb_Timer2.Controls.Add(this.tableTimer2);
            resources.ApplyResources(this.gb_Timer2, "gb_Timer2");
            this.gb_Timer2.Name = "gb_Timer2";
            this.gb_Timer2.TabStop = false;
            // 
            // tableTimer2
            // 
            resources.ApplyResources(this.tableTimer2, "tableTimer2");
            this.tableTimer2.Controls.Add(lblAutoarm2, 0, 0);
            this.tableTimer2.Controls.Add(lblAutoDisarm2, 0, 1);
            this.tableTimer2.Controls.Add(this.panel7, 1, 0);
            this.tableTimer2.Controls.Add(this.panel8, 1, 1);
            this.tableTimer2.Name = "tableTimer2";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.cb_AutoArm2);
            this.panel7.Controls.Add(this.dateTimeAutoArm2);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // cb_AutoArm2
            // 
            resources.ApplyResources(this.cb_AutoArm2, "cb_AutoArm2");
            this.cb_AutoArm2.Name = "cb_AutoArm2";
            this.cb_AutoArm2.UseVisualStyleBackColor = true;
            this.cb_AutoArm2.CheckedChanged += new System.EventHandler(this.cb_AutoArm2_CheckedChanged);
            // 
            // dateTimeAutoArm2
            // 
            resources.ApplyResources(this.dateTimeAutoArm2, "dateTimeAutoArm2");
            this.dateTimeAutoArm2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeAutoArm2.Name = "dateTimeAutoArm2";
            this.dateTimeAutoArm2.ShowUpDown = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.cb_AutoDisarm2);
            this.panel8.Controls.Add(this.dateTimeAutoDisarm2);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // cb_AutoDisarm2
            // 
            resources.ApplyResources(this.cb_AutoDisarm2, "cb_AutoDisarm2");
            this.cb_AutoDisarm2.Name = "cb_AutoDisarm2";
            this.cb_AutoDisarm2.UseVisualStyleBackColor = true;
            this.cb_AutoDisarm2.CheckedChanged += new System.EventHandler(this.cb_AutoDisarm2_CheckedChanged);
            // 
            // dateTimeAutoDisarm2
            // 
            resources.ApplyResources(this.dateTimeAutoDisarm2, "dateTimeAutoDisarm2");
            this.dateTimeAutoDisarm2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeAutoDisarm2.Name = "dateTimeAutoDisarm2";
            this.dateTimeAutoDisarm2.ShowUpDown = true;
            // 
            // tabRemotes
            // 
            resources.ApplyResources(this.tabRemotes, "tabRemotes");
            this.tabRemotes.Name = "tabRemotes";
            this.tabRemotes.UseVisualStyleBackColor = true;
            // 
            // tabWlessInputs
            // 
            resources.ApplyResources(this.tabWlessInputs, "tabWlessInputs");
            this.tabWlessInputs.Name = "tabWlessInputs";
            this.tabWlessInputs.UseVisualStyleBackColor = true;
            // 
            // tabOutputs
            // 
            this.tabOutputs.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.tabOutputs, "tabOutputs");
            this.tabOutputs.Name = "tabOutputs";
            this.tabOutputs.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.cbOutput1Type, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbOutput2Type, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbOutput3Type, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.chkOutput1P1, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkOutput1P2, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkOutput2P1, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkOutput2P2, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkOutput3P1, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.chkOutput3P2, 4, 3);
            this.tableLayoutPanel2.Controls.Add(label17, 3, 0);
            this.tableLayoutPanel2.Controls.Add(label18, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.nuOutput1Duration, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.nuOutput2Duration, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.nuOutput3Duration, 5, 3);
            this.tableLayoutPanel2.Controls.Add(label19, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label48, 6, 2);
            this.tableLayoutPanel2.Controls.Add(this.label49, 6, 3);
            this.tableLayoutPanel2.Controls.Add(this.label47, 6, 1);
            this.tableLayoutPanel2.Controls.Add(label52, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkOutput1Bi, 7, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkOutput2Bi, 7, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkOutput3Bi, 7, 3);
            this.tableLayoutPanel2.Controls.Add(this.nuChirpInterval, 3, 6);
            this.tableLayoutPanel2.Controls.Add(this.nuChirpDuration, 3, 5);
            this.tableLayoutPanel2.Controls.Add(label24, 1, 4);
            this.tableLayoutPanel2.Controls.Add(label26, 2, 6);
            this.tableLayoutPanel2.Controls.Add(label27, 4, 5);
            this.tableLayoutPanel2.Controls.Add(label28, 4, 6);
            this.tableLayoutPanel2.Controls.Add(label25, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblOutputType, 2, 0);
            this.tableLayoutPanel2.Controls.Add(label14, 0, 1);
            this.tableLayoutPanel2.Controls.Add(label15, 0, 2);
            this.tableLayoutPanel2.Controls.Add(label16, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tbOutput1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbOutput2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tbOutput3, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblName, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // cbOutput1Type
            // 
            resources.ApplyResources(this.cbOutput1Type, "cbOutput1Type");
            this.cbOutput1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutput1Type.FormattingEnabled = true;
            this.cbOutput1Type.Items.AddRange(new object[] {
            resources.GetString("cbOutput1Type.Items"),
            resources.GetString("cbOutput1Type.Items1"),
            resources.GetString("cbOutput1Type.Items2"),
            resources.GetString("cbOutput1Type.Items3"),
            resources.GetString("cbOutput1Type.Items4"),
            resources.GetString("cbOutput1Type.Items5"),
            resources.GetString("cbOutput1Type.Items6"),
            resources.GetString("cbOutput1Type.Items7")});
            this.cbOutput1Type.Name = "cbOutput1Type";
            this.cbOutput1Type.SelectedIndexChanged += new System.EventHandler(this.cbOutput1Type_SelectedIndexChanged);
            this.cbOutput1Type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // cbOutput2Type
            // 
            resources.ApplyResources(this.cbOutput2Type, "cbOutput2Type");
            this.cbOutput2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutput2Type.FormattingEnabled = true;
            this.cbOutput2Type.Items.AddRange(new object[] {
            resources.GetString("cbOutput2Type.Items"),
            resources.GetString("cbOutput2Type.Items1"),
            resources.GetString("cbOutput2Type.Items2"),
            resources.GetString("cbOutput2Type.Items3"),
            resources.GetString("cbOutput2Type.Items4"),
            resources.GetString("cbOutput2Type.Items5"),
            resources.GetString("cbOutput2Type.Items6"),
            resources.GetString("cbOutput2Type.Items7")});
            this.cbOutput2Type.Name = "cbOutput2Type";
            this.cbOutput2Type.SelectedIndexChanged += new System.EventHandler(this.cbOutput2Type_SelectedIndexChanged);
            this.cbOutput2Type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // cbOutput3Type
            // 
            resources.ApplyResources(this.cbOutput3Type, "cbOutput3Type");
            this.cbOutput3Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutput3Type.FormattingEnabled = true;
            this.cbOutput3Type.Items.AddRange(new object[] {
            resources.GetString("cbOutput3Type.Items"),
            resources.GetString("cbOutput3Type.Items1"),
            resources.GetString("cbOutput3Type.Items2"),
            resources.GetString("cbOutput3Type.Items3"),
            resources.GetString("cbOutput3Type.Items4"),
            resources.GetString("cbOutput3Type.Items5"),
            resources.GetString("cbOutput3Type.Items6"),
            resources.GetString("cbOutput3Type.Items7")});
            this.cbOutput3Type.Name = "cbOutput3Type";
            this.cbOutput3Type.SelectedIndexChanged += new System.EventHandler(this.cbOutput3Type_SelectedIndexChanged);
            this.cbOutput3Type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // chkOutput1P1
            // 
            resources.ApplyResources(this.chkOutput1P1, "chkOutput1P1");
            this.chkOutput1P1.Name = "chkOutput1P1";
            this.chkOutput1P1.UseVisualStyleBackColor = true;
            this.chkOutput1P1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.chkOutput1P1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            this.chkOutput2P1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            this.chkOutput3P1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            this.chkOutput1P2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            this.chkOutput2P2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            this.chkOutput1Bi.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            this.chkOutput2Bi.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            this.chkOutput3Bi.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            this.chkOutput3P2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownTable);
            this.nuOutput1Duration.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
            this.nuOutput2Duration.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
            this.nuOutput3Duration.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
            this.cbOutput1Type.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
            this.cbOutput2Type.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
            this.cbOutput3Type.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
            // 
            // chkOutput1P2
            // 
            resources.ApplyResources(this.chkOutput1P2, "chkOutput1P2");
            this.chkOutput1P2.Name = "chkOutput1P2";
            this.chkOutput1P2.UseVisualStyleBackColor = true;
            this.chkOutput1P2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // chkOutput2P1
            // 
            resources.ApplyResources(this.chkOutput2P1, "chkOutput2P1");
            this.chkOutput2P1.Name = "chkOutput2P1";
            this.chkOutput2P1.UseVisualStyleBackColor = true;
            this.chkOutput2P1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // chkOutput2P2
            // 
            resources.ApplyResources(this.chkOutput2P2, "chkOutput2P2");
            this.chkOutput2P2.Name = "chkOutput2P2";
            this.chkOutput2P2.UseVisualStyleBackColor = true;
            this.chkOutput2P2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // chkOutput3P1
            // 
            resources.ApplyResources(this.chkOutput3P1, "chkOutput3P1");
            this.chkOutput3P1.Name = "chkOutput3P1";
            this.chkOutput3P1.UseVisualStyleBackColor = true;
            this.chkOutput3P1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // chkOutput3P2
            // 
            resources.ApplyResources(this.chkOutput3P2, "chkOutput3P2");
            this.chkOutput3P2.Name = "chkOutput3P2";
            this.chkOutput3P2.UseVisualStyleBackColor = true;
            this.chkOutput3P2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // nuOutput1Duration
            // 
            resources.ApplyResources(this.nuOutput1Duration, "nuOutput1Duration");
            this.nuOutput1Duration.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nuOutput1Duration.Name = "nuOutput1Duration";
            this.nuOutput1Duration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuOutput1Duration.ValueChanged += new System.EventHandler(this.nuOutput1Duration_ValueChanged);
            this.nuOutput1Duration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // nuOutput2Duration
            // 
            resources.ApplyResources(this.nuOutput2Duration, "nuOutput2Duration");
            this.nuOutput2Duration.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nuOutput2Duration.Name = "nuOutput2Duration";
            this.nuOutput2Duration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuOutput2Duration.ValueChanged += new System.EventHandler(this.nuOutput2Duration_ValueChanged_1);
            this.nuOutput2Duration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // nuOutput3Duration
            // 
            resources.ApplyResources(this.nuOutput3Duration, "nuOutput3Duration");
            this.nuOutput3Duration.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nuOutput3Duration.Name = "nuOutput3Duration";
            this.nuOutput3Duration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuOutput3Duration.ValueChanged += new System.EventHandler(this.nuOutput3Duration_ValueChanged_1);
            this.nuOutput3Duration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // chkOutput1Bi
            // 
            resources.ApplyResources(this.chkOutput1Bi, "chkOutput1Bi");
            this.chkOutput1Bi.Name = "chkOutput1Bi";
            this.chkOutput1Bi.UseVisualStyleBackColor = true;
            this.chkOutput1Bi.CheckedChanged += new System.EventHandler(this.chkOutput1Bi_CheckedChanged);
            this.chkOutput1Bi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // chkOutput2Bi
            // 
            resources.ApplyResources(this.chkOutput2Bi, "chkOutput2Bi");
            this.chkOutput2Bi.Name = "chkOutput2Bi";
            this.chkOutput2Bi.UseVisualStyleBackColor = true;
            this.chkOutput2Bi.CheckedChanged += new System.EventHandler(this.chkOutput2Bi_CheckedChanged);
            this.chkOutput2Bi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // chkOutput3Bi
            // 
            resources.ApplyResources(this.chkOutput3Bi, "chkOutput3Bi");
            this.chkOutput3Bi.Name = "chkOutput3Bi";
            this.chkOutput3Bi.UseVisualStyleBackColor = true;
            this.chkOutput3Bi.CheckedChanged += new System.EventHandler(this.chkOutput3Bi_CheckedChanged);
            this.chkOutput3Bi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // nuChirpInterval
            // 
            resources.ApplyResources(this.nuChirpInterval, "nuChirpInterval");
            this.nuChirpInterval.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nuChirpInterval.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nuChirpInterval.Name = "nuChirpInterval";
            this.nuChirpInterval.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nuChirpInterval.ValueChanged += new System.EventHandler(this.nuOutput1Duration_ValueChanged);
            // 
            // nuChirpDuration
            // 
            resources.ApplyResources(this.nuChirpDuration, "nuChirpDuration");
            this.nuChirpDuration.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nuChirpDuration.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nuChirpDuration.Name = "nuChirpDuration";
            this.nuChirpDuration.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nuChirpDuration.ValueChanged += new System.EventHandler(this.nuOutput1Duration_ValueChanged);
            // 
            // lblOutputType
            // 
            resources.ApplyResources(this.lblOutputType, "lblOutputType");
            this.lblOutputType.Name = "lblOutputType";
            // 
            // tbOutput1
            // 
            resources.ApplyResources(this.tbOutput1, "tbOutput1");
            this.tbOutput1.Name = "tbOutput1";
            this.tbOutput1.TextChanged += new System.EventHandler(this.tbOutput1_TextChanged);
            this.tbOutput1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // tbOutput2
            // 
            resources.ApplyResources(this.tbOutput2, "tbOutput2");
            this.tbOutput2.Name = "tbOutput2";
            this.tbOutput2.TextChanged += new System.EventHandler(this.tbOutput2_TextChanged);
            this.tbOutput2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // tbOutput3
            // 
            resources.ApplyResources(this.tbOutput3, "tbOutput3");
            this.tbOutput3.Name = "tbOutput3";
            this.tbOutput3.TextChanged += new System.EventHandler(this.tbOutput3_TextChanged);
            this.tbOutput3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // tabParts
            // 
            this.tabParts.Controls.Add(this.tablePartitions);
            resources.ApplyResources(this.tabParts, "tabParts");
            this.tabParts.Name = "tabParts";
            this.tabParts.UseVisualStyleBackColor = true;
            // 
            // tabIO
            // 
            this.tabIO.Controls.Add(this.tabInputs);
            this.tabIO.Controls.Add(this.tabParts);
            this.tabIO.Controls.Add(this.tabOutputs);
            this.tabIO.Controls.Add(this.tabWlessInputs);
            this.tabIO.Controls.Add(this.tabRemotes);
            this.tabIO.Controls.Add(this.tabEmergency);
            resources.ApplyResources(this.tabIO, "tabIO");
            this.tabIO.Name = "tabIO";
            this.tabIO.SelectedIndex = 0;
            this.tabIO.SelectedIndexChanged += new System.EventHandler(this.tabIO_SelectedIndexChanged);
            // 
            // tabInputs
            // 
            resources.ApplyResources(this.tabInputs, "tabInputs");
            this.tabInputs.Name = "tabInputs";
            this.tabInputs.UseVisualStyleBackColor = true;
            // 
            // tabEmergency
            // 
            resources.ApplyResources(this.tabEmergency, "tabEmergency");
            this.tabEmergency.Name = "tabEmergency";
            this.tabEmergency.UseVisualStyleBackColor = true;
            // 
            // InputsOutputs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabIO);
            this.Name = "InputsOutputs";
            groupBox2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuP2_exit)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuP2_alarm)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuP1_exit)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuP1_alarm)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tablePartitions.ResumeLayout(false);
            this.gb_Timer1.ResumeLayout(false);
            this.tableTimer1.ResumeLayout(false);
            this.tableTimer1.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.gb_Timer2.ResumeLayout(false);
            this.tableTimer2.ResumeLayout(false);
            this.tableTimer2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tabOutputs.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuOutput1Duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuOutput2Duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuOutput3Duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuChirpInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuChirpDuration)).EndInit();
            this.tabParts.ResumeLayout(false);
            this.tabIO.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabRemotes;
        private System.Windows.Forms.TabPage tabWlessInputs;
        private System.Windows.Forms.TabPage tabOutputs;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox cbOutput1Type;
        private System.Windows.Forms.ComboBox cbOutput2Type;
        private System.Windows.Forms.ComboBox cbOutput3Type;
        private System.Windows.Forms.CheckBox chkOutput1P1;
        private System.Windows.Forms.CheckBox chkOutput1P2;
        private System.Windows.Forms.CheckBox chkOutput2P1;
        private System.Windows.Forms.CheckBox chkOutput2P2;
        private System.Windows.Forms.CheckBox chkOutput3P1;
        private System.Windows.Forms.CheckBox chkOutput3P2;
        private System.Windows.Forms.NumericUpDown nuOutput1Duration;
        private System.Windows.Forms.NumericUpDown nuOutput2Duration;
        private System.Windows.Forms.NumericUpDown nuOutput3Duration;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.CheckBox chkOutput1Bi;
        private System.Windows.Forms.CheckBox chkOutput2Bi;
        private System.Windows.Forms.CheckBox chkOutput3Bi;
        private System.Windows.Forms.NumericUpDown nuChirpInterval;
        private System.Windows.Forms.NumericUpDown nuChirpDuration;
        private System.Windows.Forms.TabPage tabParts;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.CheckBox chkP2_showExit;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckedListBox cblPart2Inputs;
        private System.Windows.Forms.CheckBox chkP2_showEntry;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.NumericUpDown nuP2_exit;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown nuP2_alarm;
        private System.Windows.Forms.Panel panel6;
        private Configurator.Forms.TextBoxWithByteLimit tbPartitionName2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckedListBox cblPart1Inputs;
        private System.Windows.Forms.CheckBox chkP1_showExit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.NumericUpDown nuP1_exit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.NumericUpDown nuP1_alarm;
        private System.Windows.Forms.CheckBox chkP1_showEntry;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel5;
        private Configurator.Forms.TextBoxWithByteLimit tbPartitionName1;
        private System.Windows.Forms.TabControl tabIO;
        private System.Windows.Forms.TabPage tabInputs;
        private System.Collections.Generic.List<System.Windows.Forms.CheckBox> ignWhenArmedChkList = new System.Collections.Generic.List<System.Windows.Forms.CheckBox>();
        private System.Collections.Generic.List<System.Windows.Forms.CheckBox> alarmWhenArmedChkList = new System.Collections.Generic.List<System.Windows.Forms.CheckBox>();
        private System.Windows.Forms.GroupBox gb_Timer1;
        private System.Windows.Forms.GroupBox gb_Timer2;
        private System.Windows.Forms.DateTimePicker dateTimeAutoDisarm2;
        private System.Windows.Forms.DateTimePicker dateTimeAutoArm2;
        private System.Windows.Forms.TableLayoutPanel tableTimer1;
        private System.Windows.Forms.DateTimePicker dateTimeAutoDisarm1;
        private System.Windows.Forms.DateTimePicker dateTimeAutoArm1;
        private System.Windows.Forms.TableLayoutPanel tableTimer2;
        private System.Windows.Forms.TableLayoutPanel tablePartitions;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.CheckBox cb_AutoArm1;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.CheckBox cb_AutoDisarm1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox cb_AutoArm2;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox cb_AutoDisarm2;
        private System.Windows.Forms.TabPage tabEmergency;
        private System.Windows.Forms.Label lblOutputType;
        private Configurator.Forms.TextBoxWithByteLimit tbOutput1;
        private Configurator.Forms.TextBoxWithByteLimit tbOutput2;
        private Configurator.Forms.TextBoxWithByteLimit tbOutput3;
        private System.Windows.Forms.Label lblName;

    }
}
