/*
 * Wraps the six designer-built modem buttons in a user control whose SetLocale passes the whole
 * control to LocalizationManager.
 */
using Configurator.Localization;
using Configurator.Resources;
using System.Windows.Forms;

namespace Configurator.Forms.Monitor.Controls
{
    public partial class GSMModemGroupBox : UserControl, ILocalizableControl
    {
        public GSMModemGroupBox()
        {
            InitializeComponent();
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);
        }
    }
}
