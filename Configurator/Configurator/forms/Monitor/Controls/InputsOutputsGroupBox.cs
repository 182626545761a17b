/*
 * A WinForms user control that shows a group box with three input buttons and two output buttons,
 * each flat and LawnGreen, arranged in nested table layouts built by InitializeComponent.
 * SetLocale passes the control to LocalizationManager.
 */
using System.Windows.Forms;
using Configurator.Forms.Monitor;
using Configurator.Forms.Monitor.MainControl;
using Configurator.Localization;

namespace Configurator.Forms.Monitor.Controls
{
    public class InputsOutputsGroupBox : UserControl, ILocalizableControl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox grpIO;
        private TableLayoutPanel tlpInputsOutputs;
        private TableLayoutPanel tlpInputs;
        /// <summary>
        /// Buttons are public, so code outside this class can change them directly.
        /// </summary>
        public Button btnOUT1;
        public Button btnOUT2;
        private TableLayoutPanel tlpOutputs;
        public Button btnIN1;
        public Button btnIN2;
        public Button btnINTMP;

        public InputsOutputsGroupBox()
        {
            // Must run before SetLocale, which needs the child controls to exist.
            InitializeComponent();
        }
        public void SetLocale()
        {
            LocalizationManager.SetLocale(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpIO = new System.Windows.Forms.GroupBox();
            this.tlpInputsOutputs = new System.Windows.Forms.TableLayoutPanel();
            this.tlpInputs = new System.Windows.Forms.TableLayoutPanel();
            this.btnIN1 = new System.Windows.Forms.Button();
            this.btnIN2 = new System.Windows.Forms.Button();
            this.btnINTMP = new System.Windows.Forms.Button();
            this.tlpOutputs = new System.Windows.Forms.TableLayoutPanel();
            this.btnOUT1 = new System.Windows.Forms.Button();
            this.btnOUT2 = new System.Windows.Forms.Button();
            this.grpIO.SuspendLayout();
            this.tlpInputsOutputs.SuspendLayout();
            this.tlpInputs.SuspendLayout();
            this.tlpOutputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpIO
            // 
            this.grpIO.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpIO.Controls.Add(this.tlpInputsOutputs);
            this.grpIO.Location = new System.Drawing.Point(0, 0);
            this.grpIO.Name = "grpIO";
            this.grpIO.Size = new System.Drawing.Size(222, 60);
            this.grpIO.TabIndex = 0;
            this.grpIO.TabStop = false;
            this.grpIO.Text = "Wejścia/Wyjścia";
            // 
            // tlpInputsOutputs
            // 
            this.tlpInputsOutputs.ColumnCount = 2;
            this.tlpInputsOutputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInputsOutputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpInputsOutputs.Controls.Add(this.tlpInputs, 0, 0);
            this.tlpInputsOutputs.Controls.Add(this.tlpOutputs, 1, 0);
            this.tlpInputsOutputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInputsOutputs.Location = new System.Drawing.Point(3, 16);
            this.tlpInputsOutputs.Margin = new System.Windows.Forms.Padding(0);
            this.tlpInputsOutputs.Name = "tlpInputsOutputs";
            this.tlpInputsOutputs.RowCount = 1;
            this.tlpInputsOutputs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInputsOutputs.Size = new System.Drawing.Size(216, 41);
            this.tlpInputsOutputs.TabIndex = 0;
            // 
            // tlpInputs
            // 
            this.tlpInputs.ColumnCount = 3;
            this.tlpInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInputs.Controls.Add(this.btnIN1, 0, 0);
            this.tlpInputs.Controls.Add(this.btnIN2, 1, 0);
            this.tlpInputs.Controls.Add(this.btnINTMP, 2, 0);
            this.tlpInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInputs.Location = new System.Drawing.Point(0, 0);
            this.tlpInputs.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.tlpInputs.Name = "tlpInputs";
            this.tlpInputs.RowCount = 1;
            this.tlpInputs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInputs.Size = new System.Drawing.Size(116, 41);
            this.tlpInputs.TabIndex = 0;
            // 
            // btnIN1
            // 
            this.btnIN1.BackColor = System.Drawing.Color.LawnGreen;
            this.btnIN1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIN1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnIN1.ForeColor = System.Drawing.Color.Black;
            this.btnIN1.Location = new System.Drawing.Point(1, 5);
            this.btnIN1.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btnIN1.Name = "btnIN1";
            this.btnIN1.Size = new System.Drawing.Size(36, 31);
            this.btnIN1.TabIndex = 1;
            this.btnIN1.Text = "1";
            this.btnIN1.UseVisualStyleBackColor = false;
            // 
            // btnIN2
            // 
            this.btnIN2.BackColor = System.Drawing.Color.LawnGreen;
            this.btnIN2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIN2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnIN2.ForeColor = System.Drawing.Color.Black;
            this.btnIN2.Location = new System.Drawing.Point(39, 5);
            this.btnIN2.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btnIN2.Name = "btnIN2";
            this.btnIN2.Size = new System.Drawing.Size(36, 31);
            this.btnIN2.TabIndex = 2;
            this.btnIN2.Text = "2";
            this.btnIN2.UseVisualStyleBackColor = false;
            // 
            // btnINTMP
            // 
            this.btnINTMP.BackColor = System.Drawing.Color.LawnGreen;
            this.btnINTMP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnINTMP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnINTMP.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnINTMP.ForeColor = System.Drawing.Color.Black;
            this.btnINTMP.Location = new System.Drawing.Point(77, 5);
            this.btnINTMP.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btnINTMP.Name = "btnINTMP";
            this.btnINTMP.Size = new System.Drawing.Size(38, 31);
            this.btnINTMP.TabIndex = 3;
            this.btnINTMP.Text = "TMP";
            this.btnINTMP.UseVisualStyleBackColor = false;
            // 
            // tlpOutputs
            // 
            this.tlpOutputs.ColumnCount = 2;
            this.tlpOutputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOutputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOutputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOutputs.Controls.Add(this.btnOUT1, 0, 0);
            this.tlpOutputs.Controls.Add(this.btnOUT2, 1, 0);
            this.tlpOutputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOutputs.Location = new System.Drawing.Point(124, 0);
            this.tlpOutputs.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tlpOutputs.Name = "tlpOutputs";
            this.tlpOutputs.RowCount = 1;
            this.tlpOutputs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOutputs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOutputs.Size = new System.Drawing.Size(92, 41);
            this.tlpOutputs.TabIndex = 1;
            // 
            // btnOUT1
            // 
            this.btnOUT1.BackColor = System.Drawing.Color.LawnGreen;
            this.btnOUT1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOUT1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOUT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOUT1.ForeColor = System.Drawing.Color.Black;
            this.btnOUT1.Location = new System.Drawing.Point(1, 5);
            this.btnOUT1.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btnOUT1.Name = "btnOUT1";
            this.btnOUT1.Size = new System.Drawing.Size(44, 31);
            this.btnOUT1.TabIndex = 4;
            this.btnOUT1.Text = "OUT1";
            this.btnOUT1.UseVisualStyleBackColor = false;
            // 
            // btnOUT2
            // 
            this.btnOUT2.BackColor = System.Drawing.Color.LawnGreen;
            this.btnOUT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOUT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOUT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOUT2.ForeColor = System.Drawing.Color.Black;
            this.btnOUT2.Location = new System.Drawing.Point(47, 5);
            this.btnOUT2.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btnOUT2.Name = "btnOUT2";
            this.btnOUT2.Size = new System.Drawing.Size(44, 31);
            this.btnOUT2.TabIndex = 5;
            this.btnOUT2.Text = "OUT2";
            this.btnOUT2.UseVisualStyleBackColor = false;
            // 
            // InputsOutputsGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpIO);
            this.Name = "InputsOutputsGroupBox";
            this.Size = new System.Drawing.Size(222, 60);
            this.grpIO.ResumeLayout(false);
            this.tlpInputsOutputs.ResumeLayout(false);
            this.tlpInputs.ResumeLayout(false);
            this.tlpOutputs.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
