namespace Configurator.Forms.Monitor.Controls
{
    partial class InputsGroupBox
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
            this.btnWilessINTMP = new System.Windows.Forms.Button();
            this.lblRSSI = new System.Windows.Forms.Label();
            this.lblWilessInputs = new System.Windows.Forms.Label();
            this.grpInputs = new System.Windows.Forms.GroupBox();
            this.tPanel = new System.Windows.Forms.TableLayoutPanel();
            this.grpInputs.SuspendLayout();
            this.tPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnWilessINTMP
            // 
            this.btnWilessINTMP.BackColor = System.Drawing.Color.LawnGreen;
            this.btnWilessINTMP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWilessINTMP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWilessINTMP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnWilessINTMP.ForeColor = System.Drawing.Color.Black;
            this.btnWilessINTMP.Location = new System.Drawing.Point(44, 3);
            this.btnWilessINTMP.Name = "btnWilessINTMP";
            this.btnWilessINTMP.Size = new System.Drawing.Size(599, 282);
            this.btnWilessINTMP.TabIndex = 19;
            this.btnWilessINTMP.Text = "TMP";
            this.btnWilessINTMP.UseVisualStyleBackColor = false;
            // 
            // lblRSSI
            // 
            this.lblRSSI.AutoSize = true;
            this.lblRSSI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRSSI.Location = new System.Drawing.Point(3, 288);
            this.lblRSSI.Name = "lblRSSI";
            this.lblRSSI.Size = new System.Drawing.Size(35, 25);
            this.lblRSSI.TabIndex = 5;
            this.lblRSSI.Text = "RSSI";
            this.lblRSSI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWilessInputs
            // 
            this.lblWilessInputs.AutoSize = true;
            this.lblWilessInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWilessInputs.Location = new System.Drawing.Point(0, 0);
            this.lblWilessInputs.Margin = new System.Windows.Forms.Padding(0);
            this.lblWilessInputs.Name = "lblWilessInputs";
            this.lblWilessInputs.Size = new System.Drawing.Size(646, 313);
            this.lblWilessInputs.TabIndex = 4;
            this.lblWilessInputs.Text = "Stan";
            this.lblWilessInputs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpInputs
            // 
            this.grpInputs.Controls.Add(this.tPanel);
            this.grpInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInputs.Location = new System.Drawing.Point(0, 0);
            this.grpInputs.Name = "grpInputs";
            this.grpInputs.Size = new System.Drawing.Size(652, 332);
            this.grpInputs.TabIndex = 6;
            this.grpInputs.TabStop = false;
            this.grpInputs.Text = "Przewodowe Wejścia / Bezprzewodowe Wejścia";
            // 
            // tPanel
            // 
            this.tPanel.ColumnCount = 1;
            this.tPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tPanel.Controls.Add(this.lblWilessInputs, 0, 0);
            this.tPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tPanel.Location = new System.Drawing.Point(3, 16);
            this.tPanel.Name = "tPanel";
            this.tPanel.RowCount = 1;
            this.tPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tPanel.Size = new System.Drawing.Size(646, 313);
            this.tPanel.TabIndex = 7;
            // 
            // InputsGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpInputs);
            this.Name = "InputsGroupBox";
            this.Size = new System.Drawing.Size(652, 332);
            this.grpInputs.ResumeLayout(false);
            this.tPanel.ResumeLayout(false);
            this.tPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblRSSI;
        private System.Windows.Forms.Label lblWilessInputs;
        private System.Windows.Forms.Button btnWilessINTMP;
        private System.Windows.Forms.GroupBox grpInputs;
        private System.Windows.Forms.TableLayoutPanel tPanel;
    }
}
