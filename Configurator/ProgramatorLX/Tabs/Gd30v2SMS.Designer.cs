namespace ProgramatorLX.Tabs
{
    partial class Gd30v2SMS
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gd30v2SMS));
            this.tabGD30v2SMSControl = new System.Windows.Forms.TabControl();
            this.tabGD30v2SMSContent = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.txtGd30v2SMSInput4 = new System.Windows.Forms.TextBox();
            this.txtGd30v2SMSInput3 = new System.Windows.Forms.TextBox();
            this.txtGd30v2SMSInput2 = new System.Windows.Forms.TextBox();
            this.txtGd30v2SMSInput1 = new System.Windows.Forms.TextBox();
            this.txtGd30v2SMSTest = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtGd30v2SMSTamper = new System.Windows.Forms.TextBox();
            this.txtGd30v2SMSInput5 = new System.Windows.Forms.TextBox();
            this.txtGd30v2SMSInput6 = new System.Windows.Forms.TextBox();
            this.txtGd30v2SMSInput7 = new System.Windows.Forms.TextBox();
            this.txtGd30v2SMSInput8 = new System.Windows.Forms.TextBox();
            this.txtGd30v2SMSPart1 = new System.Windows.Forms.TextBox();
            this.txtGd30v2SMSPart2 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tabGD30v2SMSForwarding = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btnGd30v2DelSmsFw = new System.Windows.Forms.Button();
            this.btnGd30v2DelAllSmsFw = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dgvGD30v2SMSFw = new System.Windows.Forms.DataGridView();
            this.smsFwLP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.smsfwSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.smsfwRec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btnGd30v2AddSmsFw = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtGD30v2SmsFwNum = new System.Windows.Forms.TextBox();
            this.txtGD30v2SmsFwRec = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabGD30v2SMSControl.SuspendLayout();
            this.tabGD30v2SMSContent.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabGD30v2SMSForwarding.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGD30v2SMSFw)).BeginInit();
            this.panel6.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabGD30v2SMSControl
            // 
            this.tabGD30v2SMSControl.Controls.Add(this.tabGD30v2SMSContent);
            this.tabGD30v2SMSControl.Controls.Add(this.tabGD30v2SMSForwarding);
            resources.ApplyResources(this.tabGD30v2SMSControl, "tabGD30v2SMSControl");
            this.tabGD30v2SMSControl.Name = "tabGD30v2SMSControl";
            this.tabGD30v2SMSControl.SelectedIndex = 0;
            // 
            // tabGD30v2SMSContent
            // 
            this.tabGD30v2SMSContent.Controls.Add(this.panel9);
            this.tabGD30v2SMSContent.Controls.Add(this.label28);
            resources.ApplyResources(this.tabGD30v2SMSContent, "tabGD30v2SMSContent");
            this.tabGD30v2SMSContent.Name = "tabGD30v2SMSContent";
            this.tabGD30v2SMSContent.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSInput4, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSInput3, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSInput2, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSInput1, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSTest, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label26, 0, 10);
            this.tableLayoutPanel4.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label15, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label17, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label19, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.label20, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.label21, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.label22, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.label23, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.label24, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.label25, 0, 9);
            this.tableLayoutPanel4.Controls.Add(this.label27, 0, 11);
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSTamper, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSInput5, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSInput6, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSInput7, 1, 8);
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSInput8, 1, 9);
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSPart1, 1, 10);
            this.tableLayoutPanel4.Controls.Add(this.txtGd30v2SMSPart2, 1, 11);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // txtGd30v2SMSInput4
            // 
            resources.ApplyResources(this.txtGd30v2SMSInput4, "txtGd30v2SMSInput4");
            this.txtGd30v2SMSInput4.Name = "txtGd30v2SMSInput4";
            this.txtGd30v2SMSInput4.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // txtGd30v2SMSInput3
            // 
            resources.ApplyResources(this.txtGd30v2SMSInput3, "txtGd30v2SMSInput3");
            this.txtGd30v2SMSInput3.Name = "txtGd30v2SMSInput3";
            this.txtGd30v2SMSInput3.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // txtGd30v2SMSInput2
            // 
            resources.ApplyResources(this.txtGd30v2SMSInput2, "txtGd30v2SMSInput2");
            this.txtGd30v2SMSInput2.Name = "txtGd30v2SMSInput2";
            this.txtGd30v2SMSInput2.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // txtGd30v2SMSInput1
            // 
            resources.ApplyResources(this.txtGd30v2SMSInput1, "txtGd30v2SMSInput1");
            this.txtGd30v2SMSInput1.Name = "txtGd30v2SMSInput1";
            this.txtGd30v2SMSInput1.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // txtGd30v2SMSTest
            // 
            resources.ApplyResources(this.txtGd30v2SMSTest, "txtGd30v2SMSTest");
            this.txtGd30v2SMSTest.Name = "txtGd30v2SMSTest";
            this.txtGd30v2SMSTest.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // txtGd30v2SMSTamper
            // 
            resources.ApplyResources(this.txtGd30v2SMSTamper, "txtGd30v2SMSTamper");
            this.txtGd30v2SMSTamper.Name = "txtGd30v2SMSTamper";
            this.txtGd30v2SMSTamper.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // txtGd30v2SMSInput5
            // 
            resources.ApplyResources(this.txtGd30v2SMSInput5, "txtGd30v2SMSInput5");
            this.txtGd30v2SMSInput5.Name = "txtGd30v2SMSInput5";
            this.txtGd30v2SMSInput5.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // txtGd30v2SMSInput6
            // 
            resources.ApplyResources(this.txtGd30v2SMSInput6, "txtGd30v2SMSInput6");
            this.txtGd30v2SMSInput6.Name = "txtGd30v2SMSInput6";
            this.txtGd30v2SMSInput6.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // txtGd30v2SMSInput7
            // 
            resources.ApplyResources(this.txtGd30v2SMSInput7, "txtGd30v2SMSInput7");
            this.txtGd30v2SMSInput7.Name = "txtGd30v2SMSInput7";
            this.txtGd30v2SMSInput7.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // txtGd30v2SMSInput8
            // 
            resources.ApplyResources(this.txtGd30v2SMSInput8, "txtGd30v2SMSInput8");
            this.txtGd30v2SMSInput8.Name = "txtGd30v2SMSInput8";
            this.txtGd30v2SMSInput8.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // txtGd30v2SMSPart1
            // 
            resources.ApplyResources(this.txtGd30v2SMSPart1, "txtGd30v2SMSPart1");
            this.txtGd30v2SMSPart1.Name = "txtGd30v2SMSPart1";
            this.txtGd30v2SMSPart1.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // txtGd30v2SMSPart2
            // 
            resources.ApplyResources(this.txtGd30v2SMSPart2, "txtGd30v2SMSPart2");
            this.txtGd30v2SMSPart2.Name = "txtGd30v2SMSPart2";
            this.txtGd30v2SMSPart2.TextChanged += new System.EventHandler(this.StripToAscii);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // tabGD30v2SMSForwarding
            // 
            this.tabGD30v2SMSForwarding.Controls.Add(this.panel5);
            resources.ApplyResources(this.tabGD30v2SMSForwarding, "tabGD30v2SMSForwarding");
            this.tabGD30v2SMSForwarding.Name = "tabGD30v2SMSForwarding";
            this.tabGD30v2SMSForwarding.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.label29);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.btnGd30v2DelSmsFw, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnGd30v2DelAllSmsFw, 2, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // btnGd30v2DelSmsFw
            // 
            resources.ApplyResources(this.btnGd30v2DelSmsFw, "btnGd30v2DelSmsFw");
            this.btnGd30v2DelSmsFw.Name = "btnGd30v2DelSmsFw";
            this.btnGd30v2DelSmsFw.UseVisualStyleBackColor = true;
            this.btnGd30v2DelSmsFw.Click += new System.EventHandler(this.btnGd30v2DelSmsFw_Click);
            // 
            // btnGd30v2DelAllSmsFw
            // 
            resources.ApplyResources(this.btnGd30v2DelAllSmsFw, "btnGd30v2DelAllSmsFw");
            this.btnGd30v2DelAllSmsFw.Name = "btnGd30v2DelAllSmsFw";
            this.btnGd30v2DelAllSmsFw.UseVisualStyleBackColor = true;
            this.btnGd30v2DelAllSmsFw.Click += new System.EventHandler(this.btnGd30v2DelAllSmsFw_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dgvGD30v2SMSFw);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // dgvGD30v2SMSFw
            // 
            this.dgvGD30v2SMSFw.AllowUserToAddRows = false;
            this.dgvGD30v2SMSFw.AllowUserToDeleteRows = false;
            this.dgvGD30v2SMSFw.AllowUserToResizeRows = false;
            this.dgvGD30v2SMSFw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGD30v2SMSFw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.smsFwLP,
            this.smsfwSender,
            this.smsfwRec});
            resources.ApplyResources(this.dgvGD30v2SMSFw, "dgvGD30v2SMSFw");
            this.dgvGD30v2SMSFw.MultiSelect = false;
            this.dgvGD30v2SMSFw.Name = "dgvGD30v2SMSFw";
            this.dgvGD30v2SMSFw.ReadOnly = true;
            this.dgvGD30v2SMSFw.RowHeadersVisible = false;
            this.dgvGD30v2SMSFw.RowTemplate.Height = 24;
            this.dgvGD30v2SMSFw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGD30v2SMSFw.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGD30v2SMSFw_CellEnter);
            this.dgvGD30v2SMSFw.SelectionChanged += new System.EventHandler(this.dgvGD30v2SMSFw_SelectionChanged);
            // 
            // smsFwLP
            // 
            resources.ApplyResources(this.smsFwLP, "smsFwLP");
            this.smsFwLP.Name = "smsFwLP";
            this.smsFwLP.ReadOnly = true;
            // 
            // smsfwSender
            // 
            this.smsfwSender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.smsfwSender, "smsfwSender");
            this.smsfwSender.Name = "smsfwSender";
            this.smsfwSender.ReadOnly = true;
            // 
            // smsfwRec
            // 
            this.smsfwRec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.smsfwRec, "smsfwRec");
            this.smsfwRec.Name = "smsfwRec";
            this.smsfwRec.ReadOnly = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.btnGd30v2AddSmsFw, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.label30, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label31, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.txtGD30v2SmsFwNum, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.txtGD30v2SmsFwRec, 1, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // btnGd30v2AddSmsFw
            // 
            resources.ApplyResources(this.btnGd30v2AddSmsFw, "btnGd30v2AddSmsFw");
            this.btnGd30v2AddSmsFw.Name = "btnGd30v2AddSmsFw";
            this.btnGd30v2AddSmsFw.UseVisualStyleBackColor = true;
            this.btnGd30v2AddSmsFw.Click += new System.EventHandler(this.btnGd30v2AddSmsFw_Click);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // txtGD30v2SmsFwNum
            // 
            resources.ApplyResources(this.txtGD30v2SmsFwNum, "txtGD30v2SmsFwNum");
            this.txtGD30v2SmsFwNum.Name = "txtGD30v2SmsFwNum";
            this.txtGD30v2SmsFwNum.TextChanged += new System.EventHandler(this.PhoneNum_TextChanged);
            // 
            // txtGD30v2SmsFwRec
            // 
            resources.ApplyResources(this.txtGD30v2SmsFwRec, "txtGD30v2SmsFwRec");
            this.txtGD30v2SmsFwRec.Name = "txtGD30v2SmsFwRec";
            this.txtGD30v2SmsFwRec.TextChanged += new System.EventHandler(this.PhoneNum_TextChanged);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // Gd30v2SMS
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabGD30v2SMSControl);
            this.Name = "Gd30v2SMS";
            this.tabGD30v2SMSControl.ResumeLayout(false);
            this.tabGD30v2SMSContent.ResumeLayout(false);
            this.tabGD30v2SMSContent.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tabGD30v2SMSForwarding.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGD30v2SMSFw)).EndInit();
            this.panel6.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabGD30v2SMSControl;
        private System.Windows.Forms.TabPage tabGD30v2SMSContent;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox txtGd30v2SMSInput4;
        private System.Windows.Forms.TextBox txtGd30v2SMSInput3;
        private System.Windows.Forms.TextBox txtGd30v2SMSInput2;
        private System.Windows.Forms.TextBox txtGd30v2SMSInput1;
        private System.Windows.Forms.TextBox txtGd30v2SMSTest;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtGd30v2SMSTamper;
        private System.Windows.Forms.TextBox txtGd30v2SMSInput5;
        private System.Windows.Forms.TextBox txtGd30v2SMSInput6;
        private System.Windows.Forms.TextBox txtGd30v2SMSInput7;
        private System.Windows.Forms.TextBox txtGd30v2SMSInput8;
        private System.Windows.Forms.TextBox txtGd30v2SMSPart1;
        private System.Windows.Forms.TextBox txtGd30v2SMSPart2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TabPage tabGD30v2SMSForwarding;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button btnGd30v2DelSmsFw;
        private System.Windows.Forms.Button btnGd30v2DelAllSmsFw;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.DataGridView dgvGD30v2SMSFw;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button btnGd30v2AddSmsFw;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtGD30v2SmsFwNum;
        private System.Windows.Forms.TextBox txtGD30v2SmsFwRec;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn smsFwLP;
        private System.Windows.Forms.DataGridViewTextBoxColumn smsfwSender;
        private System.Windows.Forms.DataGridViewTextBoxColumn smsfwRec;
    }
}
