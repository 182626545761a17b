// Stand-in for the XAML namespace of Prism (Prism.Wpf), so views can write
// xmlns:prism="http://prismlibrary.com/" prism:RegionManager.RegionName="...".
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Regions")]
[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Mvvm")]
[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Commands")]
