namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    partial class InputConfigControl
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
            this.cmbIInputType = new System.Windows.Forms.ComboBox();
            this.nudIOInput1BlokadaNaruszeniaL2N = new System.Windows.Forms.NumericUpDown();
            this.nudIOInput1BlokadaCzasL2N = new System.Windows.Forms.NumericUpDown();
            this.nudIOInputOpoznienie = new System.Windows.Forms.NumericUpDown();
            this.chkIOInput1BlokadaTymczL2N = new System.Windows.Forms.CheckBox();
            this.lblIOInput1L2N = new System.Windows.Forms.Label();
            this.chkIOInput1BlokadaL2N = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudIOInput1BlokadaNaruszeniaL2N)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIOInput1BlokadaCzasL2N)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIOInputOpoznienie)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbIInputType
            // 
            this.cmbIInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIInputType.FormattingEnabled = true;
            this.cmbIInputType.Items.AddRange(new object[] {
            "NO",
            "NC",
            "EOL-NO",
            "EOL-NC",
            "DEOL-NO",
            "DEOL-NC"});
            this.cmbIInputType.Location = new System.Drawing.Point(77, 4);
            this.cmbIInputType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbIInputType.Name = "cmbIInputType";
            this.cmbIInputType.Size = new System.Drawing.Size(74, 21);
            this.cmbIInputType.TabIndex = 1;
            this.cmbIInputType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            this.cmbIInputType.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
            this.nudIOInputOpoznienie.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
            this.nudIOInput1BlokadaNaruszeniaL2N.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
            this.nudIOInput1BlokadaCzasL2N.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
            this.chkIOInput1BlokadaTymczL2N.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownCheckBox);
            this.chkIOInput1BlokadaL2N.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownCheckBox);
            // 
            // nudIOInput1BlokadaNaruszeniaL2N
            // 
            this.nudIOInput1BlokadaNaruszeniaL2N.Location = new System.Drawing.Point(303, 5);
            this.nudIOInput1BlokadaNaruszeniaL2N.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudIOInput1BlokadaNaruszeniaL2N.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIOInput1BlokadaNaruszeniaL2N.Name = "nudIOInput1BlokadaNaruszeniaL2N";
            this.nudIOInput1BlokadaNaruszeniaL2N.Size = new System.Drawing.Size(62, 20);
            this.nudIOInput1BlokadaNaruszeniaL2N.TabIndex = 4;
            this.nudIOInput1BlokadaNaruszeniaL2N.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIOInput1BlokadaNaruszeniaL2N.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudIOInput1BlokadaNaruszeniaL2N.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // nudIOInput1BlokadaCzasL2N
            // 
            this.nudIOInput1BlokadaCzasL2N.Location = new System.Drawing.Point(384, 5);
            this.nudIOInput1BlokadaCzasL2N.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudIOInput1BlokadaCzasL2N.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIOInput1BlokadaCzasL2N.Name = "nudIOInput1BlokadaCzasL2N";
            this.nudIOInput1BlokadaCzasL2N.Size = new System.Drawing.Size(57, 20);
            this.nudIOInput1BlokadaCzasL2N.TabIndex = 5;
            this.nudIOInput1BlokadaCzasL2N.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudIOInput1BlokadaCzasL2N.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // nudIOInputOpoznienie
            // 
            this.nudIOInputOpoznienie.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudIOInputOpoznienie.Location = new System.Drawing.Point(169, 5);
            this.nudIOInputOpoznienie.Maximum = new decimal(new int[] {
            12750,
            0,
            0,
            0});
            this.nudIOInputOpoznienie.Minimum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudIOInputOpoznienie.Name = "nudIOInputOpoznienie";
            this.nudIOInputOpoznienie.Size = new System.Drawing.Size(70, 20);
            this.nudIOInputOpoznienie.TabIndex = 2;
            this.nudIOInputOpoznienie.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudIOInputOpoznienie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // chkIOInput1BlokadaTymczL2N
            // 
            this.chkIOInput1BlokadaTymczL2N.AutoSize = true;
            this.chkIOInput1BlokadaTymczL2N.Location = new System.Drawing.Point(268, 8);
            this.chkIOInput1BlokadaTymczL2N.Name = "chkIOInput1BlokadaTymczL2N";
            this.chkIOInput1BlokadaTymczL2N.Size = new System.Drawing.Size(15, 14);
            this.chkIOInput1BlokadaTymczL2N.TabIndex = 3;
            this.chkIOInput1BlokadaTymczL2N.UseVisualStyleBackColor = true;
            this.chkIOInput1BlokadaTymczL2N.CheckedChanged += new System.EventHandler(this.chkIOInput1BlokadaTymczL2N_CheckedChanged);
            this.chkIOInput1BlokadaTymczL2N.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // lblIOInput1L2N
            // 
            this.lblIOInput1L2N.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblIOInput1L2N.Location = new System.Drawing.Point(3, 3);
            this.lblIOInput1L2N.Margin = new System.Windows.Forms.Padding(0);
            this.lblIOInput1L2N.Name = "lblIOInput1L2N";
            this.lblIOInput1L2N.Size = new System.Drawing.Size(72, 22);
            this.lblIOInput1L2N.TabIndex = 0;
            this.lblIOInput1L2N.Tag = "Text";
            this.lblIOInput1L2N.Text = "Wejście 1";
            this.lblIOInput1L2N.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkIOInput1BlokadaL2N
            // 
            this.chkIOInput1BlokadaL2N.AutoSize = true;
            this.chkIOInput1BlokadaL2N.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkIOInput1BlokadaL2N.Location = new System.Drawing.Point(460, 8);
            this.chkIOInput1BlokadaL2N.Name = "chkIOInput1BlokadaL2N";
            this.chkIOInput1BlokadaL2N.Size = new System.Drawing.Size(15, 14);
            this.chkIOInput1BlokadaL2N.TabIndex = 6;
            this.chkIOInput1BlokadaL2N.UseVisualStyleBackColor = true;
            this.chkIOInput1BlokadaL2N.CheckedChanged += new System.EventHandler(this.chkIOInput1BlokadaL2N_CheckedChanged);
            this.chkIOInput1BlokadaL2N.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
            // 
            // InputConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbIInputType);
            this.Controls.Add(this.lblIOInput1L2N);
            this.Controls.Add(this.chkIOInput1BlokadaL2N);
            this.Controls.Add(this.nudIOInput1BlokadaNaruszeniaL2N);
            this.Controls.Add(this.nudIOInput1BlokadaCzasL2N);
            this.Controls.Add(this.chkIOInput1BlokadaTymczL2N);
            this.Controls.Add(this.nudIOInputOpoznienie);
            this.Name = "InputConfigControl";
            this.Size = new System.Drawing.Size(487, 29);
            ((System.ComponentModel.ISupportInitialize)(this.nudIOInput1BlokadaNaruszeniaL2N)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIOInput1BlokadaCzasL2N)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIOInputOpoznienie)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbIInputType;
        private System.Windows.Forms.NumericUpDown nudIOInput1BlokadaNaruszeniaL2N;
        private System.Windows.Forms.NumericUpDown nudIOInput1BlokadaCzasL2N;
        private System.Windows.Forms.NumericUpDown nudIOInputOpoznienie;
        private System.Windows.Forms.CheckBox chkIOInput1BlokadaTymczL2N;
        private System.Windows.Forms.Label lblIOInput1L2N;
        private System.Windows.Forms.CheckBox chkIOInput1BlokadaL2N;
    }
}
