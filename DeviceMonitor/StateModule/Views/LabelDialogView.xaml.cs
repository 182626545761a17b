using MahApps.Metro.SimpleChildWindow;

namespace DeviceMonitor.StateModule.Views
{
    /// <summary>
    /// Message laid over the state panels; its DataContext is the ErrorMessage the caller sets.
    /// </summary>
    public partial class LabelDialogView : ChildWindow
    {
        public LabelDialogView()
        {
            InitializeComponent();
        }
    }
}
