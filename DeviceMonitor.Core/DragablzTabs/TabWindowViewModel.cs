/*
 * Bindable view model for a tab window's title, which raises change notification through
 * SetProperty only when the text differs.
 */
using System.Windows.Controls;
using Dragablz;
using Prism.Mvvm;

namespace DeviceMonitor.Core.DragablzTabs
{
    public class TabWindowViewModel:BindableBase
    {
        private string windowName;
        public string WindowName
        {
            get => windowName;
            set {
                SetProperty(ref windowName, value);
            }
        }

        private void ChangeWindowName (TabablzControl control)
        {
            // A null control, or a header that is not a Label, leaves the title as the bare
            // prefix.
            WindowName = "DeviceMonitor - " + ((control?.SelectedItem as TabItem)?.Header as Label)?.Content;
        }
    }
}
