namespace Configurator.Forms.Monitor.Controls
{
    partial class OutsGroupBox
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
            this.grpOutputs = new System.Windows.Forms.GroupBox();
            this.tlpOutputs = new System.Windows.Forms.TableLayoutPanel();
            this.btnOUT2 = new System.Windows.Forms.Button();
            this.btnOUT3 = new System.Windows.Forms.Button();
            this.btnOUTTMP = new System.Windows.Forms.Button();
            this.btnOUT1 = new System.Windows.Forms.Button();
            this.grpOutputs.SuspendLayout();
            this.tlpOutputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOutputs
            // 
            this.grpOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOutputs.Controls.Add(this.tlpOutputs);
            this.grpOutputs.Location = new System.Drawing.Point(0, 0);
            this.grpOutputs.Name = "grpOutputs";
            this.grpOutputs.Size = new System.Drawing.Size(270, 64);
            this.grpOutputs.TabIndex = 0;
            this.grpOutputs.TabStop = false;
            this.grpOutputs.Text = "Wyjścia";
            // 
            // tlpOutputs
            // 
            this.tlpOutputs.ColumnCount = 4;
            this.tlpOutputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOutputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOutputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOutputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOutputs.Controls.Add(this.btnOUT2, 1, 0);
            this.tlpOutputs.Controls.Add(this.btnOUT3, 2, 0);
            this.tlpOutputs.Controls.Add(this.btnOUTTMP, 3, 0);
            this.tlpOutputs.Controls.Add(this.btnOUT1, 0, 0);
            this.tlpOutputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOutputs.Location = new System.Drawing.Point(3, 16);
            this.tlpOutputs.Name = "tlpOutputs";
            this.tlpOutputs.RowCount = 1;
            this.tlpOutputs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOutputs.Size = new System.Drawing.Size(264, 45);
            this.tlpOutputs.TabIndex = 3;
            // 
            // btnOUT2
            // 
            this.btnOUT2.BackColor = System.Drawing.Color.LawnGreen;
            this.btnOUT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOUT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOUT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOUT2.ForeColor = System.Drawing.Color.Black;
            this.btnOUT2.Location = new System.Drawing.Point(69, 3);
            this.btnOUT2.Name = "btnOUT2";
            this.btnOUT2.Size = new System.Drawing.Size(60, 39);
            this.btnOUT2.TabIndex = 2;
            this.btnOUT2.Text = "OUT2";
            this.btnOUT2.UseVisualStyleBackColor = false;
            // 
            // btnOUT3
            // 
            this.btnOUT3.BackColor = System.Drawing.Color.LawnGreen;
            this.btnOUT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOUT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOUT3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOUT3.ForeColor = System.Drawing.Color.Black;
            this.btnOUT3.Location = new System.Drawing.Point(135, 3);
            this.btnOUT3.Name = "btnOUT3";
            this.btnOUT3.Size = new System.Drawing.Size(60, 39);
            this.btnOUT3.TabIndex = 3;
            this.btnOUT3.Text = "OUT3";
            this.btnOUT3.UseVisualStyleBackColor = false;
            // 
            // btnOUTTMP
            // 
            this.btnOUTTMP.BackColor = System.Drawing.Color.LawnGreen;
            this.btnOUTTMP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOUTTMP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOUTTMP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOUTTMP.ForeColor = System.Drawing.Color.Black;
            this.btnOUTTMP.Location = new System.Drawing.Point(201, 3);
            this.btnOUTTMP.Name = "btnOUTTMP";
            this.btnOUTTMP.Size = new System.Drawing.Size(60, 39);
            this.btnOUTTMP.TabIndex = 4;
            this.btnOUTTMP.Text = "TMP";
            this.btnOUTTMP.UseVisualStyleBackColor = false;
            // 
            // btnOUT1
            // 
            this.btnOUT1.BackColor = System.Drawing.Color.LawnGreen;
            this.btnOUT1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOUT1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOUT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOUT1.ForeColor = System.Drawing.Color.Black;
            this.btnOUT1.Location = new System.Drawing.Point(3, 3);
            this.btnOUT1.Name = "btnOUT1";
            this.btnOUT1.Size = new System.Drawing.Size(60, 39);
            this.btnOUT1.TabIndex = 1;
            this.btnOUT1.Text = "OUT1";
            this.btnOUT1.UseVisualStyleBackColor = false;
            // 
            // OutsGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpOutputs);
            this.Name = "OutsGroupBox";
            this.Size = new System.Drawing.Size(270, 64);
            this.grpOutputs.ResumeLayout(false);
            this.tlpOutputs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpOutputs;
        private System.Windows.Forms.Button btnOUTTMP;
        private System.Windows.Forms.Button btnOUT3;
        private System.Windows.Forms.Button btnOUT2;
        private System.Windows.Forms.Button btnOUT1;
        private System.Windows.Forms.TableLayoutPanel tlpOutputs;
    }
}
