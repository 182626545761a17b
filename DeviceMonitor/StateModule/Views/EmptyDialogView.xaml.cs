using MahApps.Metro.SimpleChildWindow;

namespace DeviceMonitor.StateModule.Views
{
    /// <summary>
    /// Empty overlay that greys the state panels while no device is connected.
    /// </summary>
    public partial class EmptyDialogView : ChildWindow
    {
        public EmptyDialogView()
        {
            InitializeComponent();
        }
    }
}
