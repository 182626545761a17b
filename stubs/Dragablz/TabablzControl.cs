// Stand-in for Dragablz.TabablzControl: a plain tab control; FixedHeaderCount is kept (tabs are
// not dragged in this stand-in, so every tab stays where it was put), and so is the
// InterTabController.
using System.Windows;
using System.Windows.Controls;

namespace Dragablz
{
    public class TabablzControl : TabControl
    {
        public static readonly DependencyProperty FixedHeaderCountProperty = DependencyProperty.Register(
            nameof(FixedHeaderCount), typeof(int), typeof(TabablzControl), new PropertyMetadata(0));

        public static readonly DependencyProperty InterTabControllerProperty = DependencyProperty.Register(
            nameof(InterTabController), typeof(InterTabController), typeof(TabablzControl), new PropertyMetadata(null));

        public int FixedHeaderCount
        {
            get => (int)GetValue(FixedHeaderCountProperty);
            set => SetValue(FixedHeaderCountProperty, value);
        }

        public InterTabController InterTabController
        {
            get => (InterTabController)GetValue(InterTabControllerProperty);
            set => SetValue(InterTabControllerProperty, value);
        }
    }
}
