namespace Configurator.Forms.Monitor.Controls
{
    partial class LogGroupBox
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
            this.grpLog = new System.Windows.Forms.GroupBox();
            this.tlpLog = new System.Windows.Forms.TableLayoutPanel();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.richLog = new System.Windows.Forms.RichTextBox();
            this.tlpLogOptions = new System.Windows.Forms.TableLayoutPanel();
            this.chbSaveToFile = new System.Windows.Forms.CheckBox();
            this.chbAutoScroll = new System.Windows.Forms.CheckBox();
            this.lblLogFilename = new System.Windows.Forms.Label();
            this.grpLog.SuspendLayout();
            this.tlpLog.SuspendLayout();
            this.tlpLogOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLog
            // 
            this.grpLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLog.Controls.Add(this.tlpLog);
            this.grpLog.Location = new System.Drawing.Point(0, 0);
            this.grpLog.Name = "grpLog";
            this.grpLog.Padding = new System.Windows.Forms.Padding(2);
            this.grpLog.Size = new System.Drawing.Size(612, 483);
            this.grpLog.TabIndex = 0;
            this.grpLog.TabStop = false;
            this.grpLog.Text = "LOG";
            // 
            // tlpLog
            // 
            this.tlpLog.ColumnCount = 2;
            this.tlpLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tlpLog.Controls.Add(this.btnClearLog, 1, 1);
            this.tlpLog.Controls.Add(this.richLog, 0, 0);
            this.tlpLog.Controls.Add(this.tlpLogOptions, 0, 1);
            this.tlpLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLog.Location = new System.Drawing.Point(2, 15);
            this.tlpLog.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tlpLog.Name = "tlpLog";
            this.tlpLog.RowCount = 2;
            this.tlpLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpLog.Size = new System.Drawing.Size(608, 466);
            this.tlpLog.TabIndex = 14;
            // 
            // btnClearLog
            // 
            this.btnClearLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClearLog.Location = new System.Drawing.Point(506, 442);
            this.btnClearLog.Margin = new System.Windows.Forms.Padding(0);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(102, 24);
            this.btnClearLog.TabIndex = 2;
            this.btnClearLog.Text = "Czyść log";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // richLog
            // 
            this.tlpLog.SetColumnSpan(this.richLog, 2);
            this.richLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richLog.Location = new System.Drawing.Point(0, 0);
            this.richLog.Margin = new System.Windows.Forms.Padding(0);
            this.richLog.Name = "richLog";
            this.richLog.ReadOnly = true;
            this.richLog.Size = new System.Drawing.Size(608, 442);
            this.richLog.TabIndex = 0;
            this.richLog.Text = " ";
            this.richLog.WordWrap = false;
            this.richLog.SelectionChanged += new System.EventHandler(this.richLog_SelectionChanged);
            this.richLog.VScroll += new System.EventHandler(this.richLog_VScroll);
            this.richLog.Click += new System.EventHandler(this.richLog_Click);
            this.richLog.Enter += new System.EventHandler(this.richLog_Enter);
            this.richLog.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.richLog_MouseWheel);
            // 
            // tlpLogOptions
            // 
            this.tlpLogOptions.ColumnCount = 2;
            this.tlpLogOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLogOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 297F));
            this.tlpLogOptions.Controls.Add(this.chbSaveToFile, 1, 0);
            this.tlpLogOptions.Controls.Add(this.chbAutoScroll, 0, 0);
            this.tlpLogOptions.Location = new System.Drawing.Point(2, 444);
            this.tlpLogOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tlpLogOptions.Name = "tlpLogOptions";
            this.tlpLogOptions.RowCount = 1;
            this.tlpLogOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLogOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLogOptions.Size = new System.Drawing.Size(500, 20);
            this.tlpLogOptions.TabIndex = 3;
            // 
            // chbSaveToFile
            // 
            this.chbSaveToFile.AutoSize = true;
            this.chbSaveToFile.Location = new System.Drawing.Point(208, 0);
            this.chbSaveToFile.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chbSaveToFile.Name = "chbSaveToFile";
            this.chbSaveToFile.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chbSaveToFile.Size = new System.Drawing.Size(97, 17);
            this.chbSaveToFile.TabIndex = 1;
            this.chbSaveToFile.Text = "Zapis do pliku";
            this.chbSaveToFile.UseVisualStyleBackColor = true;
            this.chbSaveToFile.CheckedChanged += new System.EventHandler(this.chbSaveToFile_CheckedChanged);
            // 
            // chbAutoScroll
            // 
            this.chbAutoScroll.AutoSize = true;
            this.chbAutoScroll.Location = new System.Drawing.Point(0, 0);
            this.chbAutoScroll.Margin = new System.Windows.Forms.Padding(0);
            this.chbAutoScroll.Name = "chbAutoScroll";
            this.chbAutoScroll.Size = new System.Drawing.Size(148, 17);
            this.chbAutoScroll.TabIndex = 0;
            this.chbAutoScroll.Text = "Przewijanie automatyczne";
            this.chbAutoScroll.UseVisualStyleBackColor = true;
            this.chbAutoScroll.CheckedChanged += new System.EventHandler(this.chbAutoScroll_CheckedChanged);
            // 
            // lblLogFilename
            // 
            this.lblLogFilename.AutoSize = true;
            this.lblLogFilename.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogFilename.Location = new System.Drawing.Point(3, 132);
            this.lblLogFilename.Name = "lblLogFilename";
            this.lblLogFilename.Size = new System.Drawing.Size(480, 35);
            this.lblLogFilename.TabIndex = 0;
            this.lblLogFilename.Text = "Zapis do pliku: nieaktywny";
            // 
            // LogGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpLog);
            this.Name = "LogGroupBox";
            this.Size = new System.Drawing.Size(612, 486);
            this.grpLog.ResumeLayout(false);
            this.tlpLog.ResumeLayout(false);
            this.tlpLogOptions.ResumeLayout(false);
            this.tlpLogOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpLog;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.RichTextBox richLog;
        private System.Windows.Forms.TableLayoutPanel tlpLog;
        private System.Windows.Forms.Label lblLogFilename;
        private System.Windows.Forms.TableLayoutPanel tlpLogOptions;
        private System.Windows.Forms.CheckBox chbAutoScroll;
        private System.Windows.Forms.CheckBox chbSaveToFile;
    }
}
