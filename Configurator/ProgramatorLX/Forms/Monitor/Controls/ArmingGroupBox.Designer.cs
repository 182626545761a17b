using System.Drawing;
using System.Windows.Forms;

namespace ProgramatorLX.Forms.Monitor.Controls
{
    partial class ArmingGroupBox
    {
        private System.ComponentModel.IContainer components = null;

        private GroupBox grpArming;
        private Label lblPartition2;
        private Label lblPartition1;
        private Button btnPartition2;
        private Button btnPartition1;
        private TableLayoutPanel tlpArming;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpArming = new GroupBox();
            this.tlpArming = new TableLayoutPanel();
            this.btnPartition2 = new Button();
            this.lblPartition2 = new Label();
            this.btnPartition1 = new Button();
            this.lblPartition1 = new Label();
            this.grpArming.SuspendLayout();
            this.tlpArming.SuspendLayout();
            this.SuspendLayout();
            //
            // grpArming
            //
            this.grpArming.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpArming.AutoSize = true;
            this.grpArming.Controls.Add(this.tlpArming);
            this.grpArming.Location = new Point(0, 0);
            this.grpArming.Margin = new Padding(2);
            this.grpArming.Name = "grpArming";
            this.grpArming.Padding = new Padding(2);
            this.grpArming.Size = new Size(164, 75);
            this.grpArming.TabIndex = 0;
            this.grpArming.TabStop = false;
            this.grpArming.Text = "Stan uzbrojenia";
            //
            // tlpArming
            //
            this.tlpArming.ColumnCount = 2;
            this.tlpArming.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.tlpArming.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tlpArming.Controls.Add(this.btnPartition2, 1, 1);
            this.tlpArming.Controls.Add(this.lblPartition2, 0, 1);
            this.tlpArming.Controls.Add(this.btnPartition1, 1, 0);
            this.tlpArming.Controls.Add(this.lblPartition1, 0, 0);
            this.tlpArming.Dock = DockStyle.Fill;
            this.tlpArming.Location = new Point(2, 15);
            this.tlpArming.Margin = new Padding(0);
            this.tlpArming.Name = "tlpArming";
            this.tlpArming.RowCount = 2;
            this.tlpArming.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpArming.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpArming.Size = new Size(160, 58);
            this.tlpArming.TabIndex = 1;
            //
            // btnPartition2
            //
            this.btnPartition2.BackColor = Color.LawnGreen;
            this.btnPartition2.Dock = DockStyle.Fill;
            this.btnPartition2.FlatStyle = FlatStyle.Flat;
            this.btnPartition2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.btnPartition2.ForeColor = Color.Black;
            this.btnPartition2.Location = new Point(59, 32);
            this.btnPartition2.Margin = new Padding(1, 3, 1, 3);
            this.btnPartition2.Name = "btnPartition2";
            this.btnPartition2.Size = new Size(100, 23);
            this.btnPartition2.TabIndex = 2;
            this.btnPartition2.Text = "Rozbrojona";
            this.btnPartition2.UseVisualStyleBackColor = false;
            //
            // lblPartition2
            //
            this.lblPartition2.Dock = DockStyle.Fill;
            this.lblPartition2.Location = new Point(1, 30);
            this.lblPartition2.Margin = new Padding(1);
            this.lblPartition2.Name = "lblPartition2";
            this.lblPartition2.Size = new Size(56, 27);
            this.lblPartition2.TabIndex = 0;
            this.lblPartition2.Text = "Partycja 2:";
            this.lblPartition2.TextAlign = ContentAlignment.MiddleCenter;
            //
            // btnPartition1
            //
            this.btnPartition1.BackColor = Color.LawnGreen;
            this.btnPartition1.Dock = DockStyle.Fill;
            this.btnPartition1.FlatStyle = FlatStyle.Flat;
            this.btnPartition1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.btnPartition1.ForeColor = Color.Black;
            this.btnPartition1.Location = new Point(59, 3);
            this.btnPartition1.Margin = new Padding(1, 3, 1, 3);
            this.btnPartition1.Name = "btnPartition1";
            this.btnPartition1.Size = new Size(100, 23);
            this.btnPartition1.TabIndex = 1;
            this.btnPartition1.Text = "Rozbrojona";
            this.btnPartition1.UseVisualStyleBackColor = false;
            //
            // lblPartition1
            //
            this.lblPartition1.Dock = DockStyle.Fill;
            this.lblPartition1.Location = new Point(1, 1);
            this.lblPartition1.Margin = new Padding(1);
            this.lblPartition1.Name = "lblPartition1";
            this.lblPartition1.Size = new Size(56, 27);
            this.lblPartition1.TabIndex = 0;
            this.lblPartition1.Text = "Partycja 1:";
            this.lblPartition1.TextAlign = ContentAlignment.MiddleCenter;
            //
            // ArmingGroupBox
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.grpArming);
            this.Name = "ArmingGroupBox";
            this.Size = new Size(166, 75);
            this.grpArming.ResumeLayout(false);
            this.tlpArming.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
