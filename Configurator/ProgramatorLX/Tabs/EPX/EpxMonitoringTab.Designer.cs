using System;

namespace ProgramatorLX.Tabs.EPX {
    partial class EpxMonitoringTab {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EpxMonitoringTab));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_EpxMonitoring = new System.Windows.Forms.DataGridView();
            this.col_Event = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_EthStart = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_EthEnd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_GprsStart = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_GprsEnd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_SmsStart = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_SmsEnd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_SkipState = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.button_SkipInvert = new System.Windows.Forms.Button();
            this.button_SkipClear = new System.Windows.Forms.Button();
            this.button_GprsToEth = new System.Windows.Forms.Button();
            this.button_GprsToSms = new System.Windows.Forms.Button();
            this.button_EthToGprs = new System.Windows.Forms.Button();
            this.button_SmsToGprs = new System.Windows.Forms.Button();
            this.num_PowerLoss = new System.Windows.Forms.NumericUpDown();
            this.lbl_seconds = new System.Windows.Forms.Label();
            this.lbl_PowerLoss = new System.Windows.Forms.Label();
            this.chk_PowerVoltageSleep = new System.Windows.Forms.CheckBox();
            this.num_PowerVoltageSleep = new System.Windows.Forms.NumericUpDown();
            this.lbl_volts = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cgb_Eth = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.button_EthClear = new System.Windows.Forms.Button();
            this.button_EthInvert = new System.Windows.Forms.Button();
            this.cgb_Gprs = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.button_GprsClear = new System.Windows.Forms.Button();
            this.button_GprsInvert = new System.Windows.Forms.Button();
            this.cgb_Sms = new ProgramatorLX.Forms.Controls.CustomGroupBoxEx();
            this.button_SmsClear = new System.Windows.Forms.Button();
            this.button_SmsInvert = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_EpxMonitoring)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PowerLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PowerVoltageSleep)).BeginInit();
            this.cgb_Eth.SuspendLayout();
            this.cgb_Gprs.SuspendLayout();
            this.cgb_Sms.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_EpxMonitoring
            // 
            this.dgv_EpxMonitoring.AllowUserToAddRows = false;
            this.dgv_EpxMonitoring.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgv_EpxMonitoring, "dgv_EpxMonitoring");
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_EpxMonitoring.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_EpxMonitoring.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_EpxMonitoring.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Event,
            this.col_EthStart,
            this.col_EthEnd,
            this.col_GprsStart,
            this.col_GprsEnd,
            this.col_SmsStart,
            this.col_SmsEnd,
            this.col_SkipState});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_EpxMonitoring.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_EpxMonitoring.MultiSelect = false;
            this.dgv_EpxMonitoring.Name = "dgv_EpxMonitoring";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_EpxMonitoring.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_EpxMonitoring.RowHeadersVisible = false;
            this.dgv_EpxMonitoring.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_EpxMonitoring.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_EpxMonitoring.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv_EpxMonitoring_CellPainting);
            // 
            // col_Event
            // 
            this.col_Event.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.col_Event, "col_Event");
            this.col_Event.Name = "col_Event";
            this.col_Event.ReadOnly = true;
            this.col_Event.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_Event.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_EthStart
            // 
            this.col_EthStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.col_EthStart, "col_EthStart");
            this.col_EthStart.Name = "col_EthStart";
            this.col_EthStart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // col_EthEnd
            // 
            this.col_EthEnd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.col_EthEnd, "col_EthEnd");
            this.col_EthEnd.Name = "col_EthEnd";
            this.col_EthEnd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // col_GprsStart
            // 
            this.col_GprsStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.col_GprsStart, "col_GprsStart");
            this.col_GprsStart.Name = "col_GprsStart";
            this.col_GprsStart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // col_GprsEnd
            // 
            this.col_GprsEnd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.col_GprsEnd, "col_GprsEnd");
            this.col_GprsEnd.Name = "col_GprsEnd";
            this.col_GprsEnd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // col_SmsStart
            // 
            this.col_SmsStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.col_SmsStart, "col_SmsStart");
            this.col_SmsStart.Name = "col_SmsStart";
            this.col_SmsStart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // col_SmsEnd
            // 
            this.col_SmsEnd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.col_SmsEnd, "col_SmsEnd");
            this.col_SmsEnd.Name = "col_SmsEnd";
            this.col_SmsEnd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // col_SkipState
            // 
            this.col_SkipState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.col_SkipState, "col_SkipState");
            this.col_SkipState.Name = "col_SkipState";
            this.col_SkipState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // button_SkipInvert
            // 
            resources.ApplyResources(this.button_SkipInvert, "button_SkipInvert");
            this.button_SkipInvert.Name = "button_SkipInvert";
            this.button_SkipInvert.UseVisualStyleBackColor = true;
            this.button_SkipInvert.Click += new System.EventHandler(this.button_SkipInvert_Click);
            // 
            // button_SkipClear
            // 
            resources.ApplyResources(this.button_SkipClear, "button_SkipClear");
            this.button_SkipClear.Name = "button_SkipClear";
            this.button_SkipClear.UseVisualStyleBackColor = true;
            this.button_SkipClear.Click += new System.EventHandler(this.button_SkipClear_Click);
            // 
            // button_GprsToEth
            // 
            resources.ApplyResources(this.button_GprsToEth, "button_GprsToEth");
            this.button_GprsToEth.Name = "button_GprsToEth";
            this.button_GprsToEth.UseVisualStyleBackColor = true;
            this.button_GprsToEth.Click += new System.EventHandler(this.button_GprsToEth_Click);
            // 
            // button_GprsToSms
            // 
            resources.ApplyResources(this.button_GprsToSms, "button_GprsToSms");
            this.button_GprsToSms.Name = "button_GprsToSms";
            this.button_GprsToSms.UseVisualStyleBackColor = true;
            this.button_GprsToSms.Click += new System.EventHandler(this.button_GprsToSms_Click);
            // 
            // button_EthToGprs
            // 
            resources.ApplyResources(this.button_EthToGprs, "button_EthToGprs");
            this.button_EthToGprs.Name = "button_EthToGprs";
            this.button_EthToGprs.UseVisualStyleBackColor = true;
            this.button_EthToGprs.Click += new System.EventHandler(this.button_EthToGprs_Click);
            // 
            // button_SmsToGprs
            // 
            resources.ApplyResources(this.button_SmsToGprs, "button_SmsToGprs");
            this.button_SmsToGprs.Name = "button_SmsToGprs";
            this.button_SmsToGprs.UseVisualStyleBackColor = true;
            this.button_SmsToGprs.Click += new System.EventHandler(this.button_SmsToGprs_Click);
            // 
            // num_PowerLoss
            // 
            resources.ApplyResources(this.num_PowerLoss, "num_PowerLoss");
            this.num_PowerLoss.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.num_PowerLoss.Name = "num_PowerLoss";
            // 
            // lbl_seconds
            // 
            resources.ApplyResources(this.lbl_seconds, "lbl_seconds");
            this.lbl_seconds.Name = "lbl_seconds";
            // 
            // lbl_PowerLoss
            // 
            resources.ApplyResources(this.lbl_PowerLoss, "lbl_PowerLoss");
            this.lbl_PowerLoss.Name = "lbl_PowerLoss";
            // 
            // chk_PowerVoltageSleep
            // 
            resources.ApplyResources(this.chk_PowerVoltageSleep, "chk_PowerVoltageSleep");
            this.chk_PowerVoltageSleep.Name = "chk_PowerVoltageSleep";
            this.chk_PowerVoltageSleep.UseVisualStyleBackColor = true;
            this.chk_PowerVoltageSleep.CheckedChanged += new System.EventHandler(this.chk_PowerVoltageSleep_CheckedChanged);
            // 
            // num_PowerVoltageSleep
            // 
            this.num_PowerVoltageSleep.DecimalPlaces = 1;
            resources.ApplyResources(this.num_PowerVoltageSleep, "num_PowerVoltageSleep");
            this.num_PowerVoltageSleep.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_PowerVoltageSleep.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.num_PowerVoltageSleep.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.num_PowerVoltageSleep.Name = "num_PowerVoltageSleep";
            this.num_PowerVoltageSleep.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // lbl_volts
            // 
            resources.ApplyResources(this.lbl_volts, "lbl_volts");
            this.lbl_volts.Name = "lbl_volts";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn2, "dataGridViewCheckBoxColumn2");
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.ReadOnly = true;
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn3, "dataGridViewCheckBoxColumn3");
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.ReadOnly = true;
            this.dataGridViewCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn4, "dataGridViewCheckBoxColumn4");
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.ReadOnly = true;
            this.dataGridViewCheckBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn5, "dataGridViewCheckBoxColumn5");
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.ReadOnly = true;
            this.dataGridViewCheckBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn6
            // 
            this.dataGridViewCheckBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn6, "dataGridViewCheckBoxColumn6");
            this.dataGridViewCheckBoxColumn6.Name = "dataGridViewCheckBoxColumn6";
            this.dataGridViewCheckBoxColumn6.ReadOnly = true;
            this.dataGridViewCheckBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewCheckBoxColumn7
            // 
            this.dataGridViewCheckBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn7, "dataGridViewCheckBoxColumn7");
            this.dataGridViewCheckBoxColumn7.Name = "dataGridViewCheckBoxColumn7";
            this.dataGridViewCheckBoxColumn7.ReadOnly = true;
            this.dataGridViewCheckBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cgb_Eth
            // 
            this.cgb_Eth.ActualBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cgb_Eth, "cgb_Eth");
            this.cgb_Eth.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Eth.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.cgb_Eth.BorderWidth = 1F;
            this.cgb_Eth.Controls.Add(this.button_EthClear);
            this.cgb_Eth.Controls.Add(this.button_EthInvert);
            this.cgb_Eth.Name = "cgb_Eth";
            this.cgb_Eth.TabStop = false;
            // 
            // button_EthClear
            // 
            resources.ApplyResources(this.button_EthClear, "button_EthClear");
            this.button_EthClear.Name = "button_EthClear";
            this.button_EthClear.UseVisualStyleBackColor = true;
            this.button_EthClear.Click += new System.EventHandler(this.button_EthClear_Click);
            // 
            // button_EthInvert
            // 
            resources.ApplyResources(this.button_EthInvert, "button_EthInvert");
            this.button_EthInvert.Name = "button_EthInvert";
            this.button_EthInvert.UseVisualStyleBackColor = true;
            this.button_EthInvert.Click += new System.EventHandler(this.button_EthInvert_Click);
            // 
            // cgb_Gprs
            // 
            this.cgb_Gprs.ActualBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cgb_Gprs, "cgb_Gprs");
            this.cgb_Gprs.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Gprs.BorderColor = System.Drawing.Color.LimeGreen;
            this.cgb_Gprs.BorderWidth = 1F;
            this.cgb_Gprs.Controls.Add(this.button_GprsClear);
            this.cgb_Gprs.Controls.Add(this.button_GprsInvert);
            this.cgb_Gprs.Name = "cgb_Gprs";
            this.cgb_Gprs.TabStop = false;
            // 
            // button_GprsClear
            // 
            resources.ApplyResources(this.button_GprsClear, "button_GprsClear");
            this.button_GprsClear.Name = "button_GprsClear";
            this.button_GprsClear.UseVisualStyleBackColor = true;
            this.button_GprsClear.Click += new System.EventHandler(this.button_GprsClear_Click);
            // 
            // button_GprsInvert
            // 
            resources.ApplyResources(this.button_GprsInvert, "button_GprsInvert");
            this.button_GprsInvert.Name = "button_GprsInvert";
            this.button_GprsInvert.UseVisualStyleBackColor = true;
            this.button_GprsInvert.Click += new System.EventHandler(this.button_GprsInvert_Click);
            // 
            // cgb_Sms
            // 
            this.cgb_Sms.ActualBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cgb_Sms, "cgb_Sms");
            this.cgb_Sms.BackColor = System.Drawing.Color.Transparent;
            this.cgb_Sms.BorderColor = System.Drawing.Color.Violet;
            this.cgb_Sms.BorderWidth = 1F;
            this.cgb_Sms.Controls.Add(this.button_SmsClear);
            this.cgb_Sms.Controls.Add(this.button_SmsInvert);
            this.cgb_Sms.Name = "cgb_Sms";
            this.cgb_Sms.TabStop = false;
            // 
            // button_SmsClear
            // 
            resources.ApplyResources(this.button_SmsClear, "button_SmsClear");
            this.button_SmsClear.Name = "button_SmsClear";
            this.button_SmsClear.UseVisualStyleBackColor = true;
            this.button_SmsClear.Click += new System.EventHandler(this.button_SmsClear_Click);
            // 
            // button_SmsInvert
            // 
            resources.ApplyResources(this.button_SmsInvert, "button_SmsInvert");
            this.button_SmsInvert.Name = "button_SmsInvert";
            this.button_SmsInvert.UseVisualStyleBackColor = true;
            this.button_SmsInvert.Click += new System.EventHandler(this.button_SmsInvert_Click);
            // 
            // EpxMonitoringTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbl_volts);
            this.Controls.Add(this.num_PowerVoltageSleep);
            this.Controls.Add(this.num_PowerLoss);
            this.Controls.Add(this.lbl_seconds);
            this.Controls.Add(this.lbl_PowerLoss);
            this.Controls.Add(this.button_SmsToGprs);
            this.Controls.Add(this.button_GprsToSms);
            this.Controls.Add(this.button_EthToGprs);
            this.Controls.Add(this.button_GprsToEth);
            this.Controls.Add(this.button_SkipClear);
            this.Controls.Add(this.dgv_EpxMonitoring);
            this.Controls.Add(this.button_SkipInvert);
            this.Controls.Add(this.cgb_Eth);
            this.Controls.Add(this.cgb_Gprs);
            this.Controls.Add(this.cgb_Sms);
            this.Controls.Add(this.chk_PowerVoltageSleep);
            this.Name = "EpxMonitoringTab";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_EpxMonitoring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PowerLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PowerVoltageSleep)).EndInit();
            this.cgb_Eth.ResumeLayout(false);
            this.cgb_Gprs.ResumeLayout(false);
            this.cgb_Sms.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataGridView dgv_EpxMonitoring;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn7;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_Eth;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_Gprs;
        private ProgramatorLX.Forms.Controls.CustomGroupBoxEx cgb_Sms;
        private System.Windows.Forms.Button button_EthClear;
        private System.Windows.Forms.Button button_EthInvert;
        private System.Windows.Forms.Button button_GprsClear;
        private System.Windows.Forms.Button button_GprsInvert;
        private System.Windows.Forms.Button button_SmsClear;
        private System.Windows.Forms.Button button_SmsInvert;
        private System.Windows.Forms.Button button_SkipInvert;
        private System.Windows.Forms.Button button_SkipClear;
        private System.Windows.Forms.Button button_GprsToEth;
        private System.Windows.Forms.Button button_GprsToSms;
        private System.Windows.Forms.Button button_EthToGprs;
        private System.Windows.Forms.Button button_SmsToGprs;
        private System.Windows.Forms.NumericUpDown num_PowerLoss;
        private System.Windows.Forms.Label lbl_seconds;
        private System.Windows.Forms.Label lbl_PowerLoss;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Event;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_EthStart;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_EthEnd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_GprsStart;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_GprsEnd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_SmsStart;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_SmsEnd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_SkipState;
        private System.Windows.Forms.CheckBox chk_PowerVoltageSleep;
        private System.Windows.Forms.NumericUpDown num_PowerVoltageSleep;
        private System.Windows.Forms.Label lbl_volts;
    }
}
