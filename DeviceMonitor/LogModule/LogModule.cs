/*
 * Registers the log feature with Prism: Initialize makes Unity supply one shared LogViewModel for
 * ILogViewModel and places LogView in the region named "LogRegion".
 */
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.LogModule.ViewModels;
using DeviceMonitor.LogModule.Views;
using Unity;
using Prism.Modularity;
using Prism.Regions;

namespace DeviceMonitor.LogModule
{
    public class LogModule : IModule
    {
        private readonly IRegionManager regionManager;
        private readonly IUnityContainer container;

        public LogModule(IUnityContainer container, IRegionManager regionManager)
        {
            this.container = container;
            this.regionManager = regionManager;
        }

        public void Initialize()
        {
            // The container-controlled lifetime gives every resolver of ILogViewModel the same
            // instance and the same event buffer.
            container.RegisterType<ILogViewModel, LogViewModel>(new ContainerControlledLifetimeManager());
            regionManager.RegisterViewWithRegion("LogRegion", typeof(LogView));
        }
    }
}
