using System.Windows.Forms;

namespace ProgramatorLX.Tabs.AG {
    partial class atGPSParams {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(atGPSParams));
            this.chkArc = new System.Windows.Forms.CheckBox();
            this.chkSpeed = new System.Windows.Forms.CheckBox();
            this.chkTime = new System.Windows.Forms.CheckBox();
            this.chkDist = new System.Windows.Forms.CheckBox();
            this.lbDist = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.lbSpeed = new System.Windows.Forms.Label();
            this.lbArc = new System.Windows.Forms.Label();
            this.nuDist = new System.Windows.Forms.NumericUpDown();
            this.nuTime = new System.Windows.Forms.NumericUpDown();
            this.nuSpeed = new System.Windows.Forms.NumericUpDown();
            this.nuArc = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tab_GPSParams = new System.Windows.Forms.TabControl();
            this.tabPage_Params = new System.Windows.Forms.TabPage();
            this.nuHorizontalLimit = new System.Windows.Forms.NumericUpDown();
            this.lblHorizonatalAccuracy = new System.Windows.Forms.Label();
            this.radio_Basic = new System.Windows.Forms.RadioButton();
            this.radio_Advanced = new System.Windows.Forms.RadioButton();
            this.chkEnergy = new System.Windows.Forms.CheckBox();
            this.chkIgnoreEvtPoints = new System.Windows.Forms.CheckBox();
            this.chkIgnorePoints = new System.Windows.Forms.CheckBox();
            this.trackBar_Accuracy = new System.Windows.Forms.TrackBar();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            this.tabPage_Customize = new System.Windows.Forms.TabPage();
            this.nuDistance2 = new System.Windows.Forms.NumericUpDown();
            this.nuGamma2 = new System.Windows.Forms.NumericUpDown();
            this.nuSmax2 = new System.Windows.Forms.NumericUpDown();
            this.nuDistance1 = new System.Windows.Forms.NumericUpDown();
            this.nuGamma1 = new System.Windows.Forms.NumericUpDown();
            this.nuSmax1 = new System.Windows.Forms.NumericUpDown();
            this.nuDistance0 = new System.Windows.Forms.NumericUpDown();
            this.nuGamma0 = new System.Windows.Forms.NumericUpDown();
            this.nuSmax0 = new System.Windows.Forms.NumericUpDown();
            this.nuAlfa = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuDist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuArc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuTime)).BeginInit();
            this.tab_GPSParams.SuspendLayout();
            this.tabPage_Params.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuHorizontalLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Accuracy)).BeginInit();
            this.tabPage_Customize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuDistance2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuGamma2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSmax2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDistance1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuGamma1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSmax1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDistance0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuGamma0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSmax0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAlfa)).BeginInit();
            this.SuspendLayout();
            // 
            // chkArc
            // 
            resources.ApplyResources(this.chkArc, "chkArc");
            this.chkArc.Name = "chkArc";
            this.chkArc.UseVisualStyleBackColor = true;
            this.chkArc.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkSpeed
            // 
            resources.ApplyResources(this.chkSpeed, "chkSpeed");
            this.chkSpeed.Name = "chkSpeed";
            this.chkSpeed.UseVisualStyleBackColor = true;
            this.chkSpeed.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkTime
            // 
            resources.ApplyResources(this.chkTime, "chkTime");
            this.chkTime.Name = "chkTime";
            this.chkTime.UseVisualStyleBackColor = true;
            this.chkTime.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkDist
            // 
            resources.ApplyResources(this.chkDist, "chkDist");
            this.chkDist.Name = "chkDist";
            this.chkDist.UseVisualStyleBackColor = true;
            this.chkDist.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // lbDist
            // 
            resources.ApplyResources(this.lbDist, "lbDist");
            this.lbDist.Name = "lbDist";
            // 
            // lbTime
            // 
            resources.ApplyResources(this.lbTime, "lbTime");
            this.lbTime.Name = "lbTime";
            // 
            // lbSpeed
            // 
            resources.ApplyResources(this.lbSpeed, "lbSpeed");
            this.lbSpeed.Name = "lbSpeed";
            // 
            // lbArc
            // 
            resources.ApplyResources(this.lbArc, "lbArc");
            this.lbArc.Name = "lbArc";
            // 
            // nuDist
            // 
            resources.ApplyResources(this.nuDist, "nuDist");
            this.nuDist.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nuDist.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuDist.Name = "nuDist";
            this.nuDist.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nuTime
            // 
            resources.ApplyResources(this.nuTime, "nuTime");
            this.nuTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nuTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuTime.Name = "nuTime";
            this.nuTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nuSpeed
            // 
            resources.ApplyResources(this.nuSpeed, "nuSpeed");
            this.nuSpeed.Name = "nuSpeed";
            // 
            // nuArc
            // 
            resources.ApplyResources(this.nuArc, "nuArc");
            this.nuArc.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
            this.nuArc.Name = "nuArc";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.chkArc, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkSpeed, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkDist, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbDist, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbSpeed, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbArc, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.nuDist, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.nuSpeed, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.nuArc, 1, 3);
            this.tableLayoutPanel1.Controls.Add(label1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tab_GPSParams
            // 
            this.tab_GPSParams.Controls.Add(this.tabPage_Params);
            this.tab_GPSParams.Controls.Add(this.tabPage_Customize);
            resources.ApplyResources(this.tab_GPSParams, "tab_GPSParams");
            this.tab_GPSParams.Name = "tab_GPSParams";
            this.tab_GPSParams.SelectedIndex = 0;
            // 
            // tabPage_Params
            // 
            this.tabPage_Params.Controls.Add(this.nuHorizontalLimit);
            this.tabPage_Params.Controls.Add(this.lblHorizonatalAccuracy);
            this.tabPage_Params.Controls.Add(this.radio_Basic);
            this.tabPage_Params.Controls.Add(this.radio_Advanced);
            this.tabPage_Params.Controls.Add(this.chkEnergy);
            this.tabPage_Params.Controls.Add(this.chkIgnoreEvtPoints);
            this.tabPage_Params.Controls.Add(this.chkIgnorePoints);
            this.tabPage_Params.Controls.Add(this.trackBar_Accuracy);
            this.tabPage_Params.Controls.Add(label9);
            this.tabPage_Params.Controls.Add(label8);
            this.tabPage_Params.Controls.Add(label7);
            this.tabPage_Params.Controls.Add(label11);
            this.tabPage_Params.Controls.Add(label3);
            this.tabPage_Params.Controls.Add(label2);
            this.tabPage_Params.Controls.Add(this.lbTime);
            this.tabPage_Params.Controls.Add(this.tableLayoutPanel1);
            this.tabPage_Params.Controls.Add(this.chkTime);
            this.tabPage_Params.Controls.Add(this.nuTime);
            resources.ApplyResources(this.tabPage_Params, "tabPage_Params");
            this.tabPage_Params.Name = "tabPage_Params";
            this.tabPage_Params.UseVisualStyleBackColor = true;
            // 
            // nuHorizontalLimit
            // 
            resources.ApplyResources(this.nuHorizontalLimit, "nuHorizontalLimit");
            this.nuHorizontalLimit.Name = "nuHorizontalLimit";
            // 
            // lblHorizonatalAccuracy
            // 
            resources.ApplyResources(this.lblHorizonatalAccuracy, "lblHorizonatalAccuracy");
            this.lblHorizonatalAccuracy.Name = "lblHorizonatalAccuracy";
            // 
            // radio_Basic
            // 
            resources.ApplyResources(this.radio_Basic, "radio_Basic");
            this.radio_Basic.Checked = true;
            this.radio_Basic.Name = "radio_Basic";
            this.radio_Basic.TabStop = true;
            this.radio_Basic.UseVisualStyleBackColor = true;
            this.radio_Basic.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radio_Advanced
            // 
            resources.ApplyResources(this.radio_Advanced, "radio_Advanced");
            this.radio_Advanced.Name = "radio_Advanced";
            this.radio_Advanced.UseVisualStyleBackColor = true;
            this.radio_Advanced.CheckedChanged += new System.EventHandler(this.radio_Advanced_CheckedChanged);
            // 
            // chkEnergy
            // 
            resources.ApplyResources(this.chkEnergy, "chkEnergy");
            this.chkEnergy.Name = "chkEnergy";
            this.chkEnergy.UseVisualStyleBackColor = true;
            this.chkEnergy.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkIgnoreEvtPoints
            // 
            resources.ApplyResources(this.chkIgnoreEvtPoints, "chkIgnoreEvtPoints");
            this.chkIgnoreEvtPoints.Name = "chkIgnoreEvtPoints";
            this.chkIgnoreEvtPoints.UseVisualStyleBackColor = true;
            this.chkIgnoreEvtPoints.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkIgnorePoints
            // 
            resources.ApplyResources(this.chkIgnorePoints, "chkIgnorePoints");
            this.chkIgnorePoints.Name = "chkIgnorePoints";
            this.chkIgnorePoints.UseVisualStyleBackColor = true;
            this.chkIgnorePoints.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // trackBar_Accuracy
            // 
            resources.ApplyResources(this.trackBar_Accuracy, "trackBar_Accuracy");
            this.trackBar_Accuracy.BackColor = System.Drawing.Color.White;
            this.trackBar_Accuracy.Maximum = 2;
            this.trackBar_Accuracy.Name = "trackBar_Accuracy";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // tabPage_Customize
            // 
            this.tabPage_Customize.Controls.Add(this.nuDistance2);
            this.tabPage_Customize.Controls.Add(this.nuGamma2);
            this.tabPage_Customize.Controls.Add(this.nuSmax2);
            this.tabPage_Customize.Controls.Add(this.nuDistance1);
            this.tabPage_Customize.Controls.Add(this.nuGamma1);
            this.tabPage_Customize.Controls.Add(this.nuSmax1);
            this.tabPage_Customize.Controls.Add(this.nuDistance0);
            this.tabPage_Customize.Controls.Add(this.nuGamma0);
            this.tabPage_Customize.Controls.Add(this.nuSmax0);
            this.tabPage_Customize.Controls.Add(this.nuAlfa);
            this.tabPage_Customize.Controls.Add(this.label5);
            this.tabPage_Customize.Controls.Add(this.label14);
            this.tabPage_Customize.Controls.Add(this.label13);
            this.tabPage_Customize.Controls.Add(this.label12);
            this.tabPage_Customize.Controls.Add(this.label17);
            this.tabPage_Customize.Controls.Add(this.label16);
            this.tabPage_Customize.Controls.Add(this.label15);
            this.tabPage_Customize.Controls.Add(this.label4);
            resources.ApplyResources(this.tabPage_Customize, "tabPage_Customize");
            this.tabPage_Customize.Name = "tabPage_Customize";
            this.tabPage_Customize.UseVisualStyleBackColor = true;
            // 
            // nuDistance2
            // 
            resources.ApplyResources(this.nuDistance2, "nuDistance2");
            this.nuDistance2.Name = "nuDistance2";
            // 
            // nuGamma2
            // 
            resources.ApplyResources(this.nuGamma2, "nuGamma2");
            this.nuGamma2.Name = "nuGamma2";
            // 
            // nuSmax2
            // 
            resources.ApplyResources(this.nuSmax2, "nuSmax2");
            this.nuSmax2.Name = "nuSmax2";
            // 
            // nuDistance1
            // 
            resources.ApplyResources(this.nuDistance1, "nuDistance1");
            this.nuDistance1.Name = "nuDistance1";
            // 
            // nuGamma1
            // 
            resources.ApplyResources(this.nuGamma1, "nuGamma1");
            this.nuGamma1.Name = "nuGamma1";
            // 
            // nuSmax1
            // 
            resources.ApplyResources(this.nuSmax1, "nuSmax1");
            this.nuSmax1.Name = "nuSmax1";
            // 
            // nuDistance0
            // 
            resources.ApplyResources(this.nuDistance0, "nuDistance0");
            this.nuDistance0.Name = "nuDistance0";
            // 
            // nuGamma0
            // 
            resources.ApplyResources(this.nuGamma0, "nuGamma0");
            this.nuGamma0.Name = "nuGamma0";
            // 
            // nuSmax0
            // 
            resources.ApplyResources(this.nuSmax0, "nuSmax0");
            this.nuSmax0.Name = "nuSmax0";
            // 
            // nuAlfa
            // 
            resources.ApplyResources(this.nuAlfa, "nuAlfa");
            this.nuAlfa.Name = "nuAlfa";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            this.tableLayoutPanel1.SetColumnSpan(label1, 3);
            label1.Name = "label1";
            // 
            // atGPSParams
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tab_GPSParams);
            this.Name = "atGPSParams";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuDist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuArc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuTime)).EndInit();
            this.tab_GPSParams.ResumeLayout(false);
            this.tabPage_Params.ResumeLayout(false);
            this.tabPage_Params.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuHorizontalLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Accuracy)).EndInit();
            this.tabPage_Customize.ResumeLayout(false);
            this.tabPage_Customize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuDistance2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuGamma2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSmax2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDistance1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuGamma1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSmax1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDistance0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuGamma0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSmax0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAlfa)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkArc;
        private System.Windows.Forms.CheckBox chkSpeed;
        private System.Windows.Forms.CheckBox chkTime;
        private System.Windows.Forms.CheckBox chkDist;
        private System.Windows.Forms.Label lbDist;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbSpeed;
        private System.Windows.Forms.Label lbArc;
        private System.Windows.Forms.NumericUpDown nuDist;
        private System.Windows.Forms.NumericUpDown nuTime;
        private System.Windows.Forms.NumericUpDown nuSpeed;
        private System.Windows.Forms.NumericUpDown nuArc;
        private System.Windows.Forms.TabControl tab_GPSParams;
        private System.Windows.Forms.TabPage tabPage_Params;
        private System.Windows.Forms.TabPage tabPage_Customize;
        private System.Windows.Forms.TrackBar trackBar_Accuracy;
        private System.Windows.Forms.RadioButton radio_Basic;
        private System.Windows.Forms.RadioButton radio_Advanced;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nuDistance2;
        private System.Windows.Forms.NumericUpDown nuGamma2;
        private System.Windows.Forms.NumericUpDown nuSmax2;
        private System.Windows.Forms.NumericUpDown nuDistance1;
        private System.Windows.Forms.NumericUpDown nuGamma1;
        private System.Windows.Forms.NumericUpDown nuSmax1;
        private System.Windows.Forms.NumericUpDown nuDistance0;
        private System.Windows.Forms.NumericUpDown nuGamma0;
        private System.Windows.Forms.NumericUpDown nuSmax0;
        private System.Windows.Forms.NumericUpDown nuAlfa;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox chkIgnorePoints;
        private System.Windows.Forms.NumericUpDown nuHorizontalLimit;
        private System.Windows.Forms.Label lblHorizonatalAccuracy;
        private System.Windows.Forms.CheckBox chkIgnoreEvtPoints;
        private System.Windows.Forms.CheckBox chkEnergy;
    }
}
