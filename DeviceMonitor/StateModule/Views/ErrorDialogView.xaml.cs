using MahApps.Metro.SimpleChildWindow;

namespace DeviceMonitor.StateModule.Views
{
    /// <summary>
    /// Error dialog; its view model (ErrorDialogViewModel) comes from the view model locator.
    /// </summary>
    public partial class ErrorDialogView : ChildWindow
    {
        public ErrorDialogView()
        {
            InitializeComponent();
        }
    }
}
