/*
 * Hosts the state region and shows modal child windows over it on request through the event
 * aggregator, tracking at most one active child window at a time.
 */
using System.Windows.Controls;
using System.Windows.Markup;
using MahApps.Metro.SimpleChildWindow;
using Prism.Events;
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Interfaces;
using System.Windows;

namespace DeviceMonitor.StateModule.Views
{
    public partial class MainView : UserControl, IDialogView
    {
        private ChildWindow activeChildWindow;

        public MainView(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            eventAggregator.GetEvent<CloseStateDialogEvent>().Subscribe(CloseDialog);
            eventAggregator.GetEvent<ShowStateDialogEvent>().Subscribe(ShowDialog);

            // DataContext must already implement IClosingWindow here, since its ClosingAction is
            // attached directly to the main window's Closing event.
            Application.Current.MainWindow.Closing += (DataContext as IClosingWindow).ClosingAction;
        }

        public void CloseDialog()
        {
            if (activeChildWindow != null)
            {
                if (activeChildWindow.IsOpen)
                {
                    activeChildWindow.Close();
                }
                else
                {
                    // A window that is not open yet is closed as soon as its open state changes.
                    activeChildWindow.IsOpenChanged += this.CloseChildWindow;
                }
                activeChildWindow = null;
            }
        }

        private void ShowDialog(ChildWindow childWindow)
        {
            // Closing any previous dialog first keeps only the newest one tracked.
            CloseDialog();

            ChildWindowManager.ShowChildWindowAsync(Application.Current.MainWindow, childWindow, StateRegionGrid);
            this.activeChildWindow = childWindow;
        }

        private void CloseChildWindow(object sender, RoutedEventArgs e)
        {
            ((ChildWindow)sender).Close();
        }
    }
}
