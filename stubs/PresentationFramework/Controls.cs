// Stand-in for WPF's PresentationFramework (System.Windows.Controls), which Mono does not have:
// the Orientation of the saved tab layout (DeviceMonitor.Core BranchModel, ConfigurationService defaults), and
// Application.Current, whose dispatcher DeviceMonitor's listener and event executor call.
[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Windows.Controls
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}

namespace System.Windows
{
    public class Application : Threading.DispatcherObject
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
    }
}
