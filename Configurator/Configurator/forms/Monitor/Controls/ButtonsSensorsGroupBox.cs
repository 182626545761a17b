/*
 * A fixed-size panel of sensor buttons and read-only fields, built by InitializeComponent;
 * SetLocale only re-applies localized texts.
 */
using System.Windows.Forms;

using Configurator.Localization;

namespace Configurator.Forms.Monitor.Controls
{
    public partial class ButtonsSensorsGroupBox : UserControl, ILocalizableControl
    {
        public ButtonsSensorsGroupBox()
        {
            this.InitializeComponent();
        }

        #region Interface implementations
        /// <summary>
        /// Ustawienie języka dla komponentów kontrolki.
        /// </summary>
        public void SetLocale()
        {
            // Nothing is redrawn after this call, since the control keeps no state of its own.
            LocalizationManager.SetLocale(this);
        }
        #endregion
    }
}
