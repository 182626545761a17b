/*
 * Code-behind for the settings dialog, a MahApps child window whose contents InitializeComponent
 * loads from its XAML.
 */
using MahApps.Metro.SimpleChildWindow;

namespace DeviceMonitor.MenuModule.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationView.xaml
    /// </summary>
    public partial class ConfigurationView : ChildWindow
    {
        public ConfigurationView()
        {
            this.InitializeComponent();
        }
    }
}
