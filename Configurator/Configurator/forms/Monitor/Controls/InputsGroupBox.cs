/*
 * Builds a table of nine numbered input buttons, an optional row of nine signal labels and an
 * optional extra "TMP" button, all inside the designer's one-cell panel. The constructor creates
 * the buttons and labels, appends one column per button, then sets defaults through the
 * properties. InputsCount hides controls past the count, StartIndex renumbers the buttons, and
 * WithTMP and WithWireless add or remove a last column or row at runtime. getButton and getLabel
 * turn an external input number into a list position offset by StartIndex and bounded by
 * InputsCount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Configurator.Localization;
using Configurator.Resources;

namespace Configurator.Forms.Monitor.Controls
{
    public partial class InputsGroupBox : UserControl, ILocalizableControl
    {
        List<Button> btnSignals;
        List<Label> lblSignals;
        /// <summary>
        /// Fixed number of buttons and labels created; the setters loop over all of them regardless
        /// of inputsCount.
        /// </summary>
        const Int32 MAX_VALUE = 9;
        private Int32 inputsCount;
        private Boolean withTMP;
        private Int32 startIndex;
        private Boolean withWired;
        private Boolean withWireless;

        public Int32 InputsCount
        {
            get
            {
                return inputsCount;
            }
            set
            {
                // Shows the first value buttons and labels and hides the rest; a value of 0 hides
                // all nine.
                for (int i = 0; i < MAX_VALUE; i++)
                {
                    lblSignals[i].Visible
                        = btnSignals[i].Visible
                        = i < value;
                }
                inputsCount = value;
            }
        }
        public Boolean WithTMP
        {
            get
            {
                return withTMP;
            }
            set
            {
                if (value == withTMP)
                    return;

                if (value)
                {
                    // Adds the TMP button in a new last column. The post-increment places it at
                    // the old count (10 after initPanel) and then grows the count to 11.
                    tPanel.ColumnStyles.Add(new ColumnStyle(
                        SizeType.Percent, 15.0f));

                    tPanel.Controls.Add(this.btnWilessINTMP, tPanel.ColumnCount++, 0);
                }
                else
                {
                    // Removes whatever sits in the last column of each row, so this relies on the
                    // TMP column being the last one added.
                    for (int i = 0; i < tPanel.RowCount; i++)
                        tPanel.Controls.Remove(
                            tPanel.GetControlFromPosition(
                            tPanel.ColumnCount - 1, i));

                    tPanel.ColumnStyles.RemoveAt(--tPanel.ColumnCount);
                }

                withTMP = value;
            }
        }
        public Int32 StartIndex
        {
            get
            {
                return startIndex;
            }
            set
            {
                startIndex = value;

                // Renumbers every button. For example, StartIndex 5 labels the buttons 5 through
                // 13.
                for (int i = 0; i < MAX_VALUE; i++)
                {
                    btnSignals[i].Text = (startIndex + i).ToString();
                }

            }
        }
        public Boolean WithWired
        {
            get
            {
                return withWired;
            }
            set
            {
                withWired = value;
            }
        }
        public Boolean WithWireless
        {
            get
            {
                return withWireless;
            }
            set
            {
                if (value == withWireless)
                    return;
                if (value)
                {
                    // Only the first inputsCount labels are placed, in columns 1 onward. Column 0
                    // of the new row holds the RSSI label.
                    tPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 17));
                    tPanel.Controls.Add(this.lblRSSI, 0, 1);
                    
                    for (int i = 0; i < inputsCount; i++)
                        tPanel.Controls.Add(lblSignals[i], i + 1, 1);
                    tPanel.RowCount++;
                }
                else
                {
                    // Clears every cell of the last row and then drops that row's style, reversing
                    // the add branch.
                    for (int i = 0; i < tPanel.ColumnCount; i++)
                        tPanel.Controls.Remove(
                            tPanel.GetControlFromPosition(
                            i, tPanel.RowCount - 1));
                    tPanel.RowStyles.RemoveAt(--tPanel.RowCount);
                }

                withWireless = value;
            }
        }

        public InputsGroupBox()
        {
            InitializeComponent();
            // The buttons and labels must exist before initPanel places them and before the
            // setters below index them.
            createButtons();
            createLables();
            initPanel();
            // These set the fields directly, so no column or row is added. StartIndex and
            // InputsCount go through their setters to renumber and hide.
            withTMP = false;
            StartIndex = 1;
            WithWired = true;
            withWireless = false;
            InputsCount = 0;
        }

        public Button getButton(int index, int checkStartIndex = 0)
        {
            // Number 0 maps to the TMP button only when StartIndex equals checkStartIndex. With
            // the default StartIndex 1 and checkStartIndex 0, getButton(0) returns null.
            // getButton(3) with StartIndex 1 and five inputs returns btnSignals[2].
            if (index == 0 && startIndex == checkStartIndex)
                return btnWilessINTMP;
            else if (changeToCorrectIndex(index) == -1)
                return null;
            return btnSignals[changeToCorrectIndex(index)];
        }

        public Label getLabel(int index)
        {
            // Also rejects positions past the nine labels, since InputsCount is not capped at
            // MAX_VALUE.
            if (changeToCorrectIndex(index) == -1 || changeToCorrectIndex(index) >= lblSignals.Count)
                return null;
            return lblSignals[changeToCorrectIndex(index)];
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);
            grpInputs.Text = LocalResource.grpInputs;
            // Fills the {0}, {1} and {2} placeholders of the title. Wired only gives Inputs with
            // the other two empty. Both give wiredInputs, the separator and then wirelessInputs.
            grpInputs.Text = grpInputs.Text.Replace("{0}", WithWired ? (WithWireless ? LocalResource.wiredInputs : LocalResource.Inputs) : "");
            grpInputs.Text = grpInputs.Text.Replace("{1}", WithWired && WithWireless ? LocalResource.separator : "");
            grpInputs.Text = grpInputs.Text.Replace("{2}", WithWireless ? LocalResource.wirelessInputs : "");
        }

        private void createLables()
        {
            lblSignals = new List<Label>();

            for (int i = 1; i <= MAX_VALUE; i++)
            {
                Label lblSignal = new Label();
                lblSignal.AutoSize = false;
                // Location and Size are overridden by Dock.Fill once the label sits in a table
                // cell.
                lblSignal.Location = new System.Drawing.Point(65, 49);
                lblSignal.Name = "lblSignal" + i.ToString();
                lblSignal.Size = new System.Drawing.Size(41, 13);
                lblSignal.TabIndex = i;
                lblSignal.Dock = DockStyle.Fill;
                lblSignal.Text = "0%";
                lblSignal.TextAlign = ContentAlignment.MiddleCenter;

                lblSignals.Add(lblSignal);
            }
        }

        private void createButtons()
        {
            btnSignals = new List<Button>();

            for (int i = 1; i <= MAX_VALUE; i++)
            {
                Button btnSignal = new Button();
                btnSignal.BackColor = Color.LawnGreen;
                btnSignal.FlatStyle = FlatStyle.Flat;
                btnSignal.Font = new Font("Microsoft Sans Serif", 8.25F,
                    FontStyle.Bold, GraphicsUnit.Point, ((Byte)(238)));
                btnSignal.ForeColor = Color.Black;
                btnSignal.Location = new System.Drawing.Point(41, 19);
                btnSignal.Name = "btnWilessIN" + i.ToString();
                btnSignal.Padding = new Padding(0);
                btnSignal.Size = new System.Drawing.Size(57, 28);
                btnSignal.TabIndex = i;
                btnSignal.Dock = DockStyle.Fill;
                // The initial text 1 to 9 is overwritten when the constructor sets StartIndex.
                btnSignal.Text = i.ToString();
                btnSignal.UseVisualStyleBackColor = false;

                btnSignals.Add(btnSignal);
            }
        }

        private void initPanel()
        {
            for (int i = 0; i < MAX_VALUE; i++)
            {
                this.tPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
                // Column 0 already holds the designer's state label, so buttons start at column 1.
                this.tPanel.Controls.Add(btnSignals[i], this.tPanel.ColumnCount, 0);

                // At this point withWireless still has its default of false, so labels are placed
                // only later by WithWireless.
                if (withWireless)
                    tPanel.Controls.Add(lblSignals[i], this.tPanel.ColumnCount, 1);
                this.tPanel.ColumnCount++;
            }
            // The count is set to all nine here, and the constructor then lowers it to 0.
            inputsCount = MAX_VALUE;
        }
        private int changeToCorrectIndex(int index)
        {
            // Converts an external number to a zero-based position. Any result below 0 or at or
            // above inputsCount gives -1.
            index -= startIndex;
            if (index < 0 || index >= inputsCount)
                return -1;
            return index;
        }
    }
}
