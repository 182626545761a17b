using System.Windows.Controls;

namespace DeviceMonitor.MenuModule.Views
{
    /// <summary>
    /// Interaction logic for Menu.xaml
    /// </summary>
    public partial class Menu : UserControl
    {
        public Menu()
        {
            this.InitializeComponent();
        }
    }
}
