/*
 * Code-behind for a MetroWindow that hosts dragged tabs and sets its view model's WindowName from
 * the header of whichever tab is selected.
 */
using Dragablz;
using MahApps.Metro.Controls;
using System.Windows.Controls;

namespace DeviceMonitor.Core.DragablzTabs
{
    /// <summary>
    /// Interaction logic for TabWindow.xaml
    /// </summary>
    public partial class TabWindow : MetroWindow
    {
        public TabWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title is built from the selected TabItem's Label header content, and any missing
        /// piece leaves only the prefix. DataContext must be a TabWindowViewModel, or the cast
        /// yields null and the assignment throws.
        /// </summary>
        private void Tabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (DataContext as TabWindowViewModel).WindowName = "Device Monitor - " + (((sender as TabablzControl)?.SelectedItem as TabItem)?.Header as Label)?.Content;
        }
    }
}
