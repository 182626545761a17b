/*
 * Hosts the restriction settings tab. The designer part lays out three tab pages holding phone
 * allow lists, SMS limits and SMS validity choices, and the code here creates those controls and
 * applies localized resources for a given culture.
 */
using IConfigurationTab = Configurator.Tabs.IConfigurationTab;
using System.Windows;
using System.Runtime;
using System.Windows.Forms;
using System.Globalization;

using Memory;
using ProgramatorLX.Localization;


namespace ProgramatorLX.Tabs.Cpx
{
    // ---------------------------------------------------------------
    public partial class Restriction : UserControl, IConfigurationTab
    {
        // ---------------------------------------------------------------
        public Restriction()
        {
            // Must run before InitLocale, because the localization step works on the controls this
            // call creates.
            InitializeComponent();
        }
        // ---------------------------------------------------------------
        public void InitTab(Configurator.Logic.Device.IDeviceModel deviceModel = null)
        {
        }
        // ---------------------------------------------------------------
        public void InitLocale(CultureInfo cu)
        {
            // Hands this control and the culture to the shared localization helper.
            LocalizationUtils.ApplyResources(this, cu);
        }
        // ---------------------------------------------------------------
        public void PopulateGUI(Device device)
        {
        }
        // ---------------------------------------------------------------
        public void CreateMemory(Device device)
        {
        }
        // ---------------------------------------------------------------
        public bool ValidateConfig()
        {
            // Reports the tab as valid whatever the controls hold.
            return true;
        }
    }
}
