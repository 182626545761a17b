namespace ProgramatorLX.Tabs
{
    partial class Gd30v2InputsOutputs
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
            System.Windows.Forms.TableLayoutPanel grpGdAnalogInput1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gd30v2InputsOutputs));
            this.label51 = new System.Windows.Forms.Label();
            this.lbThLv1 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.numAnalogInput1ThNum = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput1Th1 = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput1Th2 = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput1Th3 = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput1Th4 = new System.Windows.Forms.NumericUpDown();
            this.cmbAnalogInput1Th1 = new System.Windows.Forms.ComboBox();
            this.cmbAnalogInput1Th2 = new System.Windows.Forms.ComboBox();
            this.cmbAnalogInput1Th3 = new System.Windows.Forms.ComboBox();
            this.cmbAnalogInput1Th4 = new System.Windows.Forms.ComboBox();
            this.numGdAnalogInput1Th1Size = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput1Th2Size = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput1Th3Size = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput1Th4Size = new System.Windows.Forms.NumericUpDown();
            this.tabGD30v2InOutControl = new System.Windows.Forms.TabControl();
            this.tabGd30v2Input = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.cmbGd30v2Input1Type = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input2Type = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input3Type = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input4Type = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input5Type = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input6Type = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input7Type = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input8Type = new System.Windows.Forms.ComboBox();
            this.nbGd30v2Input1Sn = new System.Windows.Forms.NumericUpDown();
            this.nbGd30v2Input2Sn = new System.Windows.Forms.NumericUpDown();
            this.nbGd30v2Input3Sn = new System.Windows.Forms.NumericUpDown();
            this.nbGd30v2Input4Sn = new System.Windows.Forms.NumericUpDown();
            this.nbGd30v2Input5Sn = new System.Windows.Forms.NumericUpDown();
            this.nbGd30v2Input6Sn = new System.Windows.Forms.NumericUpDown();
            this.nbGd30v2Input7Sn = new System.Windows.Forms.NumericUpDown();
            this.nbGd30v2Input8Sn = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbGd30v2Input1DelayType = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input2DelayType = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input3DelayType = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input4DelayType = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input5DelayType = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input6DelayType = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input7DelayType = new System.Windows.Forms.ComboBox();
            this.cmbGd30v2Input8DelayType = new System.Windows.Forms.ComboBox();
            this.numGd30v2Input1Delay = new System.Windows.Forms.NumericUpDown();
            this.numGd30v2Input2Delay = new System.Windows.Forms.NumericUpDown();
            this.numGd30v2Input3Delay = new System.Windows.Forms.NumericUpDown();
            this.numGd30v2Input4Delay = new System.Windows.Forms.NumericUpDown();
            this.numGd30v2Input5Delay = new System.Windows.Forms.NumericUpDown();
            this.numGd30v2Input6Delay = new System.Windows.Forms.NumericUpDown();
            this.numGd30v2Input7Delay = new System.Windows.Forms.NumericUpDown();
            this.numGd30v2Input8Delay = new System.Windows.Forms.NumericUpDown();
            this.tabGd30v2Zone = new System.Windows.Forms.TabPage();
            this.panel11 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label44 = new System.Windows.Forms.Label();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.cblGdPart1Inputs = new System.Windows.Forms.CheckedListBox();
            this.label46 = new System.Windows.Forms.Label();
            this.numGd30v2Part1OutputTime = new System.Windows.Forms.NumericUpDown();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.cblGdPart2Inputs = new System.Windows.Forms.CheckedListBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.numGd30v2Part2OutputTime = new System.Windows.Forms.NumericUpDown();
            this.tabGd30v2AnalogInput = new System.Windows.Forms.TabPage();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label55 = new System.Windows.Forms.Label();
            this.lbThLv2 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.numAnalogInput2ThNum = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput2Th1 = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput2Th2 = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput2Th3 = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput2Th4 = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput2Th1Size = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput2Th2Size = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput2Th3Size = new System.Windows.Forms.NumericUpDown();
            this.numGdAnalogInput2Th4Size = new System.Windows.Forms.NumericUpDown();
            this.cmbAnalogInput2Th1 = new System.Windows.Forms.ComboBox();
            this.cmbAnalogInput2Th2 = new System.Windows.Forms.ComboBox();
            this.cmbAnalogInput2Th3 = new System.Windows.Forms.ComboBox();
            this.cmbAnalogInput2Th4 = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label50 = new System.Windows.Forms.Label();
            this.cmbGdAnalogInputMode = new System.Windows.Forms.ComboBox();
            this.tabGd30v2Output = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.clbGdJoinOutput3 = new System.Windows.Forms.CheckedListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rbGdJoinOutput3 = new System.Windows.Forms.RadioButton();
            this.rbGdJoinOutput3Wait = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.numGdJoinOutput3Wait = new System.Windows.Forms.NumericUpDown();
            this.lbGdJoinOutput3Wait = new System.Windows.Forms.Label();
            this.lbGdJoinOutput3Wait2 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label59 = new System.Windows.Forms.Label();
            this.clbGdJoinOutput1 = new System.Windows.Forms.CheckedListBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.rbGdJoinOutput1 = new System.Windows.Forms.RadioButton();
            this.rbGdJoinOutput1Wait = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.numGdJoinOutput1Wait = new System.Windows.Forms.NumericUpDown();
            this.lbGdJoinOutput1Wait = new System.Windows.Forms.Label();
            this.lbGdJoinOutput1Wait2 = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.label60 = new System.Windows.Forms.Label();
            this.clbGdJoinOutput2 = new System.Windows.Forms.CheckedListBox();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.rbGdJoinOutput2 = new System.Windows.Forms.RadioButton();
            this.rbGdJoinOutput2Wait = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.numGdJoinOutput2Wait = new System.Windows.Forms.NumericUpDown();
            this.lbGdJoinOutput2Wait = new System.Windows.Forms.Label();
            this.lbGdJoinOutput2Wait2 = new System.Windows.Forms.Label();
            grpGdAnalogInput1 = new System.Windows.Forms.TableLayoutPanel();
            grpGdAnalogInput1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAnalogInput1ThNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th1Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th2Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th3Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th4Size)).BeginInit();
            this.tabGD30v2InOutControl.SuspendLayout();
            this.tabGd30v2Input.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input1Sn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input2Sn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input3Sn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input4Sn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input5Sn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input6Sn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input7Sn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input8Sn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input1Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input2Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input3Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input4Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input5Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input6Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input7Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input8Delay)).BeginInit();
            this.tabGd30v2Zone.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.panel12.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Part1OutputTime)).BeginInit();
            this.groupBox17.SuspendLayout();
            this.panel13.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Part2OutputTime)).BeginInit();
            this.tabGd30v2AnalogInput.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel16.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAnalogInput2ThNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th1Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th2Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th3Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th4Size)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.tabGd30v2Output.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGdJoinOutput3Wait)).BeginInit();
            this.groupBox20.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGdJoinOutput1Wait)).BeginInit();
            this.groupBox21.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGdJoinOutput2Wait)).BeginInit();
            this.SuspendLayout();
            // 
            // grpGdAnalogInput1
            // 
            grpGdAnalogInput1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(grpGdAnalogInput1, "grpGdAnalogInput1");
            grpGdAnalogInput1.Controls.Add(this.label51, 0, 0);
            grpGdAnalogInput1.Controls.Add(this.lbThLv1, 2, 0);
            grpGdAnalogInput1.Controls.Add(this.label53, 3, 0);
            grpGdAnalogInput1.Controls.Add(this.label54, 4, 0);
            grpGdAnalogInput1.Controls.Add(this.numAnalogInput1ThNum, 0, 1);
            grpGdAnalogInput1.Controls.Add(this.numGdAnalogInput1Th1, 2, 1);
            grpGdAnalogInput1.Controls.Add(this.numGdAnalogInput1Th2, 2, 2);
            grpGdAnalogInput1.Controls.Add(this.numGdAnalogInput1Th3, 2, 3);
            grpGdAnalogInput1.Controls.Add(this.numGdAnalogInput1Th4, 2, 4);
            grpGdAnalogInput1.Controls.Add(this.cmbAnalogInput1Th1, 3, 1);
            grpGdAnalogInput1.Controls.Add(this.cmbAnalogInput1Th2, 3, 2);
            grpGdAnalogInput1.Controls.Add(this.cmbAnalogInput1Th3, 3, 3);
            grpGdAnalogInput1.Controls.Add(this.cmbAnalogInput1Th4, 3, 4);
            grpGdAnalogInput1.Controls.Add(this.numGdAnalogInput1Th1Size, 4, 1);
            grpGdAnalogInput1.Controls.Add(this.numGdAnalogInput1Th2Size, 4, 2);
            grpGdAnalogInput1.Controls.Add(this.numGdAnalogInput1Th3Size, 4, 3);
            grpGdAnalogInput1.Controls.Add(this.numGdAnalogInput1Th4Size, 4, 4);
            grpGdAnalogInput1.Name = "grpGdAnalogInput1";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // lbThLv1
            // 
            resources.ApplyResources(this.lbThLv1, "lbThLv1");
            this.lbThLv1.Name = "lbThLv1";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // numAnalogInput1ThNum
            // 
            resources.ApplyResources(this.numAnalogInput1ThNum, "numAnalogInput1ThNum");
            this.numAnalogInput1ThNum.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numAnalogInput1ThNum.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numAnalogInput1ThNum.Name = "numAnalogInput1ThNum";
            this.numAnalogInput1ThNum.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numAnalogInput1ThNum.ValueChanged += new System.EventHandler(this.numAnalogInputThNum_ValueChanged);
            // 
            // numGdAnalogInput1Th1
            // 
            this.numGdAnalogInput1Th1.DecimalPlaces = 3;
            resources.ApplyResources(this.numGdAnalogInput1Th1, "numGdAnalogInput1Th1");
            this.numGdAnalogInput1Th1.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numGdAnalogInput1Th1.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.numGdAnalogInput1Th1.Name = "numGdAnalogInput1Th1";
            // 
            // numGdAnalogInput1Th2
            // 
            this.numGdAnalogInput1Th2.DecimalPlaces = 3;
            resources.ApplyResources(this.numGdAnalogInput1Th2, "numGdAnalogInput1Th2");
            this.numGdAnalogInput1Th2.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numGdAnalogInput1Th2.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.numGdAnalogInput1Th2.Name = "numGdAnalogInput1Th2";
            this.numGdAnalogInput1Th2.Value = new decimal(new int[] { 9, 0, 0, 0 });
            // 
            // numGdAnalogInput1Th3
            // 
            this.numGdAnalogInput1Th3.DecimalPlaces = 3;
            resources.ApplyResources(this.numGdAnalogInput1Th3, "numGdAnalogInput1Th3");
            this.numGdAnalogInput1Th3.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numGdAnalogInput1Th3.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.numGdAnalogInput1Th3.Name = "numGdAnalogInput1Th3";
            this.numGdAnalogInput1Th3.Value = new decimal(new int[] { 13, 0, 0, 0 });
            // 
            // numGdAnalogInput1Th4
            // 
            this.numGdAnalogInput1Th4.DecimalPlaces = 3;
            resources.ApplyResources(this.numGdAnalogInput1Th4, "numGdAnalogInput1Th4");
            this.numGdAnalogInput1Th4.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numGdAnalogInput1Th4.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.numGdAnalogInput1Th4.Name = "numGdAnalogInput1Th4";
            this.numGdAnalogInput1Th4.Value = new decimal(new int[] { 13, 0, 0, 0 });
            // 
            // cmbAnalogInput1Th1
            // 
            resources.ApplyResources(this.cmbAnalogInput1Th1, "cmbAnalogInput1Th1");
            this.cmbAnalogInput1Th1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogInput1Th1.FormattingEnabled = true;
            this.cmbAnalogInput1Th1.Items.AddRange(new object[] {
            resources.GetString("cmbAnalogInput1Th1.Items"),
            resources.GetString("cmbAnalogInput1Th1.Items1"),
            resources.GetString("cmbAnalogInput1Th1.Items2")});
            this.cmbAnalogInput1Th1.Name = "cmbAnalogInput1Th1";
            // 
            // cmbAnalogInput1Th2
            // 
            resources.ApplyResources(this.cmbAnalogInput1Th2, "cmbAnalogInput1Th2");
            this.cmbAnalogInput1Th2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogInput1Th2.FormattingEnabled = true;
            this.cmbAnalogInput1Th2.Items.AddRange(new object[] {
            resources.GetString("cmbAnalogInput1Th2.Items"),
            resources.GetString("cmbAnalogInput1Th2.Items1"),
            resources.GetString("cmbAnalogInput1Th2.Items2")});
            this.cmbAnalogInput1Th2.Name = "cmbAnalogInput1Th2";
            // 
            // cmbAnalogInput1Th3
            // 
            resources.ApplyResources(this.cmbAnalogInput1Th3, "cmbAnalogInput1Th3");
            this.cmbAnalogInput1Th3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogInput1Th3.FormattingEnabled = true;
            this.cmbAnalogInput1Th3.Items.AddRange(new object[] {
            resources.GetString("cmbAnalogInput1Th3.Items"),
            resources.GetString("cmbAnalogInput1Th3.Items1"),
            resources.GetString("cmbAnalogInput1Th3.Items2")});
            this.cmbAnalogInput1Th3.Name = "cmbAnalogInput1Th3";
            // 
            // cmbAnalogInput1Th4
            // 
            resources.ApplyResources(this.cmbAnalogInput1Th4, "cmbAnalogInput1Th4");
            this.cmbAnalogInput1Th4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogInput1Th4.FormattingEnabled = true;
            this.cmbAnalogInput1Th4.Items.AddRange(new object[] {
            resources.GetString("cmbAnalogInput1Th4.Items"),
            resources.GetString("cmbAnalogInput1Th4.Items1"),
            resources.GetString("cmbAnalogInput1Th4.Items2")});
            this.cmbAnalogInput1Th4.Name = "cmbAnalogInput1Th4";
            // 
            // numGdAnalogInput1Th1Size
            // 
            resources.ApplyResources(this.numGdAnalogInput1Th1Size, "numGdAnalogInput1Th1Size");
            this.numGdAnalogInput1Th1Size.Name = "numGdAnalogInput1Th1Size";
            // 
            // numGdAnalogInput1Th2Size
            // 
            resources.ApplyResources(this.numGdAnalogInput1Th2Size, "numGdAnalogInput1Th2Size");
            this.numGdAnalogInput1Th2Size.Name = "numGdAnalogInput1Th2Size";
            // 
            // numGdAnalogInput1Th3Size
            // 
            resources.ApplyResources(this.numGdAnalogInput1Th3Size, "numGdAnalogInput1Th3Size");
            this.numGdAnalogInput1Th3Size.Name = "numGdAnalogInput1Th3Size";
            // 
            // numGdAnalogInput1Th4Size
            // 
            resources.ApplyResources(this.numGdAnalogInput1Th4Size, "numGdAnalogInput1Th4Size");
            this.numGdAnalogInput1Th4Size.Name = "numGdAnalogInput1Th4Size";
            // 
            // tabGD30v2InOutControl
            // 
            this.tabGD30v2InOutControl.Controls.Add(this.tabGd30v2Input);
            this.tabGD30v2InOutControl.Controls.Add(this.tabGd30v2Zone);
            this.tabGD30v2InOutControl.Controls.Add(this.tabGd30v2AnalogInput);
            this.tabGD30v2InOutControl.Controls.Add(this.tabGd30v2Output);
            resources.ApplyResources(this.tabGD30v2InOutControl, "tabGD30v2InOutControl");
            this.tabGD30v2InOutControl.Name = "tabGD30v2InOutControl";
            this.tabGD30v2InOutControl.SelectedIndex = 0;
            // 
            // tabGd30v2Input
            // 
            this.tabGd30v2Input.Controls.Add(this.panel10);
            resources.ApplyResources(this.tabGd30v2Input, "tabGd30v2Input");
            this.tabGd30v2Input.Name = "tabGd30v2Input";
            this.tabGd30v2Input.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.label32, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.label33, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.label34, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.label35, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.label36, 0, 5);
            this.tableLayoutPanel7.Controls.Add(this.label37, 0, 6);
            this.tableLayoutPanel7.Controls.Add(this.label38, 0, 7);
            this.tableLayoutPanel7.Controls.Add(this.label39, 0, 8);
            this.tableLayoutPanel7.Controls.Add(this.label41, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label42, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input1Type, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input2Type, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input3Type, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input4Type, 1, 4);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input5Type, 1, 5);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input6Type, 1, 6);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input7Type, 1, 7);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input8Type, 1, 8);
            this.tableLayoutPanel7.Controls.Add(this.nbGd30v2Input1Sn, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.nbGd30v2Input2Sn, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.nbGd30v2Input3Sn, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.nbGd30v2Input4Sn, 2, 4);
            this.tableLayoutPanel7.Controls.Add(this.nbGd30v2Input5Sn, 2, 5);
            this.tableLayoutPanel7.Controls.Add(this.nbGd30v2Input6Sn, 2, 6);
            this.tableLayoutPanel7.Controls.Add(this.nbGd30v2Input7Sn, 2, 7);
            this.tableLayoutPanel7.Controls.Add(this.nbGd30v2Input8Sn, 2, 8);
            this.tableLayoutPanel7.Controls.Add(this.label1, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.label2, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input1DelayType, 3, 1);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input2DelayType, 3, 2);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input3DelayType, 3, 3);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input4DelayType, 3, 4);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input5DelayType, 3, 5);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input6DelayType, 3, 6);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input7DelayType, 3, 7);
            this.tableLayoutPanel7.Controls.Add(this.cmbGd30v2Input8DelayType, 3, 8);
            this.tableLayoutPanel7.Controls.Add(this.numGd30v2Input1Delay, 4, 1);
            this.tableLayoutPanel7.Controls.Add(this.numGd30v2Input2Delay, 4, 2);
            this.tableLayoutPanel7.Controls.Add(this.numGd30v2Input3Delay, 4, 3);
            this.tableLayoutPanel7.Controls.Add(this.numGd30v2Input4Delay, 4, 4);
            this.tableLayoutPanel7.Controls.Add(this.numGd30v2Input5Delay, 4, 5);
            this.tableLayoutPanel7.Controls.Add(this.numGd30v2Input6Delay, 4, 6);
            this.tableLayoutPanel7.Controls.Add(this.numGd30v2Input7Delay, 4, 7);
            this.tableLayoutPanel7.Controls.Add(this.numGd30v2Input8Delay, 4, 8);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // cmbGd30v2Input1Type
            // 
            this.cmbGd30v2Input1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input1Type.FormattingEnabled = true;
            this.cmbGd30v2Input1Type.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input1Type.Items"),
            resources.GetString("cmbGd30v2Input1Type.Items1"),
            resources.GetString("cmbGd30v2Input1Type.Items2"),
            resources.GetString("cmbGd30v2Input1Type.Items3"),
            resources.GetString("cmbGd30v2Input1Type.Items4")});
            resources.ApplyResources(this.cmbGd30v2Input1Type, "cmbGd30v2Input1Type");
            this.cmbGd30v2Input1Type.Name = "cmbGd30v2Input1Type";
            // 
            // cmbGd30v2Input2Type
            // 
            this.cmbGd30v2Input2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input2Type.FormattingEnabled = true;
            this.cmbGd30v2Input2Type.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input2Type.Items"),
            resources.GetString("cmbGd30v2Input2Type.Items1"),
            resources.GetString("cmbGd30v2Input2Type.Items2"),
            resources.GetString("cmbGd30v2Input2Type.Items3"),
            resources.GetString("cmbGd30v2Input2Type.Items4")});
            resources.ApplyResources(this.cmbGd30v2Input2Type, "cmbGd30v2Input2Type");
            this.cmbGd30v2Input2Type.Name = "cmbGd30v2Input2Type";
            // 
            // cmbGd30v2Input3Type
            // 
            this.cmbGd30v2Input3Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input3Type.FormattingEnabled = true;
            this.cmbGd30v2Input3Type.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input3Type.Items"),
            resources.GetString("cmbGd30v2Input3Type.Items1"),
            resources.GetString("cmbGd30v2Input3Type.Items2"),
            resources.GetString("cmbGd30v2Input3Type.Items3"),
            resources.GetString("cmbGd30v2Input3Type.Items4")});
            resources.ApplyResources(this.cmbGd30v2Input3Type, "cmbGd30v2Input3Type");
            this.cmbGd30v2Input3Type.Name = "cmbGd30v2Input3Type";
            // 
            // cmbGd30v2Input4Type
            // 
            this.cmbGd30v2Input4Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input4Type.FormattingEnabled = true;
            this.cmbGd30v2Input4Type.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input4Type.Items"),
            resources.GetString("cmbGd30v2Input4Type.Items1"),
            resources.GetString("cmbGd30v2Input4Type.Items2"),
            resources.GetString("cmbGd30v2Input4Type.Items3"),
            resources.GetString("cmbGd30v2Input4Type.Items4")});
            resources.ApplyResources(this.cmbGd30v2Input4Type, "cmbGd30v2Input4Type");
            this.cmbGd30v2Input4Type.Name = "cmbGd30v2Input4Type";
            // 
            // cmbGd30v2Input5Type
            // 
            this.cmbGd30v2Input5Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input5Type.FormattingEnabled = true;
            this.cmbGd30v2Input5Type.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input5Type.Items"),
            resources.GetString("cmbGd30v2Input5Type.Items1"),
            resources.GetString("cmbGd30v2Input5Type.Items2"),
            resources.GetString("cmbGd30v2Input5Type.Items3"),
            resources.GetString("cmbGd30v2Input5Type.Items4")});
            resources.ApplyResources(this.cmbGd30v2Input5Type, "cmbGd30v2Input5Type");
            this.cmbGd30v2Input5Type.Name = "cmbGd30v2Input5Type";
            // 
            // cmbGd30v2Input6Type
            // 
            this.cmbGd30v2Input6Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input6Type.FormattingEnabled = true;
            this.cmbGd30v2Input6Type.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input6Type.Items"),
            resources.GetString("cmbGd30v2Input6Type.Items1"),
            resources.GetString("cmbGd30v2Input6Type.Items2"),
            resources.GetString("cmbGd30v2Input6Type.Items3"),
            resources.GetString("cmbGd30v2Input6Type.Items4")});
            resources.ApplyResources(this.cmbGd30v2Input6Type, "cmbGd30v2Input6Type");
            this.cmbGd30v2Input6Type.Name = "cmbGd30v2Input6Type";
            // 
            // cmbGd30v2Input7Type
            // 
            this.cmbGd30v2Input7Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input7Type.FormattingEnabled = true;
            this.cmbGd30v2Input7Type.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input7Type.Items"),
            resources.GetString("cmbGd30v2Input7Type.Items1"),
            resources.GetString("cmbGd30v2Input7Type.Items2"),
            resources.GetString("cmbGd30v2Input7Type.Items3"),
            resources.GetString("cmbGd30v2Input7Type.Items4"),
            resources.GetString("cmbGd30v2Input7Type.Items5")});
            resources.ApplyResources(this.cmbGd30v2Input7Type, "cmbGd30v2Input7Type");
            this.cmbGd30v2Input7Type.Name = "cmbGd30v2Input7Type";
            // 
            // cmbGd30v2Input8Type
            // 
            this.cmbGd30v2Input8Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input8Type.FormattingEnabled = true;
            this.cmbGd30v2Input8Type.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input8Type.Items"),
            resources.GetString("cmbGd30v2Input8Type.Items1"),
            resources.GetString("cmbGd30v2Input8Type.Items2"),
            resources.GetString("cmbGd30v2Input8Type.Items3"),
            resources.GetString("cmbGd30v2Input8Type.Items4"),
            resources.GetString("cmbGd30v2Input8Type.Items5")});
            resources.ApplyResources(this.cmbGd30v2Input8Type, "cmbGd30v2Input8Type");
            this.cmbGd30v2Input8Type.Name = "cmbGd30v2Input8Type";
            // 
            // nbGd30v2Input1Sn
            // 
            this.nbGd30v2Input1Sn.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.nbGd30v2Input1Sn, "nbGd30v2Input1Sn");
            this.nbGd30v2Input1Sn.Maximum = new decimal(new int[] { 12750, 0, 0, 0 });
            this.nbGd30v2Input1Sn.Minimum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nbGd30v2Input1Sn.Name = "nbGd30v2Input1Sn";
            this.nbGd30v2Input1Sn.Value = new decimal(new int[] { 12750, 0, 0, 0 });
            // 
            // nbGd30v2Input2Sn
            // 
            this.nbGd30v2Input2Sn.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.nbGd30v2Input2Sn, "nbGd30v2Input2Sn");
            this.nbGd30v2Input2Sn.Maximum = new decimal(new int[] { 12750, 0, 0, 0 });
            this.nbGd30v2Input2Sn.Minimum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nbGd30v2Input2Sn.Name = "nbGd30v2Input2Sn";
            this.nbGd30v2Input2Sn.Value = new decimal(new int[] { 12750, 0, 0, 0 });
            // 
            // nbGd30v2Input3Sn
            // 
            this.nbGd30v2Input3Sn.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.nbGd30v2Input3Sn, "nbGd30v2Input3Sn");
            this.nbGd30v2Input3Sn.Maximum = new decimal(new int[] { 12750, 0, 0, 0 });
            this.nbGd30v2Input3Sn.Minimum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nbGd30v2Input3Sn.Name = "nbGd30v2Input3Sn";
            this.nbGd30v2Input3Sn.Value = new decimal(new int[] { 12750, 0, 0, 0 });
            // 
            // nbGd30v2Input4Sn
            // 
            this.nbGd30v2Input4Sn.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.nbGd30v2Input4Sn, "nbGd30v2Input4Sn");
            this.nbGd30v2Input4Sn.Maximum = new decimal(new int[] { 12750, 0, 0, 0 });
            this.nbGd30v2Input4Sn.Minimum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nbGd30v2Input4Sn.Name = "nbGd30v2Input4Sn";
            this.nbGd30v2Input4Sn.Value = new decimal(new int[] { 12750, 0, 0, 0 });
            // 
            // nbGd30v2Input5Sn
            // 
            this.nbGd30v2Input5Sn.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.nbGd30v2Input5Sn, "nbGd30v2Input5Sn");
            this.nbGd30v2Input5Sn.Maximum = new decimal(new int[] { 12750, 0, 0, 0 });
            this.nbGd30v2Input5Sn.Minimum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nbGd30v2Input5Sn.Name = "nbGd30v2Input5Sn";
            this.nbGd30v2Input5Sn.Value = new decimal(new int[] { 12750, 0, 0, 0 });
            // 
            // nbGd30v2Input6Sn
            // 
            this.nbGd30v2Input6Sn.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.nbGd30v2Input6Sn, "nbGd30v2Input6Sn");
            this.nbGd30v2Input6Sn.Maximum = new decimal(new int[] { 12750, 0, 0, 0 });
            this.nbGd30v2Input6Sn.Minimum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nbGd30v2Input6Sn.Name = "nbGd30v2Input6Sn";
            this.nbGd30v2Input6Sn.Value = new decimal(new int[] { 12750, 0, 0, 0 });
            // 
            // nbGd30v2Input7Sn
            // 
            this.nbGd30v2Input7Sn.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.nbGd30v2Input7Sn, "nbGd30v2Input7Sn");
            this.nbGd30v2Input7Sn.Maximum = new decimal(new int[] { 12750, 0, 0, 0 });
            this.nbGd30v2Input7Sn.Minimum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nbGd30v2Input7Sn.Name = "nbGd30v2Input7Sn";
            this.nbGd30v2Input7Sn.Value = new decimal(new int[] { 12750, 0, 0, 0 });
            // 
            // nbGd30v2Input8Sn
            // 
            this.nbGd30v2Input8Sn.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.nbGd30v2Input8Sn, "nbGd30v2Input8Sn");
            this.nbGd30v2Input8Sn.Maximum = new decimal(new int[] { 12750, 0, 0, 0 });
            this.nbGd30v2Input8Sn.Minimum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nbGd30v2Input8Sn.Name = "nbGd30v2Input8Sn";
            this.nbGd30v2Input8Sn.Value = new decimal(new int[] { 12750, 0, 0, 0 });
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbGd30v2Input1DelayType
            // 
            this.cmbGd30v2Input1DelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input1DelayType.FormattingEnabled = true;
            this.cmbGd30v2Input1DelayType.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input1DelayType.Items"),
            resources.GetString("cmbGd30v2Input1DelayType.Items1"),
            resources.GetString("cmbGd30v2Input1DelayType.Items2")});
            resources.ApplyResources(this.cmbGd30v2Input1DelayType, "cmbGd30v2Input1DelayType");
            this.cmbGd30v2Input1DelayType.Name = "cmbGd30v2Input1DelayType";
            this.cmbGd30v2Input1DelayType.Tag = "1";
            this.cmbGd30v2Input1DelayType.SelectedIndexChanged += new System.EventHandler(this.cmbGd30v2Input1DelayType_SelectedIndexChanged);
            // 
            // cmbGd30v2Input2DelayType
            // 
            this.cmbGd30v2Input2DelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input2DelayType.FormattingEnabled = true;
            this.cmbGd30v2Input2DelayType.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input2DelayType.Items"),
            resources.GetString("cmbGd30v2Input2DelayType.Items1"),
            resources.GetString("cmbGd30v2Input2DelayType.Items2")});
            resources.ApplyResources(this.cmbGd30v2Input2DelayType, "cmbGd30v2Input2DelayType");
            this.cmbGd30v2Input2DelayType.Name = "cmbGd30v2Input2DelayType";
            this.cmbGd30v2Input2DelayType.Tag = "2";
            this.cmbGd30v2Input2DelayType.SelectedIndexChanged += new System.EventHandler(this.cmbGd30v2Input2DelayType_SelectedIndexChanged);
            // 
            // cmbGd30v2Input3DelayType
            // 
            this.cmbGd30v2Input3DelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input3DelayType.FormattingEnabled = true;
            this.cmbGd30v2Input3DelayType.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input3DelayType.Items"),
            resources.GetString("cmbGd30v2Input3DelayType.Items1"),
            resources.GetString("cmbGd30v2Input3DelayType.Items2")});
            resources.ApplyResources(this.cmbGd30v2Input3DelayType, "cmbGd30v2Input3DelayType");
            this.cmbGd30v2Input3DelayType.Name = "cmbGd30v2Input3DelayType";
            this.cmbGd30v2Input3DelayType.Tag = "3";
            this.cmbGd30v2Input3DelayType.SelectedIndexChanged += new System.EventHandler(this.cmbGd30v2Input3DelayType_SelectedIndexChanged);
            // 
            // cmbGd30v2Input4DelayType
            // 
            this.cmbGd30v2Input4DelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input4DelayType.FormattingEnabled = true;
            this.cmbGd30v2Input4DelayType.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input4DelayType.Items"),
            resources.GetString("cmbGd30v2Input4DelayType.Items1"),
            resources.GetString("cmbGd30v2Input4DelayType.Items2")});
            resources.ApplyResources(this.cmbGd30v2Input4DelayType, "cmbGd30v2Input4DelayType");
            this.cmbGd30v2Input4DelayType.Name = "cmbGd30v2Input4DelayType";
            this.cmbGd30v2Input4DelayType.Tag = "4";
            this.cmbGd30v2Input4DelayType.SelectedIndexChanged += new System.EventHandler(this.cmbGd30v2Input4DelayType_SelectedIndexChanged);
            // 
            // cmbGd30v2Input5DelayType
            // 
            this.cmbGd30v2Input5DelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input5DelayType.FormattingEnabled = true;
            this.cmbGd30v2Input5DelayType.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input5DelayType.Items"),
            resources.GetString("cmbGd30v2Input5DelayType.Items1"),
            resources.GetString("cmbGd30v2Input5DelayType.Items2")});
            resources.ApplyResources(this.cmbGd30v2Input5DelayType, "cmbGd30v2Input5DelayType");
            this.cmbGd30v2Input5DelayType.Name = "cmbGd30v2Input5DelayType";
            this.cmbGd30v2Input5DelayType.Tag = "5";
            this.cmbGd30v2Input5DelayType.SelectedIndexChanged += new System.EventHandler(this.cmbGd30v2Input5DelayType_SelectedIndexChanged);
            // 
            // cmbGd30v2Input6DelayType
            // 
            this.cmbGd30v2Input6DelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input6DelayType.FormattingEnabled = true;
            this.cmbGd30v2Input6DelayType.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input6DelayType.Items"),
            resources.GetString("cmbGd30v2Input6DelayType.Items1"),
            resources.GetString("cmbGd30v2Input6DelayType.Items2")});
            resources.ApplyResources(this.cmbGd30v2Input6DelayType, "cmbGd30v2Input6DelayType");
            this.cmbGd30v2Input6DelayType.Name = "cmbGd30v2Input6DelayType";
            this.cmbGd30v2Input6DelayType.Tag = "6";
            this.cmbGd30v2Input6DelayType.SelectedIndexChanged += new System.EventHandler(this.cmbGd30v2Input6DelayType_SelectedIndexChanged);
            // 
            // cmbGd30v2Input7DelayType
            // 
            this.cmbGd30v2Input7DelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input7DelayType.FormattingEnabled = true;
            this.cmbGd30v2Input7DelayType.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input7DelayType.Items"),
            resources.GetString("cmbGd30v2Input7DelayType.Items1"),
            resources.GetString("cmbGd30v2Input7DelayType.Items2")});
            resources.ApplyResources(this.cmbGd30v2Input7DelayType, "cmbGd30v2Input7DelayType");
            this.cmbGd30v2Input7DelayType.Name = "cmbGd30v2Input7DelayType";
            this.cmbGd30v2Input7DelayType.Tag = "7";
            this.cmbGd30v2Input7DelayType.SelectedIndexChanged += new System.EventHandler(this.cmbGd30v2Input7DelayType_SelectedIndexChanged);
            // 
            // cmbGd30v2Input8DelayType
            // 
            this.cmbGd30v2Input8DelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGd30v2Input8DelayType.FormattingEnabled = true;
            this.cmbGd30v2Input8DelayType.Items.AddRange(new object[] {
            resources.GetString("cmbGd30v2Input8DelayType.Items"),
            resources.GetString("cmbGd30v2Input8DelayType.Items1"),
            resources.GetString("cmbGd30v2Input8DelayType.Items2")});
            resources.ApplyResources(this.cmbGd30v2Input8DelayType, "cmbGd30v2Input8DelayType");
            this.cmbGd30v2Input8DelayType.Name = "cmbGd30v2Input8DelayType";
            this.cmbGd30v2Input8DelayType.Tag = "31";
            this.cmbGd30v2Input8DelayType.SelectedIndexChanged += new System.EventHandler(this.cmbGd30v2Input8DelayType_SelectedIndexChanged);
            // 
            // numGd30v2Input1Delay
            // 
            resources.ApplyResources(this.numGd30v2Input1Delay, "numGd30v2Input1Delay");
            this.numGd30v2Input1Delay.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numGd30v2Input1Delay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numGd30v2Input1Delay.Name = "numGd30v2Input1Delay";
            this.numGd30v2Input1Delay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numGd30v2Input2Delay
            // 
            resources.ApplyResources(this.numGd30v2Input2Delay, "numGd30v2Input2Delay");
            this.numGd30v2Input2Delay.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numGd30v2Input2Delay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numGd30v2Input2Delay.Name = "numGd30v2Input2Delay";
            this.numGd30v2Input2Delay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numGd30v2Input3Delay
            // 
            resources.ApplyResources(this.numGd30v2Input3Delay, "numGd30v2Input3Delay");
            this.numGd30v2Input3Delay.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numGd30v2Input3Delay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numGd30v2Input3Delay.Name = "numGd30v2Input3Delay";
            this.numGd30v2Input3Delay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numGd30v2Input4Delay
            // 
            resources.ApplyResources(this.numGd30v2Input4Delay, "numGd30v2Input4Delay");
            this.numGd30v2Input4Delay.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numGd30v2Input4Delay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numGd30v2Input4Delay.Name = "numGd30v2Input4Delay";
            this.numGd30v2Input4Delay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numGd30v2Input5Delay
            // 
            resources.ApplyResources(this.numGd30v2Input5Delay, "numGd30v2Input5Delay");
            this.numGd30v2Input5Delay.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numGd30v2Input5Delay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numGd30v2Input5Delay.Name = "numGd30v2Input5Delay";
            this.numGd30v2Input5Delay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numGd30v2Input6Delay
            // 
            resources.ApplyResources(this.numGd30v2Input6Delay, "numGd30v2Input6Delay");
            this.numGd30v2Input6Delay.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numGd30v2Input6Delay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numGd30v2Input6Delay.Name = "numGd30v2Input6Delay";
            this.numGd30v2Input6Delay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numGd30v2Input7Delay
            // 
            resources.ApplyResources(this.numGd30v2Input7Delay, "numGd30v2Input7Delay");
            this.numGd30v2Input7Delay.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numGd30v2Input7Delay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numGd30v2Input7Delay.Name = "numGd30v2Input7Delay";
            this.numGd30v2Input7Delay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numGd30v2Input8Delay
            // 
            resources.ApplyResources(this.numGd30v2Input8Delay, "numGd30v2Input8Delay");
            this.numGd30v2Input8Delay.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numGd30v2Input8Delay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numGd30v2Input8Delay.Name = "numGd30v2Input8Delay";
            this.numGd30v2Input8Delay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // tabGd30v2Zone
            // 
            this.tabGd30v2Zone.Controls.Add(this.panel11);
            resources.ApplyResources(this.tabGd30v2Zone, "tabGd30v2Zone");
            this.tabGd30v2Zone.Name = "tabGd30v2Zone";
            this.tabGd30v2Zone.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.groupBox16, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.groupBox17, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.panel12);
            resources.ApplyResources(this.groupBox16, "groupBox16");
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.TabStop = false;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.tableLayoutPanel9);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.label44, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel12, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.label46, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.numGd30v2Part1OutputTime, 1, 2);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.tableLayoutPanel9.SetColumnSpan(this.label44, 2);
            this.label44.Name = "label44";
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel9.SetColumnSpan(this.tableLayoutPanel12, 2);
            this.tableLayoutPanel12.Controls.Add(this.cblGdPart1Inputs, 0, 1);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // cblGdPart1Inputs
            // 
            this.cblGdPart1Inputs.CheckOnClick = true;
            resources.ApplyResources(this.cblGdPart1Inputs, "cblGdPart1Inputs");
            this.cblGdPart1Inputs.Items.AddRange(new object[] {
            resources.GetString("cblGdPart1Inputs.Items"),
            resources.GetString("cblGdPart1Inputs.Items1"),
            resources.GetString("cblGdPart1Inputs.Items2"),
            resources.GetString("cblGdPart1Inputs.Items3"),
            resources.GetString("cblGdPart1Inputs.Items4"),
            resources.GetString("cblGdPart1Inputs.Items5"),
            resources.GetString("cblGdPart1Inputs.Items6"),
            resources.GetString("cblGdPart1Inputs.Items7")});
            this.cblGdPart1Inputs.Name = "cblGdPart1Inputs";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // numGd30v2Part1OutputTime
            // 
            resources.ApplyResources(this.numGd30v2Part1OutputTime, "numGd30v2Part1OutputTime");
            this.numGd30v2Part1OutputTime.Name = "numGd30v2Part1OutputTime";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.panel13);
            resources.ApplyResources(this.groupBox17, "groupBox17");
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.TabStop = false;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.tableLayoutPanel10);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel22, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.label47, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.label49, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.numGd30v2Part2OutputTime, 1, 2);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // tableLayoutPanel22
            // 
            resources.ApplyResources(this.tableLayoutPanel22, "tableLayoutPanel22");
            this.tableLayoutPanel10.SetColumnSpan(this.tableLayoutPanel22, 2);
            this.tableLayoutPanel22.Controls.Add(this.cblGdPart2Inputs, 0, 1);
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            // 
            // cblGdPart2Inputs
            // 
            this.cblGdPart2Inputs.CheckOnClick = true;
            resources.ApplyResources(this.cblGdPart2Inputs, "cblGdPart2Inputs");
            this.cblGdPart2Inputs.Items.AddRange(new object[] {
            resources.GetString("cblGdPart2Inputs.Items"),
            resources.GetString("cblGdPart2Inputs.Items1"),
            resources.GetString("cblGdPart2Inputs.Items2"),
            resources.GetString("cblGdPart2Inputs.Items3"),
            resources.GetString("cblGdPart2Inputs.Items4"),
            resources.GetString("cblGdPart2Inputs.Items5"),
            resources.GetString("cblGdPart2Inputs.Items6"),
            resources.GetString("cblGdPart2Inputs.Items7")});
            this.cblGdPart2Inputs.Name = "cblGdPart2Inputs";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.tableLayoutPanel10.SetColumnSpan(this.label47, 2);
            this.label47.Name = "label47";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // numGd30v2Part2OutputTime
            // 
            resources.ApplyResources(this.numGd30v2Part2OutputTime, "numGd30v2Part2OutputTime");
            this.numGd30v2Part2OutputTime.Name = "numGd30v2Part2OutputTime";
            // 
            // tabGd30v2AnalogInput
            // 
            this.tabGd30v2AnalogInput.Controls.Add(this.panel14);
            resources.ApplyResources(this.tabGd30v2AnalogInput, "tabGd30v2AnalogInput");
            this.tabGd30v2AnalogInput.Name = "tabGd30v2AnalogInput";
            this.tabGd30v2AnalogInput.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.panel16);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.tableLayoutPanel11);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.groupBox18, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.groupBox19, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(grpGdAnalogInput1);
            resources.ApplyResources(this.groupBox18, "groupBox18");
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.TabStop = false;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.panel15);
            resources.ApplyResources(this.groupBox19, "groupBox19");
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.TabStop = false;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.tableLayoutPanel13);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.label55, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.lbThLv2, 2, 0);
            this.tableLayoutPanel13.Controls.Add(this.label57, 3, 0);
            this.tableLayoutPanel13.Controls.Add(this.label58, 4, 0);
            this.tableLayoutPanel13.Controls.Add(this.numAnalogInput2ThNum, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.numGdAnalogInput2Th1, 2, 1);
            this.tableLayoutPanel13.Controls.Add(this.numGdAnalogInput2Th2, 2, 2);
            this.tableLayoutPanel13.Controls.Add(this.numGdAnalogInput2Th3, 2, 3);
            this.tableLayoutPanel13.Controls.Add(this.numGdAnalogInput2Th4, 2, 4);
            this.tableLayoutPanel13.Controls.Add(this.numGdAnalogInput2Th1Size, 4, 1);
            this.tableLayoutPanel13.Controls.Add(this.numGdAnalogInput2Th2Size, 4, 2);
            this.tableLayoutPanel13.Controls.Add(this.numGdAnalogInput2Th3Size, 4, 3);
            this.tableLayoutPanel13.Controls.Add(this.numGdAnalogInput2Th4Size, 4, 4);
            this.tableLayoutPanel13.Controls.Add(this.cmbAnalogInput2Th1, 3, 1);
            this.tableLayoutPanel13.Controls.Add(this.cmbAnalogInput2Th2, 3, 2);
            this.tableLayoutPanel13.Controls.Add(this.cmbAnalogInput2Th3, 3, 3);
            this.tableLayoutPanel13.Controls.Add(this.cmbAnalogInput2Th4, 3, 4);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // lbThLv2
            // 
            resources.ApplyResources(this.lbThLv2, "lbThLv2");
            this.lbThLv2.Name = "lbThLv2";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // numAnalogInput2ThNum
            // 
            resources.ApplyResources(this.numAnalogInput2ThNum, "numAnalogInput2ThNum");
            this.numAnalogInput2ThNum.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numAnalogInput2ThNum.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numAnalogInput2ThNum.Name = "numAnalogInput2ThNum";
            this.numAnalogInput2ThNum.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numAnalogInput2ThNum.ValueChanged += new System.EventHandler(this.numAnalogInputThNum_ValueChanged);
            // 
            // numGdAnalogInput2Th1
            // 
            this.numGdAnalogInput2Th1.DecimalPlaces = 3;
            resources.ApplyResources(this.numGdAnalogInput2Th1, "numGdAnalogInput2Th1");
            this.numGdAnalogInput2Th1.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numGdAnalogInput2Th1.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.numGdAnalogInput2Th1.Name = "numGdAnalogInput2Th1";
            // 
            // numGdAnalogInput2Th2
            // 
            this.numGdAnalogInput2Th2.DecimalPlaces = 3;
            resources.ApplyResources(this.numGdAnalogInput2Th2, "numGdAnalogInput2Th2");
            this.numGdAnalogInput2Th2.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numGdAnalogInput2Th2.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.numGdAnalogInput2Th2.Name = "numGdAnalogInput2Th2";
            this.numGdAnalogInput2Th2.Value = new decimal(new int[] { 9, 0, 0, 0 });
            // 
            // numGdAnalogInput2Th3
            // 
            this.numGdAnalogInput2Th3.DecimalPlaces = 3;
            resources.ApplyResources(this.numGdAnalogInput2Th3, "numGdAnalogInput2Th3");
            this.numGdAnalogInput2Th3.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numGdAnalogInput2Th3.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.numGdAnalogInput2Th3.Name = "numGdAnalogInput2Th3";
            this.numGdAnalogInput2Th3.Value = new decimal(new int[] { 13, 0, 0, 0 });
            // 
            // numGdAnalogInput2Th4
            // 
            this.numGdAnalogInput2Th4.DecimalPlaces = 3;
            resources.ApplyResources(this.numGdAnalogInput2Th4, "numGdAnalogInput2Th4");
            this.numGdAnalogInput2Th4.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numGdAnalogInput2Th4.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.numGdAnalogInput2Th4.Name = "numGdAnalogInput2Th4";
            this.numGdAnalogInput2Th4.Value = new decimal(new int[] { 13, 0, 0, 0 });
            // 
            // numGdAnalogInput2Th1Size
            // 
            resources.ApplyResources(this.numGdAnalogInput2Th1Size, "numGdAnalogInput2Th1Size");
            this.numGdAnalogInput2Th1Size.Name = "numGdAnalogInput2Th1Size";
            // 
            // numGdAnalogInput2Th2Size
            // 
            resources.ApplyResources(this.numGdAnalogInput2Th2Size, "numGdAnalogInput2Th2Size");
            this.numGdAnalogInput2Th2Size.Name = "numGdAnalogInput2Th2Size";
            // 
            // numGdAnalogInput2Th3Size
            // 
            resources.ApplyResources(this.numGdAnalogInput2Th3Size, "numGdAnalogInput2Th3Size");
            this.numGdAnalogInput2Th3Size.Name = "numGdAnalogInput2Th3Size";
            // 
            // numGdAnalogInput2Th4Size
            // 
            resources.ApplyResources(this.numGdAnalogInput2Th4Size, "numGdAnalogInput2Th4Size");
            this.numGdAnalogInput2Th4Size.Name = "numGdAnalogInput2Th4Size";
            // 
            // cmbAnalogInput2Th1
            // 
            resources.ApplyResources(this.cmbAnalogInput2Th1, "cmbAnalogInput2Th1");
            this.cmbAnalogInput2Th1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogInput2Th1.FormattingEnabled = true;
            this.cmbAnalogInput2Th1.Items.AddRange(new object[] {
            resources.GetString("cmbAnalogInput2Th1.Items"),
            resources.GetString("cmbAnalogInput2Th1.Items1"),
            resources.GetString("cmbAnalogInput2Th1.Items2")});
            this.cmbAnalogInput2Th1.Name = "cmbAnalogInput2Th1";
            // 
            // cmbAnalogInput2Th2
            // 
            resources.ApplyResources(this.cmbAnalogInput2Th2, "cmbAnalogInput2Th2");
            this.cmbAnalogInput2Th2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogInput2Th2.FormattingEnabled = true;
            this.cmbAnalogInput2Th2.Items.AddRange(new object[] {
            resources.GetString("cmbAnalogInput2Th2.Items"),
            resources.GetString("cmbAnalogInput2Th2.Items1"),
            resources.GetString("cmbAnalogInput2Th2.Items2")});
            this.cmbAnalogInput2Th2.Name = "cmbAnalogInput2Th2";
            // 
            // cmbAnalogInput2Th3
            // 
            resources.ApplyResources(this.cmbAnalogInput2Th3, "cmbAnalogInput2Th3");
            this.cmbAnalogInput2Th3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogInput2Th3.FormattingEnabled = true;
            this.cmbAnalogInput2Th3.Items.AddRange(new object[] {
            resources.GetString("cmbAnalogInput2Th3.Items"),
            resources.GetString("cmbAnalogInput2Th3.Items1"),
            resources.GetString("cmbAnalogInput2Th3.Items2")});
            this.cmbAnalogInput2Th3.Name = "cmbAnalogInput2Th3";
            // 
            // cmbAnalogInput2Th4
            // 
            resources.ApplyResources(this.cmbAnalogInput2Th4, "cmbAnalogInput2Th4");
            this.cmbAnalogInput2Th4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogInput2Th4.FormattingEnabled = true;
            this.cmbAnalogInput2Th4.Items.AddRange(new object[] {
            resources.GetString("cmbAnalogInput2Th4.Items"),
            resources.GetString("cmbAnalogInput2Th4.Items1"),
            resources.GetString("cmbAnalogInput2Th4.Items2")});
            this.cmbAnalogInput2Th4.Name = "cmbAnalogInput2Th4";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label50);
            this.flowLayoutPanel2.Controls.Add(this.cmbGdAnalogInputMode);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // cmbGdAnalogInputMode
            // 
            this.cmbGdAnalogInputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGdAnalogInputMode.FormattingEnabled = true;
            this.cmbGdAnalogInputMode.Items.AddRange(new object[] {
            resources.GetString("cmbGdAnalogInputMode.Items"),
            resources.GetString("cmbGdAnalogInputMode.Items1"),
            resources.GetString("cmbGdAnalogInputMode.Items2")});
            resources.ApplyResources(this.cmbGdAnalogInputMode, "cmbGdAnalogInputMode");
            this.cmbGdAnalogInputMode.Name = "cmbGdAnalogInputMode";
            this.cmbGdAnalogInputMode.SelectedIndexChanged += new System.EventHandler(this.cmbGdAnalogInputMode_SelectedIndexChanged);
            // 
            // tabGd30v2Output
            // 
            this.tabGd30v2Output.Controls.Add(this.tableLayoutPanel14);
            resources.ApplyResources(this.tabGd30v2Output, "tabGd30v2Output");
            this.tabGd30v2Output.Name = "tabGd30v2Output";
            this.tabGd30v2Output.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.groupBox1, 2, 0);
            this.tableLayoutPanel14.Controls.Add(this.groupBox20, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.groupBox21, 1, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.clbGdJoinOutput3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 2);
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.tableLayoutPanel1.SetColumnSpan(this.label3, 2);
            this.label3.Name = "label3";
            // 
            // clbGdJoinOutput3
            // 
            this.clbGdJoinOutput3.CheckOnClick = true;
            resources.ApplyResources(this.clbGdJoinOutput3, "clbGdJoinOutput3");
            this.clbGdJoinOutput3.FormattingEnabled = true;
            this.clbGdJoinOutput3.Items.AddRange(new object[] {
            resources.GetString("clbGdJoinOutput3.Items"),
            resources.GetString("clbGdJoinOutput3.Items1"),
            resources.GetString("clbGdJoinOutput3.Items2"),
            resources.GetString("clbGdJoinOutput3.Items3"),
            resources.GetString("clbGdJoinOutput3.Items4"),
            resources.GetString("clbGdJoinOutput3.Items5"),
            resources.GetString("clbGdJoinOutput3.Items6"),
            resources.GetString("clbGdJoinOutput3.Items7"),
            resources.GetString("clbGdJoinOutput3.Items8"),
            resources.GetString("clbGdJoinOutput3.Items9"),
            resources.GetString("clbGdJoinOutput3.Items10")});
            this.clbGdJoinOutput3.Name = "clbGdJoinOutput3";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 2);
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.rbGdJoinOutput3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.rbGdJoinOutput3Wait, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbGdJoinOutput3Wait2, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // rbGdJoinOutput3
            // 
            resources.ApplyResources(this.rbGdJoinOutput3, "rbGdJoinOutput3");
            this.rbGdJoinOutput3.Name = "rbGdJoinOutput3";
            this.rbGdJoinOutput3.TabStop = true;
            this.rbGdJoinOutput3.UseVisualStyleBackColor = true;
            this.rbGdJoinOutput3.CheckedChanged += new System.EventHandler(this.rbGdJoinOutput3_CheckedChanged);
            // 
            // rbGdJoinOutput3Wait
            // 
            resources.ApplyResources(this.rbGdJoinOutput3Wait, "rbGdJoinOutput3Wait");
            this.rbGdJoinOutput3Wait.Name = "rbGdJoinOutput3Wait";
            this.rbGdJoinOutput3Wait.TabStop = true;
            this.rbGdJoinOutput3Wait.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.numGdJoinOutput3Wait);
            this.flowLayoutPanel1.Controls.Add(this.lbGdJoinOutput3Wait);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // numGdJoinOutput3Wait
            // 
            resources.ApplyResources(this.numGdJoinOutput3Wait, "numGdJoinOutput3Wait");
            this.numGdJoinOutput3Wait.Name = "numGdJoinOutput3Wait";
            // 
            // lbGdJoinOutput3Wait
            // 
            resources.ApplyResources(this.lbGdJoinOutput3Wait, "lbGdJoinOutput3Wait");
            this.lbGdJoinOutput3Wait.Name = "lbGdJoinOutput3Wait";
            // 
            // lbGdJoinOutput3Wait2
            // 
            resources.ApplyResources(this.lbGdJoinOutput3Wait2, "lbGdJoinOutput3Wait2");
            this.lbGdJoinOutput3Wait2.Name = "lbGdJoinOutput3Wait2";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.tableLayoutPanel15);
            resources.ApplyResources(this.groupBox20, "groupBox20");
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.TabStop = false;
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.label59, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.clbGdJoinOutput1, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.groupBox22, 0, 2);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.tableLayoutPanel15.SetColumnSpan(this.label59, 2);
            this.label59.Name = "label59";
            // 
            // clbGdJoinOutput1
            // 
            this.clbGdJoinOutput1.CheckOnClick = true;
            resources.ApplyResources(this.clbGdJoinOutput1, "clbGdJoinOutput1");
            this.clbGdJoinOutput1.FormattingEnabled = true;
            this.clbGdJoinOutput1.Items.AddRange(new object[] {
            resources.GetString("clbGdJoinOutput1.Items"),
            resources.GetString("clbGdJoinOutput1.Items1"),
            resources.GetString("clbGdJoinOutput1.Items2"),
            resources.GetString("clbGdJoinOutput1.Items3"),
            resources.GetString("clbGdJoinOutput1.Items4"),
            resources.GetString("clbGdJoinOutput1.Items5"),
            resources.GetString("clbGdJoinOutput1.Items6"),
            resources.GetString("clbGdJoinOutput1.Items7"),
            resources.GetString("clbGdJoinOutput1.Items8"),
            resources.GetString("clbGdJoinOutput1.Items9"),
            resources.GetString("clbGdJoinOutput1.Items10")});
            this.clbGdJoinOutput1.Name = "clbGdJoinOutput1";
            // 
            // groupBox22
            // 
            resources.ApplyResources(this.groupBox22, "groupBox22");
            this.tableLayoutPanel15.SetColumnSpan(this.groupBox22, 2);
            this.groupBox22.Controls.Add(this.tableLayoutPanel17);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.TabStop = false;
            // 
            // tableLayoutPanel17
            // 
            resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
            this.tableLayoutPanel17.Controls.Add(this.rbGdJoinOutput1, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.rbGdJoinOutput1Wait, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.flowLayoutPanel3, 1, 1);
            this.tableLayoutPanel17.Controls.Add(this.lbGdJoinOutput1Wait2, 1, 2);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // rbGdJoinOutput1
            // 
            resources.ApplyResources(this.rbGdJoinOutput1, "rbGdJoinOutput1");
            this.rbGdJoinOutput1.Name = "rbGdJoinOutput1";
            this.rbGdJoinOutput1.TabStop = true;
            this.rbGdJoinOutput1.UseVisualStyleBackColor = true;
            this.rbGdJoinOutput1.CheckedChanged += new System.EventHandler(this.rbGdJoinOutput1_CheckedChanged);
            // 
            // rbGdJoinOutput1Wait
            // 
            resources.ApplyResources(this.rbGdJoinOutput1Wait, "rbGdJoinOutput1Wait");
            this.rbGdJoinOutput1Wait.Name = "rbGdJoinOutput1Wait";
            this.rbGdJoinOutput1Wait.TabStop = true;
            this.rbGdJoinOutput1Wait.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.numGdJoinOutput1Wait);
            this.flowLayoutPanel3.Controls.Add(this.lbGdJoinOutput1Wait);
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // numGdJoinOutput1Wait
            // 
            resources.ApplyResources(this.numGdJoinOutput1Wait, "numGdJoinOutput1Wait");
            this.numGdJoinOutput1Wait.Name = "numGdJoinOutput1Wait";
            // 
            // lbGdJoinOutput1Wait
            // 
            resources.ApplyResources(this.lbGdJoinOutput1Wait, "lbGdJoinOutput1Wait");
            this.lbGdJoinOutput1Wait.Name = "lbGdJoinOutput1Wait";
            // 
            // lbGdJoinOutput1Wait2
            // 
            resources.ApplyResources(this.lbGdJoinOutput1Wait2, "lbGdJoinOutput1Wait2");
            this.lbGdJoinOutput1Wait2.Name = "lbGdJoinOutput1Wait2";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.tableLayoutPanel16);
            resources.ApplyResources(this.groupBox21, "groupBox21");
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.TabStop = false;
            // 
            // tableLayoutPanel16
            // 
            resources.ApplyResources(this.tableLayoutPanel16, "tableLayoutPanel16");
            this.tableLayoutPanel16.Controls.Add(this.label60, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.clbGdJoinOutput2, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.groupBox23, 0, 2);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.tableLayoutPanel16.SetColumnSpan(this.label60, 2);
            this.label60.Name = "label60";
            // 
            // clbGdJoinOutput2
            // 
            this.clbGdJoinOutput2.CheckOnClick = true;
            resources.ApplyResources(this.clbGdJoinOutput2, "clbGdJoinOutput2");
            this.clbGdJoinOutput2.FormattingEnabled = true;
            this.clbGdJoinOutput2.Items.AddRange(new object[] {
            resources.GetString("clbGdJoinOutput2.Items"),
            resources.GetString("clbGdJoinOutput2.Items1"),
            resources.GetString("clbGdJoinOutput2.Items2"),
            resources.GetString("clbGdJoinOutput2.Items3"),
            resources.GetString("clbGdJoinOutput2.Items4"),
            resources.GetString("clbGdJoinOutput2.Items5"),
            resources.GetString("clbGdJoinOutput2.Items6"),
            resources.GetString("clbGdJoinOutput2.Items7"),
            resources.GetString("clbGdJoinOutput2.Items8"),
            resources.GetString("clbGdJoinOutput2.Items9"),
            resources.GetString("clbGdJoinOutput2.Items10")});
            this.clbGdJoinOutput2.Name = "clbGdJoinOutput2";
            // 
            // groupBox23
            // 
            resources.ApplyResources(this.groupBox23, "groupBox23");
            this.tableLayoutPanel16.SetColumnSpan(this.groupBox23, 2);
            this.groupBox23.Controls.Add(this.tableLayoutPanel18);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.TabStop = false;
            // 
            // tableLayoutPanel18
            // 
            resources.ApplyResources(this.tableLayoutPanel18, "tableLayoutPanel18");
            this.tableLayoutPanel18.Controls.Add(this.rbGdJoinOutput2, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.rbGdJoinOutput2Wait, 0, 1);
            this.tableLayoutPanel18.Controls.Add(this.flowLayoutPanel4, 1, 1);
            this.tableLayoutPanel18.Controls.Add(this.lbGdJoinOutput2Wait2, 1, 2);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            // 
            // rbGdJoinOutput2
            // 
            resources.ApplyResources(this.rbGdJoinOutput2, "rbGdJoinOutput2");
            this.rbGdJoinOutput2.Name = "rbGdJoinOutput2";
            this.rbGdJoinOutput2.TabStop = true;
            this.rbGdJoinOutput2.UseVisualStyleBackColor = true;
            this.rbGdJoinOutput2.CheckedChanged += new System.EventHandler(this.rbGdJoinOutput2_CheckedChanged);
            // 
            // rbGdJoinOutput2Wait
            // 
            resources.ApplyResources(this.rbGdJoinOutput2Wait, "rbGdJoinOutput2Wait");
            this.rbGdJoinOutput2Wait.Name = "rbGdJoinOutput2Wait";
            this.rbGdJoinOutput2Wait.TabStop = true;
            this.rbGdJoinOutput2Wait.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.numGdJoinOutput2Wait);
            this.flowLayoutPanel4.Controls.Add(this.lbGdJoinOutput2Wait);
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // numGdJoinOutput2Wait
            // 
            resources.ApplyResources(this.numGdJoinOutput2Wait, "numGdJoinOutput2Wait");
            this.numGdJoinOutput2Wait.Name = "numGdJoinOutput2Wait";
            // 
            // lbGdJoinOutput2Wait
            // 
            resources.ApplyResources(this.lbGdJoinOutput2Wait, "lbGdJoinOutput2Wait");
            this.lbGdJoinOutput2Wait.Name = "lbGdJoinOutput2Wait";
            // 
            // lbGdJoinOutput2Wait2
            // 
            resources.ApplyResources(this.lbGdJoinOutput2Wait2, "lbGdJoinOutput2Wait2");
            this.lbGdJoinOutput2Wait2.Name = "lbGdJoinOutput2Wait2";
            // 
            // Gd30v2InputsOutputs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabGD30v2InOutControl);
            this.Name = "Gd30v2InputsOutputs";
            grpGdAnalogInput1.ResumeLayout(false);
            grpGdAnalogInput1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAnalogInput1ThNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th1Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th2Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th3Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput1Th4Size)).EndInit();
            this.tabGD30v2InOutControl.ResumeLayout(false);
            this.tabGd30v2Input.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input1Sn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input2Sn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input3Sn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input4Sn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input5Sn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input6Sn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input7Sn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbGd30v2Input8Sn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input1Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input2Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input3Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input4Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input5Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input6Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input7Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Input8Delay)).EndInit();
            this.tabGd30v2Zone.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Part1OutputTime)).EndInit();
            this.groupBox17.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numGd30v2Part2OutputTime)).EndInit();
            this.tabGd30v2AnalogInput.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAnalogInput2ThNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th1Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th2Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th3Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGdAnalogInput2Th4Size)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tabGd30v2Output.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGdJoinOutput3Wait)).EndInit();
            this.groupBox20.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGdJoinOutput1Wait)).EndInit();
            this.groupBox21.ResumeLayout(false);
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGdJoinOutput2Wait)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabGD30v2InOutControl;
        private System.Windows.Forms.TabPage tabGd30v2Input;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cmbGd30v2Input1Type;
        private System.Windows.Forms.ComboBox cmbGd30v2Input2Type;
        private System.Windows.Forms.ComboBox cmbGd30v2Input3Type;
        private System.Windows.Forms.ComboBox cmbGd30v2Input4Type;
        private System.Windows.Forms.ComboBox cmbGd30v2Input5Type;
        private System.Windows.Forms.ComboBox cmbGd30v2Input6Type;
        private System.Windows.Forms.ComboBox cmbGd30v2Input7Type;
        private System.Windows.Forms.ComboBox cmbGd30v2Input8Type;
        private System.Windows.Forms.NumericUpDown nbGd30v2Input1Sn;
        private System.Windows.Forms.NumericUpDown nbGd30v2Input2Sn;
        private System.Windows.Forms.NumericUpDown nbGd30v2Input3Sn;
        private System.Windows.Forms.NumericUpDown nbGd30v2Input4Sn;
        private System.Windows.Forms.NumericUpDown nbGd30v2Input5Sn;
        private System.Windows.Forms.NumericUpDown nbGd30v2Input6Sn;
        private System.Windows.Forms.NumericUpDown nbGd30v2Input7Sn;
        private System.Windows.Forms.NumericUpDown nbGd30v2Input8Sn;
        private System.Windows.Forms.TabPage tabGd30v2Zone;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown numGd30v2Part1OutputTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.CheckedListBox cblGdPart1Inputs;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.CheckedListBox cblGdPart2Inputs;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.NumericUpDown numGd30v2Part2OutputTime;
        private System.Windows.Forms.TabPage tabGd30v2AnalogInput;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label lbThLv1;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.NumericUpDown numAnalogInput1ThNum;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput1Th1;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput1Th2;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput1Th3;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput1Th4;
        private System.Windows.Forms.ComboBox cmbAnalogInput1Th1;
        private System.Windows.Forms.ComboBox cmbAnalogInput1Th2;
        private System.Windows.Forms.ComboBox cmbAnalogInput1Th3;
        private System.Windows.Forms.ComboBox cmbAnalogInput1Th4;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput1Th1Size;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput1Th2Size;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput1Th3Size;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput1Th4Size;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label lbThLv2;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.NumericUpDown numAnalogInput2ThNum;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput2Th1;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput2Th2;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput2Th3;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput2Th4;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput2Th1Size;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput2Th2Size;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput2Th3Size;
        private System.Windows.Forms.NumericUpDown numGdAnalogInput2Th4Size;
        private System.Windows.Forms.ComboBox cmbAnalogInput2Th1;
        private System.Windows.Forms.ComboBox cmbAnalogInput2Th2;
        private System.Windows.Forms.ComboBox cmbAnalogInput2Th3;
        private System.Windows.Forms.ComboBox cmbAnalogInput2Th4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox cmbGdAnalogInputMode;
        private System.Windows.Forms.TabPage tabGd30v2Output;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.CheckedListBox clbGdJoinOutput1;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.RadioButton rbGdJoinOutput1;
        private System.Windows.Forms.RadioButton rbGdJoinOutput1Wait;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.NumericUpDown numGdJoinOutput1Wait;
        private System.Windows.Forms.Label lbGdJoinOutput1Wait;
        private System.Windows.Forms.Label lbGdJoinOutput1Wait2;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.CheckedListBox clbGdJoinOutput2;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.RadioButton rbGdJoinOutput2;
        private System.Windows.Forms.RadioButton rbGdJoinOutput2Wait;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.NumericUpDown numGdJoinOutput2Wait;
        private System.Windows.Forms.Label lbGdJoinOutput2Wait;
        private System.Windows.Forms.Label lbGdJoinOutput2Wait2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbGd30v2Input1DelayType;
        private System.Windows.Forms.ComboBox cmbGd30v2Input2DelayType;
        private System.Windows.Forms.ComboBox cmbGd30v2Input3DelayType;
        private System.Windows.Forms.ComboBox cmbGd30v2Input4DelayType;
        private System.Windows.Forms.ComboBox cmbGd30v2Input5DelayType;
        private System.Windows.Forms.ComboBox cmbGd30v2Input6DelayType;
        private System.Windows.Forms.ComboBox cmbGd30v2Input7DelayType;
        private System.Windows.Forms.ComboBox cmbGd30v2Input8DelayType;
        private System.Windows.Forms.NumericUpDown numGd30v2Input1Delay;
        private System.Windows.Forms.NumericUpDown numGd30v2Input2Delay;
        private System.Windows.Forms.NumericUpDown numGd30v2Input3Delay;
        private System.Windows.Forms.NumericUpDown numGd30v2Input4Delay;
        private System.Windows.Forms.NumericUpDown numGd30v2Input5Delay;
        private System.Windows.Forms.NumericUpDown numGd30v2Input6Delay;
        private System.Windows.Forms.NumericUpDown numGd30v2Input7Delay;
        private System.Windows.Forms.NumericUpDown numGd30v2Input8Delay;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox clbGdJoinOutput3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.RadioButton rbGdJoinOutput3;
        private System.Windows.Forms.RadioButton rbGdJoinOutput3Wait;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.NumericUpDown numGdJoinOutput3Wait;
        private System.Windows.Forms.Label lbGdJoinOutput3Wait;
        private System.Windows.Forms.Label lbGdJoinOutput3Wait2;
    }
}
