namespace Configurator.Forms.Monitor.Controls
{
    partial class PowerGroupBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker.ColorPercentPair colorPercentPair1 = new Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker.ColorPercentPair();
            Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker.ColorPercentPair colorPercentPair2 = new Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker.ColorPercentPair();
            Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker.ColorPercentPair colorPercentPair3 = new Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker.ColorPercentPair();
            Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker.ColorPercentPair colorPercentPair4 = new Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker.ColorPercentPair();
            this.grpPower = new System.Windows.Forms.GroupBox();
            this.tlpPower = new System.Windows.Forms.TableLayoutPanel();
            this.btnCharging = new System.Windows.Forms.Button();
            this.btnCharger = new System.Windows.Forms.Button();
            this.btnPSTN = new System.Windows.Forms.Button();
            this.prgBattery2 = new Configurator.Forms.Monitor.Controls.ProgressBarGradient();
            this.btnBAT2 = new System.Windows.Forms.Button();
            this.btnBAT = new System.Windows.Forms.Button();
            this.prgDC = new Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker();
            this.btnDC = new System.Windows.Forms.Button();
            this.prgAC = new Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker();
            this.btnAC = new System.Windows.Forms.Button();
            this.prgBattery1 = new Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker();
            this.grpPower.SuspendLayout();
            this.tlpPower.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPower
            // 
            this.grpPower.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPower.Controls.Add(this.tlpPower);
            this.grpPower.Location = new System.Drawing.Point(0, 0);
            this.grpPower.Name = "grpPower";
            this.grpPower.Size = new System.Drawing.Size(364, 128);
            this.grpPower.TabIndex = 0;
            this.grpPower.TabStop = false;
            this.grpPower.Text = "Zasilanie";
            // 
            // tlpPower
            // 
            this.tlpPower.ColumnCount = 6;
            this.tlpPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpPower.Controls.Add(this.btnCharging, 5, 1);
            this.tlpPower.Controls.Add(this.btnCharger, 5, 0);
            this.tlpPower.Controls.Add(this.btnPSTN, 4, 0);
            this.tlpPower.Controls.Add(this.prgBattery2, 3, 1);
            this.tlpPower.Controls.Add(this.btnBAT2, 3, 0);
            this.tlpPower.Controls.Add(this.btnBAT, 2, 0);
            this.tlpPower.Controls.Add(this.prgDC, 1, 1);
            this.tlpPower.Controls.Add(this.btnDC, 1, 0);
            this.tlpPower.Controls.Add(this.prgAC, 0, 1);
            this.tlpPower.Controls.Add(this.btnAC, 0, 0);
            this.tlpPower.Controls.Add(this.prgBattery1, 2, 1);
            this.tlpPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPower.Location = new System.Drawing.Point(3, 16);
            this.tlpPower.Name = "tlpPower";
            this.tlpPower.RowCount = 2;
            this.tlpPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPower.Size = new System.Drawing.Size(358, 109);
            this.tlpPower.TabIndex = 1;
            // 
            // btnCharging
            // 
            this.btnCharging.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCharging.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCharging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCharging.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCharging.ForeColor = System.Drawing.Color.Black;
            this.btnCharging.Location = new System.Drawing.Point(280, 55);
            this.btnCharging.Margin = new System.Windows.Forms.Padding(10, 1, 5, 1);
            this.btnCharging.Name = "btnCharging";
            this.btnCharging.Size = new System.Drawing.Size(73, 53);
            this.btnCharging.TabIndex = 12;
            this.btnCharging.Text = "CHARGING";
            this.btnCharging.UseVisualStyleBackColor = false;
            // 
            // btnCharger
            // 
            this.btnCharger.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCharger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCharger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCharger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCharger.ForeColor = System.Drawing.Color.Black;
            this.btnCharger.Location = new System.Drawing.Point(280, 1);
            this.btnCharger.Margin = new System.Windows.Forms.Padding(10, 1, 5, 1);
            this.btnCharger.Name = "btnCharger";
            this.btnCharger.Size = new System.Drawing.Size(73, 52);
            this.btnCharger.TabIndex = 6;
            this.btnCharger.Text = "CHARGER";
            this.btnCharger.UseVisualStyleBackColor = false;
            // 
            // btnPSTN
            // 
            this.btnPSTN.BackColor = System.Drawing.Color.Red;
            this.btnPSTN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPSTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPSTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPSTN.ForeColor = System.Drawing.Color.White;
            this.btnPSTN.Location = new System.Drawing.Point(217, 1);
            this.btnPSTN.Margin = new System.Windows.Forms.Padding(1);
            this.btnPSTN.Name = "btnPSTN";
            this.btnPSTN.Size = new System.Drawing.Size(52, 52);
            this.btnPSTN.TabIndex = 5;
            this.btnPSTN.Text = "PSTN";
            this.btnPSTN.UseVisualStyleBackColor = false;
            // 
            // prgBattery2
            // 
            this.prgBattery2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.prgBattery2.BorderColor = System.Drawing.Color.DimGray;
            this.prgBattery2.BorderType = Configurator.Forms.Monitor.Controls.BorderTypes.Single;
            this.prgBattery2.ColorProgressMax = System.Drawing.Color.Lime;
            this.prgBattery2.ColorProgressMin = System.Drawing.Color.Red;
            this.prgBattery2.DisplayProgress = false;
            this.prgBattery2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgBattery2.ForeColor = System.Drawing.Color.White;
            this.prgBattery2.GradientPercent = 100;
            this.prgBattery2.GradientType = Configurator.Forms.Monitor.Controls.ProgressBarGradient.GradientTypes.FullWidthGradient;
            this.prgBattery2.Location = new System.Drawing.Point(165, 57);
            this.prgBattery2.Maximum = 100;
            this.prgBattery2.Minimum = 0;
            this.prgBattery2.Name = "prgBattery2";
            this.prgBattery2.RollBlockPercent = 20;
            this.prgBattery2.RollingType = Configurator.Forms.Monitor.Controls.RollingTypes.None;
            this.prgBattery2.RollTimer = 200;
            this.prgBattery2.Size = new System.Drawing.Size(48, 49);
            this.prgBattery2.Step = 5;
            this.prgBattery2.TabIndex = 0;
            this.prgBattery2.Text = "None";
            this.prgBattery2.TextAlign = Configurator.Forms.Monitor.Controls.TextAlignmentTypes.Center;
            this.prgBattery2.TextColorType = Configurator.Forms.Monitor.Controls.TextColorTypes.Automatic;
            this.prgBattery2.Value = 0;
            // 
            // btnBAT2
            // 
            this.btnBAT2.BackColor = System.Drawing.Color.Red;
            this.btnBAT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBAT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBAT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnBAT2.ForeColor = System.Drawing.Color.White;
            this.btnBAT2.Location = new System.Drawing.Point(163, 1);
            this.btnBAT2.Margin = new System.Windows.Forms.Padding(1);
            this.btnBAT2.Name = "btnBAT2";
            this.btnBAT2.Size = new System.Drawing.Size(52, 52);
            this.btnBAT2.TabIndex = 4;
            this.btnBAT2.Text = "BAT";
            this.btnBAT2.UseVisualStyleBackColor = false;
            // 
            // btnBAT
            // 
            this.btnBAT.BackColor = System.Drawing.Color.Red;
            this.btnBAT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBAT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnBAT.ForeColor = System.Drawing.Color.White;
            this.btnBAT.Location = new System.Drawing.Point(109, 1);
            this.btnBAT.Margin = new System.Windows.Forms.Padding(1);
            this.btnBAT.Name = "btnBAT";
            this.btnBAT.Size = new System.Drawing.Size(52, 52);
            this.btnBAT.TabIndex = 3;
            this.btnBAT.Text = "BAT";
            this.btnBAT.UseVisualStyleBackColor = false;
            // 
            // prgDC
            // 
            this.prgDC.BackColor = System.Drawing.SystemColors.Control;
            this.prgDC.BorderColor = System.Drawing.Color.Black;
            this.prgDC.BorderType = Configurator.Forms.Monitor.Controls.BorderTypes.Single;
            colorPercentPair1.Color = System.Drawing.Color.OrangeRed;
            colorPercentPair1.ColorPercent = 20;
            colorPercentPair2.Color = System.Drawing.Color.YellowGreen;
            colorPercentPair2.ColorPercent = 36;
            colorPercentPair3.Color = System.Drawing.Color.LawnGreen;
            colorPercentPair3.ColorPercent = 84;
            colorPercentPair4.Color = System.Drawing.Color.OrangeRed;
            colorPercentPair4.ColorPercent = 100;
            this.prgDC.ColorBlocksPercents = new Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker.ColorPercentPair[] {
        colorPercentPair1,
        colorPercentPair2,
        colorPercentPair3,
        colorPercentPair4};
            this.prgDC.ColorProgressMax = System.Drawing.Color.White;
            this.prgDC.ColorProgressMin = System.Drawing.Color.Blue;
            this.prgDC.DisplayProgress = false;
            this.prgDC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.prgDC.ForeColor = System.Drawing.SystemColors.Control;
            this.prgDC.Location = new System.Drawing.Point(57, 57);
            this.prgDC.Maximum = 100;
            this.prgDC.Minimum = 0;
            this.prgDC.Name = "prgDC";
            this.prgDC.NumericFormat = "##.0";
            this.prgDC.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.prgDC.RollBlockPercent = 20;
            this.prgDC.RollingType = Configurator.Forms.Monitor.Controls.RollingTypes.None;
            this.prgDC.RollTimer = 200;
            this.prgDC.ShowNumericValue = false;
            this.prgDC.Size = new System.Drawing.Size(48, 49);
            this.prgDC.Step = 5;
            this.prgDC.TabIndex = 0;
            this.prgDC.Text = "progressBarColoredBarsWithMarker1";
            this.prgDC.TextAlign = Configurator.Forms.Monitor.Controls.TextAlignmentTypes.Center;
            this.prgDC.TextColorType = Configurator.Forms.Monitor.Controls.TextColorTypes.Automatic;
            this.prgDC.UnitName = "V";
            this.prgDC.Value = 0;
            // 
            // btnDC
            // 
            this.btnDC.BackColor = System.Drawing.Color.Red;
            this.btnDC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnDC.ForeColor = System.Drawing.Color.White;
            this.btnDC.Location = new System.Drawing.Point(55, 1);
            this.btnDC.Margin = new System.Windows.Forms.Padding(1);
            this.btnDC.Name = "btnDC";
            this.btnDC.Size = new System.Drawing.Size(52, 52);
            this.btnDC.TabIndex = 2;
            this.btnDC.Text = "DC";
            this.btnDC.UseVisualStyleBackColor = false;
            // 
            // prgAC
            // 
            this.prgAC.BackColor = System.Drawing.SystemColors.Control;
            this.prgAC.BorderColor = System.Drawing.Color.Black;
            this.prgAC.BorderType = Configurator.Forms.Monitor.Controls.BorderTypes.Single;
            this.prgAC.ColorBlocksPercents = new Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker.ColorPercentPair[] {
        colorPercentPair1,
        colorPercentPair2,
        colorPercentPair3,
        colorPercentPair4};
            this.prgAC.ColorProgressMax = System.Drawing.Color.White;
            this.prgAC.ColorProgressMin = System.Drawing.Color.Blue;
            this.prgAC.DisplayProgress = false;
            this.prgAC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.prgAC.ForeColor = System.Drawing.SystemColors.Control;
            this.prgAC.Location = new System.Drawing.Point(3, 57);
            this.prgAC.Maximum = 100;
            this.prgAC.Minimum = 0;
            this.prgAC.Name = "prgAC";
            this.prgAC.NumericFormat = "##.0";
            this.prgAC.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.prgAC.RollBlockPercent = 20;
            this.prgAC.RollingType = Configurator.Forms.Monitor.Controls.RollingTypes.None;
            this.prgAC.RollTimer = 200;
            this.prgAC.ShowNumericValue = false;
            this.prgAC.Size = new System.Drawing.Size(48, 49);
            this.prgAC.Step = 5;
            this.prgAC.TabIndex = 0;
            this.prgAC.Text = "progressBarColoredBarsWithMarker1";
            this.prgAC.TextAlign = Configurator.Forms.Monitor.Controls.TextAlignmentTypes.Center;
            this.prgAC.TextColorType = Configurator.Forms.Monitor.Controls.TextColorTypes.Automatic;
            this.prgAC.UnitName = "V";
            this.prgAC.Value = 0;
            // 
            // btnAC
            // 
            this.btnAC.BackColor = System.Drawing.Color.Red;
            this.btnAC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAC.ForeColor = System.Drawing.Color.White;
            this.btnAC.Location = new System.Drawing.Point(1, 1);
            this.btnAC.Margin = new System.Windows.Forms.Padding(1);
            this.btnAC.Name = "btnAC";
            this.btnAC.Size = new System.Drawing.Size(52, 52);
            this.btnAC.TabIndex = 1;
            this.btnAC.Text = "AC";
            this.btnAC.UseVisualStyleBackColor = false;
            // 
            // prgBattery1
            // 
            this.prgBattery1.BackColor = System.Drawing.SystemColors.Control;
            this.prgBattery1.BorderColor = System.Drawing.Color.Black;
            this.prgBattery1.BorderType = Configurator.Forms.Monitor.Controls.BorderTypes.Single;
            this.prgBattery1.ColorBlocksPercents = new Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker.ColorPercentPair[] {
        colorPercentPair1,
        colorPercentPair2,
        colorPercentPair3,
        colorPercentPair4};
            this.prgBattery1.ColorProgressMax = System.Drawing.Color.White;
            this.prgBattery1.ColorProgressMin = System.Drawing.Color.Blue;
            this.prgBattery1.DisplayProgress = false;
            this.prgBattery1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgBattery1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.prgBattery1.ForeColor = System.Drawing.SystemColors.Control;
            this.prgBattery1.Location = new System.Drawing.Point(111, 57);
            this.prgBattery1.Maximum = 100;
            this.prgBattery1.Minimum = 0;
            this.prgBattery1.Name = "prgBattery";
            this.prgBattery1.NumericFormat = "##.0";
            this.prgBattery1.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.prgBattery1.RollBlockPercent = 20;
            this.prgBattery1.RollingType = Configurator.Forms.Monitor.Controls.RollingTypes.None;
            this.prgBattery1.RollTimer = 200;
            this.prgBattery1.ShowNumericValue = false;
            this.prgBattery1.Size = new System.Drawing.Size(48, 49);
            this.prgBattery1.Step = 5;
            this.prgBattery1.TabIndex = 0;
            this.prgBattery1.Text = "progressBarColoredBarsWithMarker1";
            this.prgBattery1.TextAlign = Configurator.Forms.Monitor.Controls.TextAlignmentTypes.Center;
            this.prgBattery1.TextColorType = Configurator.Forms.Monitor.Controls.TextColorTypes.Automatic;
            this.prgBattery1.UnitName = "V";
            this.prgBattery1.Value = 0;
            // 
            // PowerGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPower);
            this.Name = "PowerGroupBox";
            this.Size = new System.Drawing.Size(364, 128);
            this.grpPower.ResumeLayout(false);
            this.tlpPower.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPower;
        private System.Windows.Forms.Button btnAC;
        public System.Windows.Forms.Button btnDC;
        public Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker prgDC;
        public Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker prgBattery1;
        public Configurator.Forms.Monitor.Controls.ProgressBarColoredBarsWithMarker prgAC;
        public System.Windows.Forms.Button btnBAT;
        public System.Windows.Forms.Button btnBAT2;
        public System.Windows.Forms.Button btnPSTN;
        public System.Windows.Forms.Button btnCharger;
        public System.Windows.Forms.Button btnCharging;
        public Configurator.Forms.Monitor.Controls.ProgressBarGradient prgBattery2;
        public System.Windows.Forms.TableLayoutPanel tlpPower;
    }
}
