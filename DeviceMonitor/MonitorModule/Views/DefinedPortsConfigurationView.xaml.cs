/*
 * Code-behind for the defined-ports window, which also hosts the add-port dialog.
 * ShowDefinedPortsDialogEvent brings in a dialog, which is shown over the main window; its close
 * result arrives through CloseDefinedPortsDialogEvent and is republished as AddNewDefinedPortEvent
 * when it is a port. Validation errors reported by the bindings drive the enabled state of
 * AcceptButton, and ClearErrorsCountEvent resets that count. Closing the window removes the show
 * and close subscriptions and runs the view model's own ClosingAction.
 */
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Interfaces;
using Domain.Models;
using MahApps.Metro.SimpleChildWindow;
using Prism.Events;
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using DeviceMonitor.Core.Utils;
using Configurator.Logic;
using DeviceMonitor.MonitorModule.ViewModels;
using MahApps.Metro;

namespace DeviceMonitor.MonitorModule.Views
{
    /// <summary>
    /// Interaction logic for DefinedPortsConfigurationView.xaml
    /// </summary>
    public partial class DefinedPortsConfigurationView : ChildWindow
    {
        /// <summary>
        /// The dialog currently shown, or null; at most one is open at a time.
        /// </summary>
        private ChildWindow activeChildWindow;
        private IEventAggregator eventAggregator;
        private ActiveButtonIfErrorNotOccured changingAcceptButton;

        public DefinedPortsConfigurationView(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            
            this.eventAggregator = eventAggregator;

            eventAggregator.GetEvent<CloseDefinedPortsDialogEvent>().Subscribe(CloseDialog);
            eventAggregator.GetEvent<ShowDefinedPortsDialogEvent>().Subscribe(ShowDialog);
            eventAggregator.GetEvent<ClearErrorsCountEvent>().Subscribe(ClearErrorsCount);

            changingAcceptButton = new ActiveButtonIfErrorNotOccured(AcceptButton);

            // Needs a DataContext implementing IClosingWindow once InitializeComponent returns;
            // the view model's handler is attached first, so it runs before this view's handler.
            Closing += (DataContext as IClosingWindow).ClosingAction;
            Closing += ClosingAction;
        }

        private void CloseDialog(DefinedPort definedPort)
        {
            if (activeChildWindow != null)
            {
                activeChildWindow.Close(definedPort);
                activeChildWindow = null;
            }
        }

        private async void ShowDialog(ChildWindow childWindow)
        {
            // Closes any earlier dialog with a null result, so the await still pending for it
            // publishes nothing.
            CloseDialog(null);

            activeChildWindow = childWindow;

            // Completes when the dialog is closed and yields the DefinedPort passed to Close, or
            // null.
            DefinedPort newDefinedPort = await ChildWindowManager.ShowChildWindowAsync<DefinedPort>(System.Windows.Application.Current.MainWindow, childWindow, ChildWindowManager.OverlayFillBehavior.FullWindow);

            if (newDefinedPort != null)
            {
                eventAggregator.GetEvent<AddNewDefinedPortEvent>().Publish(newDefinedPort);
            }

        }

        private void ClosingAction(object sender, CancelEventArgs e)
        {
            eventAggregator.GetEvent<CloseDefinedPortsDialogEvent>().Unsubscribe(CloseDialog);
            eventAggregator.GetEvent<ShowDefinedPortsDialogEvent>().Unsubscribe(ShowDialog);
        }

        private void OnErrorEvent(object sender, RoutedEventArgs e)
        {
            changingAcceptButton.Update(e as ValidationErrorEventArgs);
        }

        private void ClearErrorsCount()
        {
            changingAcceptButton.Clear();
        }

        /// <summary>
        /// Hands each row's own-name box to the view model, which re-checks them when the list changes.
        /// </summary>
        private void OwnNameTextBoxLoaded(object sender, RoutedEventArgs e)
        {
            ((DataContext as DefinedPortsConfigurationViewModel)?.AddOwnNameTextBoxCommand)?.Execute(sender);
        }
    }
}
