using System.Windows.Controls;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.StateModule.ViewModels;

namespace DeviceMonitor.StateModule.Views
{
    /// <summary>
    /// The partitions panel; the region creates it through the container, which hands in the
    /// single view model registered for it.
    /// </summary>
    public partial class PartitionsView : UserControl
    {
        public PartitionsView(IPartitionsViewModel partitionsViewModel)
        {
            InitializeComponent();
            DataContext = partitionsViewModel;
        }
    }
}
