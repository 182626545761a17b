/*
 * Configures the Prism/Unity application. It registers services, builds the main window and its
 * view model, and adds three modules to the catalog. It then applies the stored language and theme
 * and publishes the configuration before showing the window. Prism's bootstrapper calls
 * ConfigureModuleCatalog, then CreateShell, then InitializeShell, and initializes modules
 * afterwards, so the registrations made in CreateShell exist before the shell or any module
 * resolves services. The shell's view model subscribes to the configuration event in its
 * constructor, so publishing from InitializeShell reaches it.
 */
#region usings

using System;
using Configurator.Devices.Events;
using Configurator.Logic.Device.Events;
using Configurator.Logic.Monitor;
using DeviceMonitor.Core.DragablzTabs;
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Services.Mocks;
using DeviceMonitor.Core.Utils;
using Domain.Services;
using Dragablz;
using Unity;
using Prism.Events;
using Prism.Modularity;
using Prism.Regions;
using Prism.Unity;
using DeviceMonitor.StateModule;
using System.Windows;

#endregion

namespace DeviceMonitor
{
    public class Bootstrapper : UnityBootstrapper
    {
        /// <summary>
        /// Registration happens here, before anything is resolved. The shell is constructed
        /// directly from resolved services.
        /// </summary>
        protected override DependencyObject CreateShell()
        {
            InitializeUnity();
            var regionManager = Container.Resolve<IRegionManager>();
            var eventAggregator = Container.Resolve<IEventAggregator>();
            var configurationService = Container.Resolve<IConfigurationService>();
            var shell = new Shell(regionManager, eventAggregator, configurationService);
            return shell;
        }

        protected override void InitializeShell()
        {
            base.InitializeShell();
            SetConfiguration();
            // The window is shown only after the configuration event has been published, so the
            // tab layout is built first.
            Application.Current.MainWindow = (Window)Shell;
            Application.Current.MainWindow.Show();
        }

        protected override void ConfigureModuleCatalog()
        {
            base.ConfigureModuleCatalog();

            var moduleCatalog = (ModuleCatalog)ModuleCatalog;

            moduleCatalog.AddModule(typeof(StateModule.StateModule));
            moduleCatalog.AddModule(typeof(MenuModule.MenuModule));
            moduleCatalog.AddModule(typeof(LogModule.LogModule));
        }

        private void InitializeUnity()
        {
            Container.RegisterType<IThemeService, ThemeService>();

            // Any working mode above Normal uses mock connection and event executor services.
            // Normal and lower modes use the real ones.
            if (Constants.MonitorWorkingMode > WorkingMode.Normal)
            {
                Container.RegisterType<IConnectionService, ConnectionServiceMock>();
                Container.RegisterType<IEventExecutorService, EventExecutorServiceMock>();
            }
            else
            {
                Container.RegisterType<IConnectionService, ConnectionService>();
                Container.RegisterType<IEventExecutorService, EventExecutorService>();
            }

            Container.RegisterType<ILanguageService, LanguageService>();
            Container.RegisterType<IFileIOService, FIleIOService>();
            Container.RegisterType<IApplicationService, ApplicationService>();
            Container.RegisterType<ISnapService, SnapService>();
            // Services registered with ContainerControlledLifetimeManager are single instances per
            // container, so CreateShell and SetConfiguration get the same configuration service.
            // The other services are created anew on each resolve.
            Container.RegisterType<IDeviceInfoService, DeviceInfoService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IConfigurationService, ConfigurationService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<ISharedConfigurationService, SharedConfigurationService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IPortService, PortService>(new ContainerControlledLifetimeManager());

            Container.RegisterType<IMonitorState, MonitorState>();
            Container.RegisterType<IDeviceEventManager, DeviceEventManager>();

            Container.RegisterType<IInterTabClient, InterTabClient>();
        }

        private void SetConfiguration()
        {
            var themeService = Container.Resolve<IThemeService>();
            var configurationService = Container.Resolve<IConfigurationService>();
            var languageService = Container.Resolve<ILanguageService>();
            var configuration = configurationService.GetConfiguration();
            // If the stored language shortcut throws, en-GB is written into the configuration and
            // applied instead. A second failure propagates.
            try
            {
                languageService.SetLanguage(configuration.LanguageShortcut);
            }
            catch (Exception)
            {
                configuration.LanguageShortcut = "en-GB";
                languageService.SetLanguage(configuration.LanguageShortcut);
            }
            // Only Theme.Dark turns the dark theme on; any other value selects the non-dark theme.
            themeService.SetTheme(configuration.Theme == Theme.Dark);

            var eventAggregator = Container.Resolve<IEventAggregator>();
            // ShellViewModel.LoadConfiguration receives this configuration and builds the tab
            // layout from it.
            eventAggregator.GetEvent<LoadConfigurationEvent>().Publish(configuration);


        }
    }
}
