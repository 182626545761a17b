namespace ProgramatorLX.Forms.Monitor.Controls
{
    partial class ZonesGroupBox
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpZones = new System.Windows.Forms.GroupBox();
            this.tlpZones = new System.Windows.Forms.TableLayoutPanel();
            this.btnP1 = new System.Windows.Forms.Button();
            this.btnP2 = new System.Windows.Forms.Button();
            this.grpZones.SuspendLayout();
            this.tlpZones.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpZones
            // 
            this.grpZones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpZones.AutoSize = true;
            this.grpZones.Controls.Add(this.tlpZones);
            this.grpZones.Location = new System.Drawing.Point(0, 0);
            this.grpZones.Margin = new System.Windows.Forms.Padding(2);
            this.grpZones.Name = "grpZones";
            this.grpZones.Padding = new System.Windows.Forms.Padding(2);
            this.grpZones.Size = new System.Drawing.Size(222, 58);
            this.grpZones.TabIndex = 0;
            this.grpZones.TabStop = false;
            this.grpZones.Text = "Strefy";
            // 
            // tlpZones
            // 
            this.tlpZones.ColumnCount = 2;
            this.tlpZones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpZones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpZones.Controls.Add(this.btnP1, 0, 0);
            this.tlpZones.Controls.Add(this.btnP2, 1, 0);
            this.tlpZones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpZones.Location = new System.Drawing.Point(2, 15);
            this.tlpZones.Margin = new System.Windows.Forms.Padding(2);
            this.tlpZones.Name = "tlpZones";
            this.tlpZones.Padding = new System.Windows.Forms.Padding(3);
            this.tlpZones.RowCount = 1;
            this.tlpZones.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpZones.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpZones.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpZones.Size = new System.Drawing.Size(218, 41);
            this.tlpZones.TabIndex = 0;
            // 
            // btnP1
            // 
            this.btnP1.BackColor = System.Drawing.Color.LawnGreen;
            this.btnP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnP1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnP1.ForeColor = System.Drawing.Color.Black;
            this.btnP1.Location = new System.Drawing.Point(6, 6);
            this.btnP1.Name = "btnP1";
            this.btnP1.Size = new System.Drawing.Size(100, 29);
            this.btnP1.TabIndex = 1;
            this.btnP1.Text = "1";
            this.btnP1.UseVisualStyleBackColor = false;
            // 
            // btnP2
            // 
            this.btnP2.BackColor = System.Drawing.Color.Red;
            this.btnP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnP2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnP2.ForeColor = System.Drawing.Color.Black;
            this.btnP2.Location = new System.Drawing.Point(112, 6);
            this.btnP2.Name = "btnP2";
            this.btnP2.Size = new System.Drawing.Size(100, 29);
            this.btnP2.TabIndex = 2;
            this.btnP2.Text = "2";
            this.btnP2.UseVisualStyleBackColor = false;
            // 
            // ZonesGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpZones);
            this.Name = "ZonesGroupBox";
            this.Size = new System.Drawing.Size(222, 58);
            this.grpZones.ResumeLayout(false);
            this.tlpZones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpZones;
        private System.Windows.Forms.TableLayoutPanel tlpZones;
        private System.Windows.Forms.Button btnP1;
        private System.Windows.Forms.Button btnP2;
    }
}
