/*
 * Tells Dragablz how to host a tab dragged out of a tab control: each tear-off opens a new
 * TabWindow, and a window whose last tab leaves is closed.
 */
using System.Windows;
using Dragablz;

namespace DeviceMonitor.Core.DragablzTabs
{
    public class InterTabClient:IInterTabClient
    {
        public INewTabHost<Window> GetNewHost(IInterTabClient interTabClient, object partition, TabablzControl source)
        {
            var ret = new TabWindow();

            // The new window's Tabs control becomes the host that receives the dragged tab.
            return new NewTabHost<Window>(ret, ret.Tabs);
        }

        public TabEmptiedResponse TabEmptiedHandler(TabablzControl tabControl, Window window)
        {
            return TabEmptiedResponse.CloseWindowOrLayoutBranch;
        }
    }
}
