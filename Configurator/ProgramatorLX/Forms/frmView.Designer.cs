namespace ProgramatorLX.Forms
{
    partial class frmView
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

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta. Nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.MemArea = new System.Windows.Forms.Panel();
            this.labelEndMap = new System.Windows.Forms.Label();
            this.chkShowAscii = new System.Windows.Forms.CheckBox();
            this.lbl_paramName = new System.Windows.Forms.Label();
            this.lbl_paramDisplay = new System.Windows.Forms.Label();
            this.lbl_current = new System.Windows.Forms.Label();
            this.lbl_groupIndex = new System.Windows.Forms.Label();
            this.lbl_groupRange = new System.Windows.Forms.Label();
            this.lbl_groupLength = new System.Windows.Forms.Label();
            this.InfoArea = new System.Windows.Forms.Panel();
            this.lbl_paramCount = new System.Windows.Forms.Label();

            this.MemArea.SuspendLayout();
            this.InfoArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // MemArea
            // 
            this.MemArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.MemArea.AutoScroll = true;
            this.MemArea.BackColor = System.Drawing.Color.White;
            this.MemArea.Controls.Add(this.labelEndMap);
            this.MemArea.Location = new System.Drawing.Point(12, 12);
            this.MemArea.Name = "MemArea";
            this.MemArea.Size = new System.Drawing.Size(818, 503);
            this.MemArea.TabIndex = 0;
            this.MemArea.Paint += new System.Windows.Forms.PaintEventHandler(this.MemArea_Paint);
            this.MemArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MemArea_MouseMove);
            //
            // labelEndMap
            //
            this.labelEndMap.AutoSize = true;
            this.labelEndMap.Location = new System.Drawing.Point(3, 37);
            this.labelEndMap.Name = "labelEndMap";
            this.labelEndMap.Size = new System.Drawing.Size(22, 13);
            this.labelEndMap.TabIndex = 2;
            this.labelEndMap.Text = "     ";
            // 
            // chkShowAscii
            // 
            this.chkShowAscii.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.chkShowAscii.AutoSize = true;
            this.chkShowAscii.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkShowAscii.Location = new System.Drawing.Point(5, 487);
            this.chkShowAscii.Margin = new System.Windows.Forms.Padding(0);
            this.chkShowAscii.Name = "chkShowAscii";
            this.chkShowAscii.Size = new System.Drawing.Size(50, 16);
            this.chkShowAscii.TabIndex = 10;
            this.chkShowAscii.Text = "ASCII";
            this.chkShowAscii.UseVisualStyleBackColor = true;
            this.chkShowAscii.CheckedChanged += new System.EventHandler(this.chkShowAscii_CheckedChanged);
            // 
            // lbl_paramName
            // 
            this.lbl_paramName.AutoSize = true;
            this.lbl_paramName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_paramName.Location = new System.Drawing.Point(1, 174);
            this.lbl_paramName.Name = "lbl_paramName";
            this.lbl_paramName.Size = new System.Drawing.Size(59, 20);
            this.lbl_paramName.TabIndex = 4;
            this.lbl_paramName.Text = "param";
            //
            // lbl_paramDisplay
            //
            this.lbl_paramDisplay.AutoSize = true;
            this.lbl_paramDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_paramDisplay.Location = new System.Drawing.Point(2, 219);
            this.lbl_paramDisplay.Name = "lbl_paramDisplay";
            this.lbl_paramDisplay.Size = new System.Drawing.Size(46, 16);
            this.lbl_paramDisplay.TabIndex = 5;
            this.lbl_paramDisplay.Text = "value";
            // 
            // lbl_current
            // 
            this.lbl_current.AutoSize = true;
            this.lbl_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_current.Location = new System.Drawing.Point(2, 0);
            this.lbl_current.Name = "lbl_current";
            this.lbl_current.Size = new System.Drawing.Size(55, 16);
            this.lbl_current.TabIndex = 6;
            this.lbl_current.Text = "current";
            // 
            // lbl_groupIndex
            // 
            this.lbl_groupIndex.AutoSize = true;
            this.lbl_groupIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_groupIndex.Location = new System.Drawing.Point(2, 101);
            this.lbl_groupIndex.Name = "lbl_groupIndex";
            this.lbl_groupIndex.Size = new System.Drawing.Size(32, 13);
            this.lbl_groupIndex.TabIndex = 7;
            this.lbl_groupIndex.Text = "index";
            // 
            // lbl_groupRange
            // 
            this.lbl_groupRange.AutoSize = true;
            this.lbl_groupRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_groupRange.Location = new System.Drawing.Point(2, 127);
            this.lbl_groupRange.Name = "lbl_groupRange";
            this.lbl_groupRange.Size = new System.Drawing.Size(34, 13);
            this.lbl_groupRange.TabIndex = 8;
            this.lbl_groupRange.Text = "range";
            // 
            // lbl_groupLength
            // 
            this.lbl_groupLength.AutoSize = true;
            this.lbl_groupLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_groupLength.Location = new System.Drawing.Point(2, 114);
            this.lbl_groupLength.Name = "lbl_groupLength";
            this.lbl_groupLength.Size = new System.Drawing.Size(21, 13);
            this.lbl_groupLength.TabIndex = 9;
            this.lbl_groupLength.Text = "len";
            // 
            // InfoArea
            // 
            this.InfoArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.InfoArea.Controls.Add(this.chkShowAscii);
            this.InfoArea.Controls.Add(this.lbl_paramCount);
            this.InfoArea.Controls.Add(this.lbl_current);
            this.InfoArea.Controls.Add(this.lbl_paramName);
            this.InfoArea.Controls.Add(this.lbl_groupLength);
            this.InfoArea.Controls.Add(this.lbl_paramDisplay);
            this.InfoArea.Controls.Add(this.lbl_groupRange);
            this.InfoArea.Controls.Add(this.lbl_groupIndex);
            this.InfoArea.Location = new System.Drawing.Point(828, 12);
            this.InfoArea.Name = "InfoArea";
            this.InfoArea.Size = new System.Drawing.Size(291, 503);
            this.InfoArea.TabIndex = 11;
            //
            // lbl_paramCount
            //
            this.lbl_paramCount.AutoSize = true;
            this.lbl_paramCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_paramCount.Location = new System.Drawing.Point(3, 308);
            this.lbl_paramCount.Name = "lbl_paramCount";
            this.lbl_paramCount.Size = new System.Drawing.Size(30, 13);
            this.lbl_paramCount.TabIndex = 11;
            this.lbl_paramCount.Text = "table";

            // 
            // frmView
            // 
            this.ClientSize = new System.Drawing.Size(1157, 527);
            this.Controls.Add(this.InfoArea);
            this.Controls.Add(this.MemArea);
            this.Name = "frmView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

            this.MemArea.ResumeLayout(false);
            this.MemArea.PerformLayout();
            this.InfoArea.ResumeLayout(false);
            this.InfoArea.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.Panel MemArea;
        private System.Windows.Forms.Label labelEndMap;
        private System.Windows.Forms.Label lbl_paramName;
        private System.Windows.Forms.Label lbl_paramDisplay;
        private System.Windows.Forms.Label lbl_current;
        private System.Windows.Forms.Label lbl_groupIndex;
        private System.Windows.Forms.Label lbl_groupRange;
        private System.Windows.Forms.Label lbl_groupLength;
        private System.Windows.Forms.CheckBox chkShowAscii;
        private System.Windows.Forms.Panel InfoArea;
        private System.Windows.Forms.Label lbl_paramCount;
    }
}
