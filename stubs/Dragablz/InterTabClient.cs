// Stand-in for Dragablz (IInterTabClient, INewTabHost<T>, NewTabHost<T>, TabEmptiedResponse):
// the contract by which a tab control asks the program for a window to host a torn-off tab.
using System.Windows;

namespace Dragablz
{
    public interface IInterTabClient
    {
        INewTabHost<Window> GetNewHost(IInterTabClient interTabClient, object partition, TabablzControl source);

        TabEmptiedResponse TabEmptiedHandler(TabablzControl tabControl, Window window);
    }

    public interface INewTabHost<out TElement> where TElement : UIElement
    {
        TElement Container { get; }

        TabablzControl TabablzControl { get; }
    }

    public class NewTabHost<TElement> : INewTabHost<TElement> where TElement : UIElement
    {
        public NewTabHost(TElement container, TabablzControl tabablzControl)
        {
            Container = container;
            TabablzControl = tabablzControl;
        }

        public TElement Container { get; }

        public TabablzControl TabablzControl { get; }
    }

    public enum TabEmptiedResponse
    {
        CloseWindowOrLayoutBranch,
        DoNothing
    }
}
