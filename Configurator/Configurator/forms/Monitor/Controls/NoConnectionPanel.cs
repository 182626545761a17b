/*
 * Wraps the designer-built panel with its centered red bold label, and lets the localization
 * manager retranslate it through SetLocale.
 */
using System.Windows.Forms;

using Configurator.Localization;
using Configurator.Resources;

namespace Configurator.Forms.Monitor.Controls
{
    public partial class NoConnectionPanel : UserControl , ILocalizableControl
    {
        public NoConnectionPanel()
        {
            this.InitializeComponent();
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this);
        }
    }
}
