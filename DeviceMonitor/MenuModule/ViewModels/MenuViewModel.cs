/*
 * Drives the menu's two commands, each of which opens a dialog by publishing ShowGlobalDialogEvent
 * with a fresh child window wrapped in ModalChildWindow. Subscribers to that event do the actual
 * displaying, and no dialog is created here until a command runs.
 */
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using DeviceMonitor.MenuModule.Views;
using Unity;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;
using System.Windows.Input;

namespace DeviceMonitor.MenuModule.ViewModels
{
    public class MenuViewModel : BindableBase
    {
        private IUnityContainer container;
        private IEventAggregator eventAggregator;
        public ICommand ShowInfoDialogCommand { get; private set; }
        public ICommand ShowConfigurationDialogCommand { get; private set; }

        public MenuViewModel(IUnityContainer container, IEventAggregator eventAggregator)
        {
            this.ShowInfoDialogCommand = new DelegateCommand(ShowInfoDialog);
            this.ShowConfigurationDialogCommand = new DelegateCommand(ShowConfigurationDialog);
            this.container = container;
            this.eventAggregator = eventAggregator;
        }

        private void ShowInfoDialog()
        {
            // A new view is built on every call, so each opening starts from freshly initialized
            // controls; IsModal is false for both dialogs.
            this.eventAggregator.GetEvent<ShowGlobalDialogEvent>().Publish(new ModalChildWindow()
            {
                ChildWindow = new InformationView(),
                IsModal = false
            });
        }

        private void ShowConfigurationDialog()
        {
            this.eventAggregator.GetEvent<ShowGlobalDialogEvent>().Publish(new ModalChildWindow()
            {
                ChildWindow = new ConfigurationView(),
                IsModal = false
            });
        }
    }
}
