// Stand-in for MahApps.Metro.Controls.MetroWindow and its XAML namespace: the styled window of
// MahApps.Metro, here a plain WPF window.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
    }
}
