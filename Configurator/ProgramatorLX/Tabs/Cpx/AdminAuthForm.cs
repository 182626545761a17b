/*
 * Modal password prompt that compares what the user types with the password given to the
 * constructor. The OK button, which is also the AcceptButton for Enter, sets authOK and closes
 * with DialogResult.OK whatever the outcome, so callers must read authOK afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramatorLX.Tabs.Cpx
{
    public class AdminAuthForm : Form
    {
        /// <summary>
        /// Left at false unless a click finds a match.
        /// </summary>
        public bool authOK;
        private String adminPassword;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;

        public AdminAuthForm(String adminPass)
        {
            this.adminPassword = adminPass;
            InitializeComponent();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // An exact, case-sensitive string comparison.
            if (adminPassword.Equals(this.textBox1.Text))
            {
                authOK= true;
            }
            else
            {
                authOK= false;
            }
        }

        private void AdminAuthForm_Shown(object sender, EventArgs e)
        {
            // Focus is set on Shown so the user can type at once.
            this.textBox1.Focus();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminAuthForm));
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.ImageKey = LXResource.tsAdditionalInformation;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = LXResource.tsAdditionalInformation;
            this.label1.Name = "label1";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.UseSystemPasswordChar = true;
            // 
            // AdminAuthForm
            // 
            this.AcceptButton = this.button1;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Name = "AdminAuthForm";
            this.Shown += new System.EventHandler(this.AdminAuthForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
