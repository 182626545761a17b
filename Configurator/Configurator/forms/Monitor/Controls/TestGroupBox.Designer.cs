namespace Configurator.Forms.Monitor.Controls
{
    partial class TestGroupBox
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbTest = new System.Windows.Forms.GroupBox();
            this.tlpTest = new System.Windows.Forms.TableLayoutPanel();
            this.lblEventTypes = new System.Windows.Forms.Label();
            this.cmbEventTypes = new System.Windows.Forms.ComboBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.pProperties = new System.Windows.Forms.Panel();
            this.tlpProperties = new System.Windows.Forms.TableLayoutPanel();
            this.gbTest.SuspendLayout();
            this.tlpTest.SuspendLayout();
            this.pProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTest
            // 
            this.gbTest.Controls.Add(this.tlpTest);
            this.gbTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTest.Location = new System.Drawing.Point(0, 0);
            this.gbTest.Name = "gbTest";
            this.gbTest.Size = new System.Drawing.Size(345, 366);
            this.gbTest.TabIndex = 0;
            this.gbTest.TabStop = false;
            this.gbTest.Text = "Test";
            // 
            // tlpTest
            // 
            this.tlpTest.ColumnCount = 2;
            this.tlpTest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpTest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tlpTest.Controls.Add(this.lblEventTypes, 0, 0);
            this.tlpTest.Controls.Add(this.cmbEventTypes, 1, 0);
            this.tlpTest.Controls.Add(this.btnSend, 0, 2);
            this.tlpTest.Controls.Add(this.btnTest, 1, 2);
            this.tlpTest.Controls.Add(this.pProperties, 0, 1);
            this.tlpTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTest.Location = new System.Drawing.Point(3, 16);
            this.tlpTest.Name = "tlpTest";
            this.tlpTest.Padding = new System.Windows.Forms.Padding(3);
            this.tlpTest.RowCount = 3;
            this.tlpTest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTest.Size = new System.Drawing.Size(339, 347);
            this.tlpTest.TabIndex = 0;
            // 
            // lblEventTypes
            // 
            this.lblEventTypes.AutoSize = true;
            this.lblEventTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEventTypes.Location = new System.Drawing.Point(6, 3);
            this.lblEventTypes.Name = "lblEventTypes";
            this.lblEventTypes.Size = new System.Drawing.Size(118, 25);
            this.lblEventTypes.TabIndex = 1;
            this.lblEventTypes.Text = "Event Type";
            this.lblEventTypes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbEventTypes
            // 
            this.cmbEventTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEventTypes.FormattingEnabled = true;
            this.cmbEventTypes.Location = new System.Drawing.Point(130, 6);
            this.cmbEventTypes.Name = "cmbEventTypes";
            this.cmbEventTypes.Size = new System.Drawing.Size(203, 21);
            this.cmbEventTypes.TabIndex = 2;
            this.cmbEventTypes.SelectedIndexChanged += new System.EventHandler(this.cmbEventTypes_SelectedIndexChanged);
            // 
            // btnSend
            // 
            this.btnSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSend.ForeColor = System.Drawing.Color.Black;
            this.btnSend.Location = new System.Drawing.Point(160, 320);
            this.btnSend.Margin = new System.Windows.Forms.Padding(1);
            this.btnSend.Name = "btnSend";
            this.btnSend.Padding = new System.Windows.Forms.Padding(1);
            this.btnSend.Size = new System.Drawing.Size(150, 23);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnTest
            // 
            this.btnTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnTest.ForeColor = System.Drawing.Color.Black;
            this.btnTest.Location = new System.Drawing.Point(4, 320);
            this.btnTest.Margin = new System.Windows.Forms.Padding(1);
            this.btnTest.Name = "btnSend";
            this.btnTest.Padding = new System.Windows.Forms.Padding(1);
            this.btnTest.Size = new System.Drawing.Size(150, 23);
            this.btnTest.TabIndex = 2;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // pProperties
            // 
            this.tlpTest.SetColumnSpan(this.pProperties, 2);
            this.pProperties.Controls.Add(this.tlpProperties);
            this.pProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pProperties.Location = new System.Drawing.Point(6, 31);
            this.pProperties.Name = "pProperties";
            this.pProperties.Size = new System.Drawing.Size(327, 285);
            this.pProperties.TabIndex = 3;
            // 
            // tlpProperties
            // 
            this.tlpProperties.ColumnCount = 3;
            this.tlpProperties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpProperties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlpProperties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpProperties.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.tlpProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProperties.Location = new System.Drawing.Point(0, 0);
            this.tlpProperties.Name = "tlpProperties";
            this.tlpProperties.RowCount = 0;
            this.tlpProperties.AutoScroll = true;
            this.tlpProperties.Size = new System.Drawing.Size(327, 285);
            this.tlpProperties.TabIndex = 0;
            // 
            // TestGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbTest);
            this.Name = "TestGroupBox";
            this.Size = new System.Drawing.Size(345, 366);
            this.gbTest.ResumeLayout(false);
            this.tlpTest.ResumeLayout(false);
            this.tlpTest.PerformLayout();
            this.pProperties.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbTest;
        private System.Windows.Forms.TableLayoutPanel tlpTest;
        private System.Windows.Forms.Label lblEventTypes;
        private System.Windows.Forms.ComboBox cmbEventTypes;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Panel pProperties;
        private System.Windows.Forms.TableLayoutPanel tlpProperties;
    }
}
