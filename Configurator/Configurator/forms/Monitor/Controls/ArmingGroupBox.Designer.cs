namespace Configurator.Forms.Monitor.Controls
{
    partial class ArmingGroupBox
    {
        /// <summary>
        /// Kontener komponentów kontrolki.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Zwolnienie używanych zasobów.
        /// </summary>
        /// <param name="disposing">Czy zwalniać zasoby zarządzane.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.grpArming = new System.Windows.Forms.GroupBox();
            this.tlpArming = new System.Windows.Forms.TableLayoutPanel();
            this.btnPartition2 = new System.Windows.Forms.Button();
            this.lblPartition2 = new System.Windows.Forms.Label();
            this.btnPartition1 = new System.Windows.Forms.Button();
            this.lblPartition1 = new System.Windows.Forms.Label();
            this.grpArming.SuspendLayout();
            this.tlpArming.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpArming
            // 
            this.grpArming.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpArming.AutoSize = true;
            this.grpArming.Controls.Add(this.tlpArming);
            this.grpArming.Location = new System.Drawing.Point(0, 0);
            this.grpArming.Margin = new System.Windows.Forms.Padding(2);
            this.grpArming.Name = "grpArming";
            this.grpArming.Padding = new System.Windows.Forms.Padding(2);
            this.grpArming.Size = new System.Drawing.Size(164, 75);
            this.grpArming.TabIndex = 0;
            this.grpArming.TabStop = false;
            this.grpArming.Text = "Stan uzbrojenia";
            // 
            // tlpArming
            // 
            this.tlpArming.ColumnCount = 2;
            this.tlpArming.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpArming.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpArming.Controls.Add(this.btnPartition2, 1, 1);
            this.tlpArming.Controls.Add(this.lblPartition2, 0, 1);
            this.tlpArming.Controls.Add(this.btnPartition1, 1, 0);
            this.tlpArming.Controls.Add(this.lblPartition1, 0, 0);
            this.tlpArming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpArming.Location = new System.Drawing.Point(2, 15);
            this.tlpArming.Margin = new System.Windows.Forms.Padding(0);
            this.tlpArming.Name = "tlpArming";
            this.tlpArming.RowCount = 2;
            this.tlpArming.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpArming.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpArming.Size = new System.Drawing.Size(160, 58);
            this.tlpArming.TabIndex = 1;
            // 
            // btnPartition2
            // 
            this.btnPartition2.BackColor = System.Drawing.Color.LawnGreen;
            this.btnPartition2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPartition2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPartition2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold);
            this.btnPartition2.ForeColor = System.Drawing.Color.Black;
            this.btnPartition2.Location = new System.Drawing.Point(53, 32);
            this.btnPartition2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnPartition2.Name = "btnPartition2";
            this.btnPartition2.Size = new System.Drawing.Size(107, 23);
            this.btnPartition2.TabIndex = 2;
            this.btnPartition2.Text = "Rozbrojona";
            this.btnPartition2.UseVisualStyleBackColor = false;
            // 
            // lblPartition2
            // 
            this.lblPartition2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPartition2.Location = new System.Drawing.Point(1, 30);
            this.lblPartition2.Margin = new System.Windows.Forms.Padding(1);
            this.lblPartition2.Name = "lblPartition2";
            this.lblPartition2.Size = new System.Drawing.Size(51, 27);
            this.lblPartition2.TabIndex = 0;
            this.lblPartition2.Text = "Partycja 2:";
            this.lblPartition2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPartition1
            // 
            this.btnPartition1.BackColor = System.Drawing.Color.LawnGreen;
            this.btnPartition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPartition1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPartition1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold);
            this.btnPartition1.ForeColor = System.Drawing.Color.Black;
            this.btnPartition1.Location = new System.Drawing.Point(53, 3);
            this.btnPartition1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnPartition1.Name = "btnPartition1";
            this.btnPartition1.Size = new System.Drawing.Size(107, 23);
            this.btnPartition1.TabIndex = 1;
            this.btnPartition1.Text = "Rozbrojona";
            this.btnPartition1.UseVisualStyleBackColor = false;
            // 
            // lblPartition1
            // 
            this.lblPartition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPartition1.Location = new System.Drawing.Point(1, 1);
            this.lblPartition1.Margin = new System.Windows.Forms.Padding(1);
            this.lblPartition1.Name = "lblPartition1";
            this.lblPartition1.Size = new System.Drawing.Size(51, 27);
            this.lblPartition1.TabIndex = 0;
            this.lblPartition1.Text = "Partycja 1:";
            this.lblPartition1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ArmingGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpArming);
            this.Name = "ArmingGroupBox";
            this.Size = new System.Drawing.Size(166, 75);
            this.grpArming.ResumeLayout(false);
            this.tlpArming.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.GroupBox grpArming;
        private System.Windows.Forms.Label lblPartition2;
        private System.Windows.Forms.Label lblPartition1;
        private System.Windows.Forms.Button btnPartition2;
        private System.Windows.Forms.Button btnPartition1;
        private System.Windows.Forms.TableLayoutPanel tlpArming;
    }
}
