using System.Windows.Controls;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.StateModule.ViewModels;

namespace DeviceMonitor.StateModule.Views
{
    /// <summary>
    /// The port bar; the region creates it through the container, which hands in the
    /// single view model registered for it.
    /// </summary>
    public partial class PortView : UserControl
    {
        public PortView(IPortViewModel portViewModel)
        {
            InitializeComponent();
            DataContext = portViewModel;
        }
    }
}
