/*
 * Shows up to three output buttons and a TMP button in a four-column table, and lets callers hide
 * outputs or collapse the TMP column. WithTMP sets the TMP column to 25 or 0 percent width.
 * OutputsCount shows or hides output buttons 1 to 3, which it looks up through getButton, where
 * index 0 is TMP.
 */
using System;
using System.Windows.Forms;

using Configurator.Localization;
using Configurator.Resources;

namespace Configurator.Forms.Monitor.Controls
{
    public partial class OutsGroupBox : UserControl, ILocalizableControl
    {
        /// <summary>
        /// Column index of the TMP button in tlpOutputs; getButton uses index 0 for the same
        /// button.
        /// </summary>
        private const int TMP_INDEX = 3;
        private const int OUTPUT_MAX = 3;

        private bool withTMP;
        private int outputsCount;

        public bool WithTMP
        {
            get { return withTMP; }
         
            set
            {
                // A 0 percent column hides TMP by width alone, and the button stays Visible.
                this.tlpOutputs.ColumnStyles[TMP_INDEX] = new ColumnStyle(SizeType.Percent, value ? 25 : 0);
                this.withTMP = value;
            }
        }

        public int OutputsCount
        {
            get { return this.outputsCount; }

            set
            {
                if((value < 0) || (value > OUTPUT_MAX))
                {
                    throw new ArgumentOutOfRangeException("Output Count");
                }

                // Shows the first value buttons and hides the rest; for example 2 shows OUT1 and
                // OUT2 and hides OUT3.
                for(int i = 1; i <= OUTPUT_MAX; i++)
                {
                    this.getButton(i).Visible = (value >= i);
                }

                this.outputsCount = value;
            }
        }

        public OutsGroupBox()
        {
            InitializeComponent();
            this.WithTMP = true;
            // Writes the field directly, so the buttons keep their designer visibility, which is
            // all shown.
            this.outputsCount = OUTPUT_MAX;
        }

        /// <summary>
        /// Getter for Button based on index (0 for TMP, index for buttons
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Button getButton(int index)
        {
            switch(index)
            {
                case 0:
                    return this.btnOUTTMP;

                case 1:
                    return this.btnOUT1;

                case 2:
                    return this.btnOUT2;

                case 3:
                    return this.btnOUT3;

                // Any other index returns null, so callers must check the result.
                default:
                    return null;
            }
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this);
        }
    }
}
