/*
 * Restores the main window's size and maximized state from the stored configuration on
 * construction and writes them back when the window closes. It also supplies the Dragablz
 * inter-tab client used by the tab control and exposes StatusWidth and HeaderCount as bindable
 * layout values. Application.Current.MainWindow must exist before this object is created, because
 * the constructor reads and sizes it.
 */
using System.Windows;
using DeviceMonitor.Core.DragablzTabs;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Services;
using Dragablz;
using Prism.Events;
using Prism.Mvvm;
using Domain.Services;
using System.ComponentModel;

namespace DeviceMonitor.StateModule.ViewModels
{
    public class MainViewModel : BindableBase, IClosingWindow
    {
        private double statusWidth;
        public double StatusWidth
        {
            get { return statusWidth; }
            set { SetProperty(ref statusWidth, value); }
        }

        private int headerCount;
        public int HeaderCount
        {
            get { return headerCount; }
            set { SetProperty(ref headerCount, value); }
        }

        public IInterTabClient InterTabClient { get; set; }

        IConfigurationService configurationService;
        ISharedConfigurationService sharedConfigurationService;
        IEventAggregator eventAggregator;
        public MainViewModel(IConfigurationService configurationService, ISharedConfigurationService sharedConfigurationService, IEventAggregator eventAggregator) 
        {
            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;
            this.sharedConfigurationService = sharedConfigurationService;
            this.InterTabClient = new InterTabClient();

            this.LoadWindowParameters();
        }

        /// <summary>
        /// Copies the window geometry into the configuration object first, so the following
        /// SaveConfiguration call persists the current size and maximized flag; both the local and
        /// the shared configuration are saved.
        /// </summary>
        public void ClosingAction(object sender, CancelEventArgs e)
        {
            SaveWindowParameters();
            Application.Current.Shutdown();
            configurationService.SaveConfiguration();
            sharedConfigurationService.SaveConfiguration();
        }

        private void LoadWindowParameters()
        {
            Configuration configuration = this.configurationService.GetConfiguration();

            Application.Current.MainWindow.Height = configuration.Height;
            Application.Current.MainWindow.Width = configuration.Width;
            Application.Current.MainWindow.WindowState = configuration.IsMaximized ? WindowState.Maximized : WindowState.Normal;
        }

        private void SaveWindowParameters()
        {
            Configuration configuration = this.configurationService.GetConfiguration();

            // Sizes are truncated to whole pixels by the int cast, e.g. 812.6 becomes 812; only
            // the in-memory configuration object is changed here, and nothing is written until
            // SaveConfiguration runs.
            configuration.Height = (int)Application.Current.MainWindow.Height;
            configuration.Width = (int)Application.Current.MainWindow.Width;
            configuration.IsMaximized = Application.Current.MainWindow.WindowState == WindowState.Maximized;
        }
    }
}
