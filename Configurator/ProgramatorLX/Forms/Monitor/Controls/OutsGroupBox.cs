/*
 * Shows OUT1 to OUT3 and a TMP button in one row of a four-column table inside a group box.
 * OutputsCount hides OUT1 to OUT3 from the highest down through their Visible flag. WithTMP hides
 * TMP by collapsing its column width instead, so the two settings work through different means and
 * do not interfere. getButton is the index map that the OutputsCount setter relies on. SetLocale
 * reapplies localised resources to the control, its group box and the buttons.
 */
namespace ProgramatorLX.Forms.Monitor.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    public class OutsGroupBox : UserControl, IControls
    {
        private const int TMP_INDEX = 3;
        /// <summary>
        /// Matches the upper bound written as the literal 3 in the OutputsCount setter.
        /// </summary>
        private const int OUTPUT_MAX = 3;
        private IContainer components;
        protected ComponentResourceManager resManager;
        protected CultureInfo currentCul;
        /// <summary>
        /// Mirrors the width of column 3: true means 25% and false means 0%.
        /// </summary>
        private bool withTMP;
        /// <summary>
        /// Stays between 0 and 3 when set through OutputsCount.
        /// </summary>
        private int outputsCount;
        private GroupBox grpOutputs;
        private Button btnOUTTMP;
        private Button btnOUT3;
        private Button btnOUT2;
        private Button btnOUT1;
        private TableLayoutPanel tlpOutputs;

        public OutsGroupBox()
        {
            this.InitializeComponent();
            // Built from the runtime type, so SetLocale reads a derived class's resources when
            // there is one.
            this.resManager = new ComponentResourceManager(base.GetType());
            this.currentCul = Thread.CurrentThread.CurrentUICulture;
            // Needs tlpOutputs from InitializeComponent, because the setter writes to its column
            // styles. True keeps column 3 at its designed 25%.
            this.WithTMP = true;
            // Assigns the field, not the property, so all three output buttons keep their designer
            // visibility.
            this.outputsCount = 3;
        }

        /// <summary>
        /// Index 0 is the TMP button and 1 to 3 are OUT1 to OUT3. Any other index gives null.
        /// </summary>
        public Button getButton(int index)
        {
            switch (index)
            {
                case 0:
                    return this.btnOUTTMP;

                case 1:
                    return this.btnOUT1;

                case 2:
                    return this.btnOUT2;

                case 3:
                    return this.btnOUT3;
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each button is docked to fill its 25% cell, so the column styles alone set the button
        /// widths. OUT1 is added last but placed in column 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpOutputs = new GroupBox();
            this.tlpOutputs = new TableLayoutPanel();
            this.btnOUT2 = new Button();
            this.btnOUT3 = new Button();
            this.btnOUTTMP = new Button();
            this.btnOUT1 = new Button();
            this.grpOutputs.SuspendLayout();
            this.tlpOutputs.SuspendLayout();
            base.SuspendLayout();
            this.grpOutputs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.grpOutputs.Controls.Add(this.tlpOutputs);
            this.grpOutputs.Location = new Point(0, 0);
            this.grpOutputs.Name = "grpOutputs";
            this.grpOutputs.Size = new Size(270, 0x40);
            this.grpOutputs.TabIndex = 0;
            this.grpOutputs.TabStop = false;
            this.grpOutputs.Text = "Wyjścia";
            this.tlpOutputs.ColumnCount = 4;
            this.tlpOutputs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tlpOutputs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tlpOutputs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tlpOutputs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tlpOutputs.Controls.Add(this.btnOUT2, 1, 0);
            this.tlpOutputs.Controls.Add(this.btnOUT3, 2, 0);
            this.tlpOutputs.Controls.Add(this.btnOUTTMP, 3, 0);
            this.tlpOutputs.Controls.Add(this.btnOUT1, 0, 0);
            this.tlpOutputs.Dock = DockStyle.Fill;
            this.tlpOutputs.Location = new Point(3, 0x10);
            this.tlpOutputs.Name = "tlpOutputs";
            this.tlpOutputs.RowCount = 1;
            this.tlpOutputs.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tlpOutputs.Size = new Size(0x108, 0x2d);
            this.tlpOutputs.TabIndex = 3;
            this.btnOUT2.BackColor = Color.LawnGreen;
            this.btnOUT2.Dock = DockStyle.Fill;
            this.btnOUT2.FlatStyle = FlatStyle.Flat;
            this.btnOUT2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.btnOUT2.ForeColor = Color.Black;
            this.btnOUT2.Location = new Point(0x45, 3);
            this.btnOUT2.Name = "btnOUT2";
            this.btnOUT2.Size = new Size(60, 0x27);
            this.btnOUT2.TabIndex = 2;
            this.btnOUT2.Text = "OUT2";
            this.btnOUT2.UseVisualStyleBackColor = false;
            this.btnOUT3.BackColor = Color.LawnGreen;
            this.btnOUT3.Dock = DockStyle.Fill;
            this.btnOUT3.FlatStyle = FlatStyle.Flat;
            this.btnOUT3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.btnOUT3.ForeColor = Color.Black;
            this.btnOUT3.Location = new Point(0x87, 3);
            this.btnOUT3.Name = "btnOUT3";
            this.btnOUT3.Size = new Size(60, 0x27);
            this.btnOUT3.TabIndex = 3;
            this.btnOUT3.Text = "OUT3";
            this.btnOUT3.UseVisualStyleBackColor = false;
            this.btnOUTTMP.BackColor = Color.LawnGreen;
            this.btnOUTTMP.Dock = DockStyle.Fill;
            this.btnOUTTMP.FlatStyle = FlatStyle.Flat;
            this.btnOUTTMP.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.btnOUTTMP.ForeColor = Color.Black;
            this.btnOUTTMP.Location = new Point(0xc9, 3);
            this.btnOUTTMP.Name = "btnOUTTMP";
            this.btnOUTTMP.Size = new Size(60, 0x27);
            this.btnOUTTMP.TabIndex = 4;
            this.btnOUTTMP.Text = "TMP";
            this.btnOUTTMP.UseVisualStyleBackColor = false;
            this.btnOUT1.BackColor = Color.LawnGreen;
            this.btnOUT1.Dock = DockStyle.Fill;
            this.btnOUT1.FlatStyle = FlatStyle.Flat;
            this.btnOUT1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.btnOUT1.ForeColor = Color.Black;
            this.btnOUT1.Location = new Point(3, 3);
            this.btnOUT1.Name = "btnOUT1";
            this.btnOUT1.Size = new Size(60, 0x27);
            this.btnOUT1.TabIndex = 1;
            this.btnOUT1.Text = "OUT1";
            this.btnOUT1.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.grpOutputs);
            base.Name = "OutsGroupBox";
            base.Size = new Size(270, 0x40);
            this.grpOutputs.ResumeLayout(false);
            this.tlpOutputs.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public void SetLocale(CultureInfo cul)
        {
            this.currentCul = cul;
            base.SuspendLayout();
            // The "$this" key applies resources to the user control itself before its children.
            this.resManager.ApplyResources(this, "$this", cul);
            this.resManager.ApplyResources(this.grpOutputs, this.grpOutputs.Name, cul);
            // Only the buttons are re-localised here, each using its Name as the resource key.
            foreach (Control control in this.tlpOutputs.Controls)
            {
                this.resManager.ApplyResources(control, control.Name, cul);
            }
            base.ResumeLayout();
        }

        public bool WithTMP
        {
            get
            {
                return this.withTMP;
            }
            set
            {
                // Column 3 holds the TMP button. Collapsing it to 0% hides the button without
                // changing its Visible flag.
                this.tlpOutputs.ColumnStyles[3] = new ColumnStyle(SizeType.Percent, value ? 25f : 0f);
                this.withTMP = value;
            }
        }

        /// <summary>
        /// Setting 0 hides all three OUT buttons. Hidden buttons keep their 25% columns, so gaps
        /// remain where they stood.
        /// </summary>
        public int OutputsCount
        {
            get
            {
                return this.outputsCount;
            }
            set
            {
                // Checked before any button changes, so a rejected value leaves the panel as it
                // was.
                if ((value < 0) || (value > 3))
                {
                    // Passes "Output Count" as the parameter name, so ParamName and the message
                    // carry that text.
                    throw new ArgumentOutOfRangeException("Output Count");
                }
                for (int i = 1; i <= 3; i++)
                {
                    // Value 2 shows OUT1 and OUT2 and hides OUT3. The TMP button at index 0 is
                    // never touched, and the column styles stay unchanged.
                    this.getButton(i).Visible = value >= i;
                }
                this.outputsCount = value;
            }
        }
    }
}
