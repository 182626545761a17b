/*
 * Main window; it loads its XAML and binds to a ShellViewModel built from the services that the
 * bootstrapper passes in.
 */
using DeviceMonitor.Core.Services;
using DeviceMonitor.ViewModels;
using MahApps.Metro.Controls;
using Prism.Events;
using Prism.Regions;

namespace DeviceMonitor
{
    public partial class Shell : MetroWindow
    {
        public Shell(IRegionManager regionManager, IEventAggregator eventAggregator, IConfigurationService configurationService)
        {
            InitializeComponent();
            DataContext = new ShellViewModel(regionManager, eventAggregator, configurationService);
        }
    }
}
