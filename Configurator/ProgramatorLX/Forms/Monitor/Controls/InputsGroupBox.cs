/*
 * Shows up to nine numbered input buttons in one table row. An optional second row holds
 * signal-percentage labels headed by an RSSI label, and an optional extra column holds the TMP
 * button. The constructor builds the buttons and labels, puts the buttons in columns 1 to 9, then
 * hides them all by setting InputsCount to 0. WithTMP and WithWireless grow or shrink the table by
 * one column or row, keeping the style collections the same length as ColumnCount and RowCount.
 * getButton and getLabel find items by their displayed number, shifted by StartIndex.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Resources;


namespace ProgramatorLX.Forms.Monitor.Controls
{
    public partial class InputsGroupBox : UserControl, IControls
    {
        /// <summary>
        /// Number of buttons and labels created; every loop over btnSignals and lblSignals runs to
        /// this count.
        /// </summary>
        private const int MAX_VALUE = 9;

        protected ComponentResourceManager resManager;
        protected CultureInfo currentCul;
        private List<Button> btnSignals;
        private List<Label> lblSignals;
        private int inputsCount;
        private bool withTMP;
        /// <summary>
        /// Number shown on the first button; getButton and getLabel subtract it to reach a list
        /// position.
        /// </summary>
        private int startIndex;
        private bool withWired;
        private bool withWireless;

        public InputsGroupBox()
        {
            InitializeComponent();
            resManager = new ComponentResourceManager(this.GetType());
            currentCul = Thread.CurrentThread.CurrentUICulture;
            createButtons();
            createLables();
            initPanel();
            // Set as fields rather than through the setters, because the table built so far has
            // neither the TMP column nor the label row, which matches false.
            withTMP = false;
            StartIndex = 1;
            WithWired = true;
            withWireless = false;
            // Hides every button and label, replacing the 9 that initPanel stored.
            InputsCount = 0;
        }


        public int InputsCount
        {
            get { return inputsCount; }
            set
            {
                // With value 4, items 0 to 3 show and 4 to 8 hide; a value above 9 shows all nine
                // but is still stored as given.
                for (var i = 0; i < MAX_VALUE; ++i)
                    lblSignals[i].Visible = btnSignals[i].Visible = i < value;

                inputsCount = value;
            }
        }

        public bool WithTMP
        {
            get { return withTMP; }
            set
            {
                if(value != withTMP)
                {
                    if(value)
                    {
                        // The post-increment passes the old count as the column, so the TMP button
                        // lands in column 10 while ColumnCount goes from 10 to 11.
                        tPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
                        tPanel.Controls.Add(btnWilessINTMP,tPanel.ColumnCount++,0);
                    }
                    else
                    {
                        // Clears every cell of the last column, which is where the TMP button was
                        // placed.
                        for (int i = 0; i < tPanel.RowCount; ++i)
                            tPanel.Controls.Remove(tPanel.GetControlFromPosition(tPanel.ColumnCount - 1, i));

                        // The pre-decrement yields the last style's index: ColumnCount 11 becomes
                        // 10 and style 10 is removed.
                        tPanel.ColumnStyles.RemoveAt(--tPanel.ColumnCount);
                    }
                    withTMP = value;
                }
            }
        }

        public int StartIndex
        {
            get { return startIndex; }
            set
            {
                startIndex = value;
                // Relabels all nine buttons, hidden or not; StartIndex 5 gives the numbers 5 to
                // 13.
                for (int i = 0; i < MAX_VALUE; ++i)
                    btnSignals[i].Text = (startIndex + i).ToString();
            }
        }

        public bool WithWired
        {
            get { return withWired; }
            set
            {
                // Only stored; it changes no layout and affects the title the next time SetLocale
                // runs.
                withWired = value;
            }
        }

        public bool WithWireless
        {
            get { return withWireless; }
            set
            {
                if (value != withWireless)
                {
                    if (value)
                    {
                        // Fixed 17-pixel row for the labels; RowCount is raised only after the
                        // cells are filled, going from 1 to 2.
                        tPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 17));
                        tPanel.Controls.Add(lblRSSI,0,1);

                        for(int i = 0;i < MAX_VALUE;++i)
                            tPanel.Controls.Add(lblSignals[i], i + 1, 1);

                        ++tPanel.RowCount;
                    }
                    else
                    {
                        // Removes whatever sits in each column of the last row: the RSSI label and
                        // the nine signal labels.
                        for (int i = 0; i < tPanel.ColumnCount; ++i)
                            tPanel.Controls.Remove(tPanel.GetControlFromPosition(i, tPanel.RowCount - 1));

                        tPanel.RowStyles.RemoveAt(--tPanel.RowCount);
                    }
                    withWireless = value;
                }
            }
        }

        private void createLables()
        {
            lblSignals = new List<Label>();
            // lblSignal
            for (var i = 1; i <= MAX_VALUE; ++i)
            {
                var lblSignal = new System.Windows.Forms.Label();

                lblSignal.AutoSize = false;
                lblSignal.Location = new System.Drawing.Point(65, 49);
                lblSignal.Name = "lblSignal" + i.ToString();
                lblSignal.Size = new System.Drawing.Size(41, 13);
                lblSignal.TabIndex = i;
                lblSignal.Dock = System.Windows.Forms.DockStyle.Fill;
                lblSignal.Text = "0%";
                lblSignal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                lblSignals.Add(lblSignal);
            }
        }

        private void createButtons()
        {
            btnSignals = new List<Button>();
            // btnWilessIN
            for (var i = 1; i <= MAX_VALUE; ++i)
            {
                var btnSignal = new System.Windows.Forms.Button();

                btnSignal.BackColor = System.Drawing.Color.LawnGreen;
                btnSignal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btnSignal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                btnSignal.ForeColor = System.Drawing.Color.Black;
                btnSignal.Location = new System.Drawing.Point(41, 19);
                btnSignal.Name = "btnWilessIN" + i.ToString();
                btnSignal.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
                btnSignal.Size = new System.Drawing.Size(57, 28);
                btnSignal.TabIndex = i;
                btnSignal.Dock = System.Windows.Forms.DockStyle.Fill;
                btnSignal.Text = i.ToString();
                btnSignal.UseVisualStyleBackColor = false;

                btnSignals.Add(btnSignal);
            }
        }

        private void initPanel()
        {
            for (var i = 0; i < MAX_VALUE; ++i)
            {
                tPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
                // The current ColumnCount is used as the column, so the buttons fill columns 1 to
                // 9 after the designer's label in column 0.
                tPanel.Controls.Add(btnSignals[i], tPanel.ColumnCount, 0);
                // withWireless is still false during construction, so no labels are placed here;
                // WithWireless places them later.
                if(withWireless)
                    tPanel.Controls.Add(lblSignals[i], tPanel.ColumnCount, 1);
                ++tPanel.ColumnCount;
            }
            inputsCount = 9;
        }

        /// <summary>
        /// With StartIndex 1 and InputsCount 4, number 3 gives 2, while number 5 gives -1 because
        /// it is past the visible count.
        /// </summary>
        private int changeToCorrectIndex(int index)
        {
            index -= startIndex;
            if (index < 0 || index >= inputsCount)
                return -1;
            return index;
        }

        public Button getButton(int index)
        {
            // Checked before the StartIndex shift, so 0 returns the TMP button even when WithTMP
            // is false or StartIndex is 0.
            if (index == 0)
                return btnWilessINTMP;

            // The second bound is needed because InputsCount can exceed the nine buttons in the
            // list.
            if (changeToCorrectIndex(index) == -1 || changeToCorrectIndex(index) >= btnSignals.Count)
                return null;

            return btnSignals[changeToCorrectIndex(index)];
        }

        public Label getLabel(int index)
        {
            // Same bounds as getButton but without the TMP case, so number 0 is shifted like any
            // other number.
            if (changeToCorrectIndex(index) < 0 || changeToCorrectIndex(index) >= lblSignals.Count)
                return null;

            return lblSignals[changeToCorrectIndex(index)];
        }

        public void SetLocale(CultureInfo cul)
        {
            currentCul = cul;
            this.SuspendLayout();
            resManager.ApplyResources(this, "$this", cul);
            // The resource is a template. {0} becomes wiredInputs when both flags are set, inputs
            // when only wired, and empty otherwise. {1} becomes the separator only when both flags
            // are set, and {2} the wireless text.
            grpInputs.Text = resManager.GetString("grpInputs", cul);
            grpInputs.Text = grpInputs.Text.Replace("{0}", withWired ? (withWireless ? resManager.GetString("wiredInputs", cul) : resManager.GetString("inputs", cul)) : "");
            grpInputs.Text = grpInputs.Text.Replace("{1}", (withWired && withWireless) ? resManager.GetString("separator", cul) : "");
            grpInputs.Text = grpInputs.Text.Replace("{2}", withWireless ? resManager.GetString("wirelessInputs", cul) : "");
            lblWilessInputs.Text = resManager.GetString("lblWilessInputs.Text", cul);            
            resManager.ApplyResources(grpInputs, grpInputs.Name, cul);
            // grpInputs contains only the table panel, so the buttons and labels inside the panel
            // are not localized by this loop.
            foreach (Control control in grpInputs.Controls)
                resManager.ApplyResources(control, control.Name, cul);           
            this.ResumeLayout();
        }
    }
}
