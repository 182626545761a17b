namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    partial class WiLessInputEditEntry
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiLessInputEditEntry));
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.deviceTypeLabel = new System.Windows.Forms.Label();
            this.inputLabel = new System.Windows.Forms.Label();
            this.serialNumberTextBox = new System.Windows.Forms.TextBox();
            this.deviceTypeTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.inputComboBox = new System.Windows.Forms.ComboBox();
            this.errorLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // serialNumberLabel
            // 
            resources.ApplyResources(this.serialNumberLabel, "serialNumberLabel");
            this.serialNumberLabel.Name = "serialNumberLabel";
            // 
            // deviceTypeLabel
            // 
            resources.ApplyResources(this.deviceTypeLabel, "deviceTypeLabel");
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            // 
            // inputLabel
            // 
            resources.ApplyResources(this.inputLabel, "inputLabel");
            this.inputLabel.Name = "inputLabel";
            // 
            // serialNumberTextBox
            // 
            resources.ApplyResources(this.serialNumberTextBox, "serialNumberTextBox");
            this.serialNumberTextBox.Name = "serialNumberTextBox";
            this.serialNumberTextBox.TextChanged += new System.EventHandler(this.serialNumberTextBox_TextChanged);
            // 
            // deviceTypeTextBox
            // 
            resources.ApplyResources(this.deviceTypeTextBox, "deviceTypeTextBox");
            this.deviceTypeTextBox.Name = "deviceTypeTextBox";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // inputComboBox
            // 
            this.inputComboBox.CausesValidation = false;
            this.inputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.inputComboBox, "inputComboBox");
            this.inputComboBox.Name = "inputComboBox";
            this.inputComboBox.SelectedIndexChanged += new System.EventHandler(this.inputComboBox_SelectedIndexChanged);
            // 
            // errorLabel
            // 
            resources.ApplyResources(this.errorLabel, "errorLabel");
            this.errorLabel.ForeColor = System.Drawing.Color.Red;
            this.errorLabel.Name = "errorLabel";
            // 
            // WiLessInputEditEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.inputComboBox);
            this.Controls.Add(this.deviceTypeTextBox);
            this.Controls.Add(this.serialNumberTextBox);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.deviceTypeLabel);
            this.Controls.Add(this.serialNumberLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WiLessInputEditEntry";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label deviceTypeLabel;
        private System.Windows.Forms.Label inputLabel;
        private System.Windows.Forms.TextBox serialNumberTextBox;
        private System.Windows.Forms.TextBox deviceTypeTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ComboBox inputComboBox;
        private System.Windows.Forms.Label errorLabel;
    }
}
