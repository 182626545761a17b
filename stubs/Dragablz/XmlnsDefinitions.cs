// Stand-in for the XAML namespaces of Dragablz.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://dragablz.net/winfx/xaml/dragablz", "Dragablz")]
[assembly: XmlnsDefinition("http://dragablz.net/winfx/xaml/dockablz", "Dragablz.Dockablz")]
