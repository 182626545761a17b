/*
 * Code-behind for the about dialog: after loading the XAML, it makes the hyperlink named link open
 * its target URI through Process.Start.
 */
using System.Diagnostics;
using System.Windows.Controls;
using MahApps.Metro.SimpleChildWindow;

namespace DeviceMonitor.MenuModule.Views
{
    /// <summary>
    /// Interaction logic for InformationView.xaml
    /// </summary>
    public partial class InformationView : ChildWindow
    {
        public InformationView()
        {
            this.InitializeComponent();
            this.link.RequestNavigate += (sender, e) =>
            {
                Process.Start(e.Uri.ToString());
            };
        }
    }
}
