using System.Windows.Controls;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.StateModule.ViewModels;

namespace DeviceMonitor.StateModule.Views
{
    /// <summary>
    /// The outputs panel; the region creates it through the container, which hands in the
    /// single view model registered for it.
    /// </summary>
    public partial class OutputsView : UserControl
    {
        public OutputsView(IOutputsViewModel outputsViewModel)
        {
            InitializeComponent();
            DataContext = outputsViewModel;
        }
    }
}
