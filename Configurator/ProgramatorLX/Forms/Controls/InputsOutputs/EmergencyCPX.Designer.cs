namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    partial class EmergencyCPX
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
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblBistableNote = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            this.cb_Fire.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_Fire.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            // 
            // cb_Emergency
            // 
            resources.ApplyResources(this.cb_Emergency, "cb_Emergency");
            this.cb_Emergency.Name = "cb_Emergency";
            this.cb_Emergency.UseVisualStyleBackColor = true;
            this.cb_Emergency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_Emergency.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            // 
            // cb_Panic
            // 
            resources.ApplyResources(this.cb_Panic, "cb_Panic");
            this.cb_Panic.Name = "cb_Panic";
            this.cb_Panic.UseVisualStyleBackColor = true;
            this.cb_Panic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_Panic.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            // 
            // cb_On1Fire
            // 
            resources.ApplyResources(this.cb_On1Fire, "cb_On1Fire");
            this.cb_On1Fire.Name = "cb_On1Fire";
            this.cb_On1Fire.UseVisualStyleBackColor = true;
            this.cb_On1Fire.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_On1Fire.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            this.cb_On2Fire.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_On2Fire.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            this.cb_On3Fire.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_On3Fire.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            // 
            // cb_On1Emergency
            // 
            resources.ApplyResources(this.cb_On1Emergency, "cb_On1Emergency");
            this.cb_On1Emergency.Name = "cb_On1Emergency";
            this.cb_On1Emergency.UseVisualStyleBackColor = true;
            this.cb_On1Emergency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_On1Emergency.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            this.cb_On2Emergency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_On2Emergency.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            this.cb_On3Emergency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_On3Emergency.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            // 
            // cb_On1Panic
            // 
            resources.ApplyResources(this.cb_On1Panic, "cb_On1Panic");
            this.cb_On1Panic.Name = "cb_On1Panic";
            this.cb_On1Panic.UseVisualStyleBackColor = true;
            this.cb_On1Panic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_On1Panic.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            this.cb_On2Panic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_On2Panic.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            this.cb_On3Panic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cb_On3Panic.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_Fire_PreviewKeyDown);
            // 
            // cb_On2Fire
            // 
            resources.ApplyResources(this.cb_On2Fire, "cb_On2Fire");
            this.cb_On2Fire.Name = "cb_On2Fire";
            this.cb_On2Fire.UseVisualStyleBackColor = true;
            // 
            // cb_On2Emergency
            // 
            resources.ApplyResources(this.cb_On2Emergency, "cb_On2Emergency");
            this.cb_On2Emergency.Name = "cb_On2Emergency";
            this.cb_On2Emergency.UseVisualStyleBackColor = true;
            // 
            // cb_On2Panic
            // 
            resources.ApplyResources(this.cb_On2Panic, "cb_On2Panic");
            this.cb_On2Panic.Name = "cb_On2Panic";
            this.cb_On2Panic.UseVisualStyleBackColor = true;
            // 
            // cb_On3Fire
            // 
            resources.ApplyResources(this.cb_On3Fire, "cb_On3Fire");
            this.cb_On3Fire.Name = "cb_On3Fire";
            this.cb_On3Fire.UseVisualStyleBackColor = true;
            // 
            // cb_On3Emergency
            // 
            resources.ApplyResources(this.cb_On3Emergency, "cb_On3Emergency");
            this.cb_On3Emergency.Name = "cb_On3Emergency";
            this.cb_On3Emergency.UseVisualStyleBackColor = true;
            // 
            // cb_On3Panic
            // 
            resources.ApplyResources(this.cb_On3Panic, "cb_On3Panic");
            this.cb_On3Panic.Name = "cb_On3Panic";
            this.cb_On3Panic.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Configurator.Properties.Resources.KP_panic_button;
            this.pictureBox3.InitialImage = global::Configurator.Properties.Resources.KP_panic_button;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Configurator.Properties.Resources.KP_emergency_button;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Configurator.Properties.Resources.KP_fire_button;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblBistableNote
            // 
            resources.ApplyResources(this.lblBistableNote, "lblBistableNote");
            this.lblBistableNote.ForeColor = System.Drawing.Color.Red;
            this.lblBistableNote.Name = "lblBistableNote";
            // 
            // EmergencyCPX
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblBistableNote);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cb_On3Panic);
            this.Controls.Add(this.cb_On2Panic);
            this.Controls.Add(this.cb_On1Panic);
            this.Controls.Add(this.cb_Panic);
            this.Controls.Add(this.cb_On3Emergency);
            this.Controls.Add(this.cb_On2Emergency);
            this.Controls.Add(this.cb_On1Emergency);
            this.Controls.Add(this.cb_Emergency);
            this.Controls.Add(this.cb_On3Fire);
            this.Controls.Add(this.cb_On2Fire);
            this.Controls.Add(this.cb_On1Fire);
            this.Controls.Add(this.cb_Fire);
            this.Controls.Add(this.lb_Out3);
            this.Controls.Add(this.lb_Out2);
            this.Controls.Add(this.lb_Out1);
            this.Controls.Add(this.lb_Panic);
            this.Controls.Add(this.lb_Emergency);
            this.Controls.Add(this.lb_Fire);
            this.Controls.Add(this.lb_Button);
            this.Controls.Add(this.lb_On);
            this.Controls.Add(this.tb_Out3);
            this.Controls.Add(this.tb_Out2);
            this.Controls.Add(this.tb_Out1);
            this.Name = "EmergencyCPX";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_On;
        private System.Windows.Forms.Label lb_Button;
        private System.Windows.Forms.Label lb_Out1;
        private System.Windows.Forms.Label lb_Out2;
        private System.Windows.Forms.Label lb_Out3;
        private System.Windows.Forms.Label lb_Fire;
        private System.Windows.Forms.Label lb_Emergency;
        private System.Windows.Forms.Label lb_Panic;
        private System.Windows.Forms.CheckBox cb_Fire;
        private System.Windows.Forms.CheckBox cb_Emergency;
        private System.Windows.Forms.CheckBox cb_Panic;
        private System.Windows.Forms.CheckBox cb_On1Fire;
        private System.Windows.Forms.CheckBox cb_On1Emergency;
        private System.Windows.Forms.CheckBox cb_On1Panic;
        private System.Windows.Forms.CheckBox cb_On2Fire;
        private System.Windows.Forms.CheckBox cb_On2Emergency;
        private System.Windows.Forms.CheckBox cb_On2Panic;
        private System.Windows.Forms.CheckBox cb_On3Fire;
        private System.Windows.Forms.CheckBox cb_On3Emergency;
        private System.Windows.Forms.CheckBox cb_On3Panic;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.TextBox tb_Out1;
        public System.Windows.Forms.TextBox tb_Out2;
        public System.Windows.Forms.TextBox tb_Out3;
        private System.Windows.Forms.Label lblBistableNote;
    }
}
