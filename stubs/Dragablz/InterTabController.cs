// Stand-in for Dragablz.InterTabController: names the IInterTabClient a tab control would ask for
// a new window when a tab is torn off (tabs are not torn off in this stand-in).
using System.Windows;

namespace Dragablz
{
    public class InterTabController : FrameworkElement
    {
        public static readonly DependencyProperty InterTabClientProperty = DependencyProperty.Register(
            nameof(InterTabClient), typeof(IInterTabClient), typeof(InterTabController), new PropertyMetadata(null));

        public IInterTabClient InterTabClient
        {
            get => (IInterTabClient)GetValue(InterTabClientProperty);
            set => SetValue(InterTabClientProperty, value);
        }
    }
}
