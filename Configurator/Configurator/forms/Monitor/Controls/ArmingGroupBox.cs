using System.Windows.Forms;

using Configurator.Localization;
using Configurator.Resources;

namespace Configurator.Forms.Monitor.Controls
{
    public partial class ArmingGroupBox : UserControl, ILocalizableControl
    {
        /// <summary>
        /// Obecny oggólny status uzbrojenia.
        /// </summary>
        private uint currentArmingValue;

        /// <summary>
        /// Konstruktor domyślny.
        /// </summary>
        public ArmingGroupBox()
        {
            this.InitializeComponent();
            // Zero means both partitions are disarmed, which matches the designer's initial button
            // text and colours.
            this.currentArmingValue = 0; // ustawienie poczatkowego stanu
        }

        /// <summary>
        /// Zmiana stanu uzbrojenia centrali.
        /// </summary>
        /// <param name="value">Ogólny status uzbrojenia centrali alarmowej.</param>
        public void ChangeArming(uint value)
        {
            // The low nibble is partition 1 and the high nibble is partition 2. Bits above 7 are
            // ignored. For example, 0x21 gives partition 1 = 1 and partition 2 = 2.
            uint partition1 = value & 0x0f; // bity 0-3
            uint partition2 = (value & 0xf0) >> 4; // bity 4-7

            this.ChangeButton(this.btnPartition1, partition1);
            this.ChangeButton(this.btnPartition2, partition2);

            // The value is kept so SetLocale can redraw both buttons in the new language.
            this.currentArmingValue = value; // zapisanie ostatniego stanu
        }

        #region Interface implementations
        /// <summary>
        /// Ustawienie języka dla komponentów kontrolki.
        /// </summary>
        public void SetLocale()
        {
            LocalizationManager.SetLocale(this);
            // Button texts are read from LocalResource only inside ChangeArming. It must run after
            // the locale switch, or the partitions keep their old language.
            this.ChangeArming(this.currentArmingValue);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Zmiana stanu przycisku uzbrojenia partycji.
        /// </summary>
        /// <param name="btn">Obsługiwany przycisk.</param>
        /// <param name="value">Wartość statusu uzbrojenia.</param>
        private void ChangeButton(Button btn, uint value)
        {
            switch (value)
            {
                case 0: // Rozbrojony
                    btn.Text = LocalResource.disarmed;
                    btn.BackColor = System.Drawing.Color.LawnGreen;
                    btn.ForeColor = System.Drawing.Color.Black;
                    break;
                case 1: // Peryferyjnie uzbrojony
                    btn.Text = LocalResource.peripheralArmed;
                    btn.BackColor = System.Drawing.Color.Orange;
                    btn.ForeColor = System.Drawing.Color.Black;
                    break;
                case 2: // Całkowicie uzbrojony
                    btn.Text = LocalResource.fullArmed;
                    btn.BackColor = System.Drawing.Color.Red;
                    btn.ForeColor = System.Drawing.Color.Black;
                    break;
                case 4: // Całkowicie uzbrojony stan czuwania
                    btn.Text = LocalResource.sleepArmed;
                    btn.BackColor = System.Drawing.Color.RoyalBlue;
                    btn.ForeColor = System.Drawing.Color.Gold;
                    break;
                // Values other than 0, 1, 2 and 4 leave the button as it was, so it keeps showing
                // the last known state.
                default:
                    break;
            }
        }
        #endregion
    }
}
