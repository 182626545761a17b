// Stand-in for WPF's PresentationFramework (System.Windows.Controls), which Mono does not have:
// the Orientation of the saved tab layout (003 BranchModel, ConfigurationService defaults).
[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Windows.Controls
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
