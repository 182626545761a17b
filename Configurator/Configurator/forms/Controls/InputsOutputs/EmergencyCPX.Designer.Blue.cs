/*
 * Builds the emergency-button options panel: a table whose row 0 holds the fire, emergency and
 * panic master checkboxes, row 1 their icons, row 2 their labels, and rows 3 to 8 one output each
 * with a label, a read-only text box and three per-button checkboxes. Every control's localized
 * properties are applied from the resource manager under its own name. The three master
 * checkboxes, and the output checkboxes in rows 3 to 5, share one key handler pair for table
 * navigation. Only the master checkboxes raise CheckedChanged.
 */
using System;
using System.Windows.Forms;

namespace Configurator.Forms.Controls.InputsOutputs
{
    public partial class EmergencyCPX : UserControl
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
            // components stays null unless the designer adds components; when disposing is false
            // the call comes from the finalizer, so managed objects are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls created below.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmergencyCPX));
            this.tb_Out1 = new System.Windows.Forms.TextBox();
            this.tb_Out2 = new System.Windows.Forms.TextBox();
            this.tb_Out3 = new System.Windows.Forms.TextBox();
            this.lb_On = new System.Windows.Forms.Label();
            this.lb_Button = new System.Windows.Forms.Label();
            this.lb_Out1 = new System.Windows.Forms.Label();
            this.lb_Out2 = new System.Windows.Forms.Label();
            this.lb_Out3 = new System.Windows.Forms.Label();
            this.lb_Fire = new System.Windows.Forms.Label();
            this.lb_Emergency = new System.Windows.Forms.Label();
            this.lb_Panic = new System.Windows.Forms.Label();
            this.cb_Fire = new System.Windows.Forms.CheckBox();
            this.cb_Emergency = new System.Windows.Forms.CheckBox();
            this.cb_Panic = new System.Windows.Forms.CheckBox();
            this.cb_On1Fire = new System.Windows.Forms.CheckBox();
            this.cb_On1Emergency = new System.Windows.Forms.CheckBox();
            this.cb_On1Panic = new System.Windows.Forms.CheckBox();
            this.cb_On2Fire = new System.Windows.Forms.CheckBox();
            this.cb_On2Emergency = new System.Windows.Forms.CheckBox();
            this.cb_On2Panic = new System.Windows.Forms.CheckBox();
            this.cb_On3Fire = new System.Windows.Forms.CheckBox();
            this.cb_On3Emergency = new System.Windows.Forms.CheckBox();
            this.cb_On3Panic = new System.Windows.Forms.CheckBox();
            this.lblBistableNote = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tb_emergencyOptions = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Out4 = new System.Windows.Forms.TextBox();
            this.tb_Out5 = new System.Windows.Forms.TextBox();
            this.tb_Out6 = new System.Windows.Forms.TextBox();
            this.lb_Out4 = new System.Windows.Forms.Label();
            this.lb_Out5 = new System.Windows.Forms.Label();
            this.lb_Out6 = new System.Windows.Forms.Label();
            this.cb_On4Emergency = new System.Windows.Forms.CheckBox();
            this.cb_On5Emergency = new System.Windows.Forms.CheckBox();
            this.cb_On6Emergency = new System.Windows.Forms.CheckBox();
            this.cb_On4Fire = new System.Windows.Forms.CheckBox();
            this.cb_On5Fire = new System.Windows.Forms.CheckBox();
            this.cb_On6Fire = new System.Windows.Forms.CheckBox();
            this.cb_On4Panic = new System.Windows.Forms.CheckBox();
            this.cb_On5Panic = new System.Windows.Forms.CheckBox();
            this.cb_On6Panic = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tb_emergencyOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_Out1
            // 
            resources.ApplyResources(this.tb_Out1, "tb_Out1");
            this.tb_Out1.Name = "tb_Out1";
            this.tb_Out1.ReadOnly = true;
            // 
            // tb_Out2
            // 
            resources.ApplyResources(this.tb_Out2, "tb_Out2");
            this.tb_Out2.Name = "tb_Out2";
            this.tb_Out2.ReadOnly = true;
            // 
            // tb_Out3
            // 
            resources.ApplyResources(this.tb_Out3, "tb_Out3");
            this.tb_Out3.Name = "tb_Out3";
            this.tb_Out3.ReadOnly = true;
            // 
            // lb_On
            // 
            resources.ApplyResources(this.lb_On, "lb_On");
            this.lb_On.Name = "lb_On";
            // 
            // lb_Button
            // 
            resources.ApplyResources(this.lb_Button, "lb_Button");
            this.lb_Button.Name = "lb_Button";
            // 
            // lb_Out1
            // 
            resources.ApplyResources(this.lb_Out1, "lb_Out1");
            this.lb_Out1.Name = "lb_Out1";
            // 
            // lb_Out2
            // 
            resources.ApplyResources(this.lb_Out2, "lb_Out2");
            this.lb_Out2.Name = "lb_Out2";
            // 
            // lb_Out3
            // 
            resources.ApplyResources(this.lb_Out3, "lb_Out3");
            this.lb_Out3.Name = "lb_Out3";
            // 
            // lb_Fire
            // 
            resources.ApplyResources(this.lb_Fire, "lb_Fire");
            this.lb_Fire.Name = "lb_Fire";
            // 
            // lb_Emergency
            // 
            resources.ApplyResources(this.lb_Emergency, "lb_Emergency");
            this.lb_Emergency.Name = "lb_Emergency";
            // 
            // lb_Panic
            // 
            resources.ApplyResources(this.lb_Panic, "lb_Panic");
            this.lb_Panic.Name = "lb_Panic";
            // 
            // cb_Fire
            // 
            resources.ApplyResources(this.cb_Fire, "cb_Fire");
            this.cb_Fire.Name = "cb_Fire";
            this.cb_Fire.UseVisualStyleBackColor = true;
            this.cb_Fire.CheckedChanged += new System.EventHandler(this.cb_Fire_CheckedChanged);
            this.cb_Fire.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_Fire.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // cb_Emergency
            // 
            resources.ApplyResources(this.cb_Emergency, "cb_Emergency");
            this.cb_Emergency.Name = "cb_Emergency";
            this.cb_Emergency.UseVisualStyleBackColor = true;
            this.cb_Emergency.CheckedChanged += new System.EventHandler(this.cb_Emergency_CheckedChanged);
            this.cb_Emergency.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_Emergency.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // cb_Panic
            // 
            resources.ApplyResources(this.cb_Panic, "cb_Panic");
            this.cb_Panic.Name = "cb_Panic";
            this.cb_Panic.UseVisualStyleBackColor = true;
            this.cb_Panic.CheckedChanged += new System.EventHandler(this.cb_Panic_CheckedChanged);
            this.cb_Panic.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_Panic.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // cb_On1Fire
            // 
            resources.ApplyResources(this.cb_On1Fire, "cb_On1Fire");
            this.cb_On1Fire.Name = "cb_On1Fire";
            this.cb_On1Fire.UseVisualStyleBackColor = true;
            this.cb_On1Fire.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_On1Fire.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // cb_On1Emergency
            // 
            resources.ApplyResources(this.cb_On1Emergency, "cb_On1Emergency");
            this.cb_On1Emergency.Name = "cb_On1Emergency";
            this.cb_On1Emergency.UseVisualStyleBackColor = true;
            this.cb_On1Emergency.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_On1Emergency.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // cb_On1Panic
            // 
            resources.ApplyResources(this.cb_On1Panic, "cb_On1Panic");
            this.cb_On1Panic.Name = "cb_On1Panic";
            this.cb_On1Panic.UseVisualStyleBackColor = true;
            this.cb_On1Panic.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_On1Panic.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // cb_On2Fire
            // 
            resources.ApplyResources(this.cb_On2Fire, "cb_On2Fire");
            this.cb_On2Fire.Name = "cb_On2Fire";
            this.cb_On2Fire.UseVisualStyleBackColor = true;
            this.cb_On2Fire.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_On2Fire.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // cb_On2Emergency
            // 
            resources.ApplyResources(this.cb_On2Emergency, "cb_On2Emergency");
            this.cb_On2Emergency.Name = "cb_On2Emergency";
            this.cb_On2Emergency.UseVisualStyleBackColor = true;
            this.cb_On2Emergency.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_On2Emergency.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // cb_On2Panic
            // 
            resources.ApplyResources(this.cb_On2Panic, "cb_On2Panic");
            this.cb_On2Panic.Name = "cb_On2Panic";
            this.cb_On2Panic.UseVisualStyleBackColor = true;
            this.cb_On2Panic.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_On2Panic.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // cb_On3Fire
            // 
            resources.ApplyResources(this.cb_On3Fire, "cb_On3Fire");
            this.cb_On3Fire.Name = "cb_On3Fire";
            this.cb_On3Fire.UseVisualStyleBackColor = true;
            this.cb_On3Fire.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_On3Fire.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // cb_On3Emergency
            // 
            resources.ApplyResources(this.cb_On3Emergency, "cb_On3Emergency");
            this.cb_On3Emergency.Name = "cb_On3Emergency";
            this.cb_On3Emergency.UseVisualStyleBackColor = true;
            this.cb_On3Emergency.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_On3Emergency.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // cb_On3Panic
            // 
            resources.ApplyResources(this.cb_On3Panic, "cb_On3Panic");
            this.cb_On3Panic.Name = "cb_On3Panic";
            this.cb_On3Panic.UseVisualStyleBackColor = true;
            this.cb_On3Panic.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownTable);
            this.cb_On3Panic.PreviewKeyDown += new PreviewKeyDownEventHandler(cb_Fire_PreviewKeyDown);
            // 
            // lblBistableNote
            // 
            this.lblBistableNote.ForeColor = System.Drawing.Color.RoyalBlue;
            resources.ApplyResources(this.lblBistableNote, "lblBistableNote");
            this.lblBistableNote.Name = "lblBistableNote";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = global::Configurator.Properties.Resources.KP_panic_button;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::Configurator.Properties.Resources.KP_emergency_button;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::Configurator.Properties.Resources.KP_fire_button;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // tb_emergencyOptions
            // 
            resources.ApplyResources(this.tb_emergencyOptions, "tb_emergencyOptions");
            this.tb_emergencyOptions.Controls.Add(this.pictureBox1, 2, 1);
            this.tb_emergencyOptions.Controls.Add(this.pictureBox2, 3, 1);
            this.tb_emergencyOptions.Controls.Add(this.pictureBox3, 4, 1);
            this.tb_emergencyOptions.Controls.Add(this.cb_Fire, 2, 0);
            this.tb_emergencyOptions.Controls.Add(this.cb_Emergency, 3, 0);
            this.tb_emergencyOptions.Controls.Add(this.cb_Panic, 4, 0);
            this.tb_emergencyOptions.Controls.Add(this.lb_Panic, 4, 2);
            this.tb_emergencyOptions.Controls.Add(this.lb_Out3, 0, 5);
            this.tb_emergencyOptions.Controls.Add(this.lb_Emergency, 3, 2);
            this.tb_emergencyOptions.Controls.Add(this.lb_Out2, 0, 4);
            this.tb_emergencyOptions.Controls.Add(this.lb_Fire, 2, 2);
            this.tb_emergencyOptions.Controls.Add(this.lb_On, 1, 0);
            this.tb_emergencyOptions.Controls.Add(this.lb_Out1, 0, 3);
            this.tb_emergencyOptions.Controls.Add(this.lb_Button, 1, 1);
            this.tb_emergencyOptions.Controls.Add(this.tb_Out3, 1, 5);
            this.tb_emergencyOptions.Controls.Add(this.tb_Out2, 1, 4);
            this.tb_emergencyOptions.Controls.Add(this.tb_Out1, 1, 3);
            this.tb_emergencyOptions.Controls.Add(this.cb_On3Fire, 2, 5);
            this.tb_emergencyOptions.Controls.Add(this.cb_On3Emergency, 3, 5);
            this.tb_emergencyOptions.Controls.Add(this.cb_On3Panic, 4, 5);
            this.tb_emergencyOptions.Controls.Add(this.cb_On2Panic, 4, 4);
            this.tb_emergencyOptions.Controls.Add(this.cb_On1Panic, 4, 3);
            this.tb_emergencyOptions.Controls.Add(this.cb_On2Emergency, 3, 4);
            this.tb_emergencyOptions.Controls.Add(this.cb_On1Emergency, 3, 3);
            this.tb_emergencyOptions.Controls.Add(this.cb_On2Fire, 2, 4);
            this.tb_emergencyOptions.Controls.Add(this.cb_On1Fire, 2, 3);
            this.tb_emergencyOptions.Controls.Add(this.tb_Out4, 1, 6);
            this.tb_emergencyOptions.Controls.Add(this.tb_Out5, 1, 7);
            this.tb_emergencyOptions.Controls.Add(this.tb_Out6, 1, 8);
            this.tb_emergencyOptions.Controls.Add(this.lb_Out4, 0, 6);
            this.tb_emergencyOptions.Controls.Add(this.lb_Out5, 0, 7);
            this.tb_emergencyOptions.Controls.Add(this.lb_Out6, 0, 8);
            this.tb_emergencyOptions.Controls.Add(this.cb_On4Emergency, 3, 6);
            this.tb_emergencyOptions.Controls.Add(this.cb_On5Emergency, 3, 7);
            this.tb_emergencyOptions.Controls.Add(this.cb_On6Emergency, 3, 8);
            this.tb_emergencyOptions.Controls.Add(this.cb_On4Fire, 2, 6);
            this.tb_emergencyOptions.Controls.Add(this.cb_On5Fire, 2, 7);
            this.tb_emergencyOptions.Controls.Add(this.cb_On6Fire, 2, 8);
            this.tb_emergencyOptions.Controls.Add(this.cb_On4Panic, 4, 6);
            this.tb_emergencyOptions.Controls.Add(this.cb_On5Panic, 4, 7);
            this.tb_emergencyOptions.Controls.Add(this.cb_On6Panic, 4, 8);
            this.tb_emergencyOptions.Name = "tb_emergencyOptions";
            // 
            // tb_Out4
            // 
            resources.ApplyResources(this.tb_Out4, "tb_Out4");
            this.tb_Out4.Name = "tb_Out4";
            this.tb_Out4.ReadOnly = true;
            // 
            // tb_Out5
            // 
            resources.ApplyResources(this.tb_Out5, "tb_Out5");
            this.tb_Out5.Name = "tb_Out5";
            this.tb_Out5.ReadOnly = true;
            // 
            // tb_Out6
            // 
            resources.ApplyResources(this.tb_Out6, "tb_Out6");
            this.tb_Out6.Name = "tb_Out6";
            this.tb_Out6.ReadOnly = true;
            // 
            // lb_Out4
            // 
            resources.ApplyResources(this.lb_Out4, "lb_Out4");
            this.lb_Out4.Name = "lb_Out4";
            // 
            // lb_Out5
            // 
            resources.ApplyResources(this.lb_Out5, "lb_Out5");
            this.lb_Out5.Name = "lb_Out5";
            // 
            // lb_Out6
            // 
            resources.ApplyResources(this.lb_Out6, "lb_Out6");
            this.lb_Out6.Name = "lb_Out6";
            // 
            // cb_On4Emergency
            // 
            resources.ApplyResources(this.cb_On4Emergency, "cb_On4Emergency");
            this.cb_On4Emergency.Name = "cb_On4Emergency";
            this.cb_On4Emergency.UseVisualStyleBackColor = true;
            // 
            // cb_On5Emergency
            // 
            resources.ApplyResources(this.cb_On5Emergency, "cb_On5Emergency");
            this.cb_On5Emergency.Name = "cb_On5Emergency";
            this.cb_On5Emergency.UseVisualStyleBackColor = true;
            // 
            // cb_On6Emergency
            // 
            resources.ApplyResources(this.cb_On6Emergency, "cb_On6Emergency");
            this.cb_On6Emergency.Name = "cb_On6Emergency";
            this.cb_On6Emergency.UseVisualStyleBackColor = true;
            // 
            // cb_On4Fire
            // 
            resources.ApplyResources(this.cb_On4Fire, "cb_On4Fire");
            this.cb_On4Fire.Name = "cb_On4Fire";
            this.cb_On4Fire.UseVisualStyleBackColor = true;
            // 
            // cb_On5Fire
            // 
            resources.ApplyResources(this.cb_On5Fire, "cb_On5Fire");
            this.cb_On5Fire.Name = "cb_On5Fire";
            this.cb_On5Fire.UseVisualStyleBackColor = true;
            // 
            // cb_On6Fire
            // 
            resources.ApplyResources(this.cb_On6Fire, "cb_On6Fire");
            this.cb_On6Fire.Name = "cb_On6Fire";
            this.cb_On6Fire.UseVisualStyleBackColor = true;
            // 
            // cb_On4Panic
            // 
            resources.ApplyResources(this.cb_On4Panic, "cb_On4Panic");
            this.cb_On4Panic.Name = "cb_On4Panic";
            this.cb_On4Panic.UseVisualStyleBackColor = true;
            // 
            // cb_On5Panic
            // 
            resources.ApplyResources(this.cb_On5Panic, "cb_On5Panic");
            this.cb_On5Panic.Name = "cb_On5Panic";
            this.cb_On5Panic.UseVisualStyleBackColor = true;
            // 
            // cb_On6Panic
            // 
            resources.ApplyResources(this.cb_On6Panic, "cb_On6Panic");
            this.cb_On6Panic.Name = "cb_On6Panic";
            this.cb_On6Panic.UseVisualStyleBackColor = true;
            // 
            // EmergencyCPX
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tb_emergencyOptions);
            this.Controls.Add(this.lblBistableNote);
            this.Name = "EmergencyCPX";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tb_emergencyOptions.ResumeLayout(false);
            this.tb_emergencyOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label lb_On;
        private Label lb_Button;
        private Label lb_Out1;
        private Label lb_Out2;
        private Label lb_Out3;
        private Label lb_Fire;
        private Label lb_Emergency;
        private Label lb_Panic;
        private CheckBox cb_Fire;
        private CheckBox cb_Emergency;
        private CheckBox cb_Panic;
        private CheckBox cb_On1Fire;
        private CheckBox cb_On1Emergency;
        private CheckBox cb_On1Panic;
        private CheckBox cb_On2Fire;
        private CheckBox cb_On2Emergency;
        private CheckBox cb_On2Panic;
        private CheckBox cb_On3Fire;
        private CheckBox cb_On3Emergency;
        private CheckBox cb_On3Panic;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        /// <summary>
        /// Public, so code outside this class can reach the output text boxes.
        /// </summary>
        public TextBox tb_Out1;
        public TextBox tb_Out2;
        public TextBox tb_Out3;
        private Label lblBistableNote;
        private TableLayoutPanel tb_emergencyOptions;
        /// <summary>
        /// These text boxes sit in table rows 6 to 8, below the three fixed outputs.
        /// </summary>
        public TextBox tb_Out4;
        public TextBox tb_Out5;
        public TextBox tb_Out6;
        private Label lb_Out4;
        private Label lb_Out5;
        private Label lb_Out6;
        private CheckBox cb_On4Emergency;
        private CheckBox cb_On5Emergency;
        private CheckBox cb_On6Emergency;
        private CheckBox cb_On4Fire;
        private CheckBox cb_On5Fire;
        private CheckBox cb_On6Fire;
        private CheckBox cb_On4Panic;
        private CheckBox cb_On5Panic;
        private CheckBox cb_On6Panic;
        #endregion
    }
}
