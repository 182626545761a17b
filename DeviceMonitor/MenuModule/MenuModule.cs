/*
 * Plugs the menu into a Prism shell: Initialize registers the configuration view model with the
 * Unity container and places the Menu view in MenuRegion.
 */
using DeviceMonitor.Core;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.MenuModule.ViewModels;
using Unity;
using Prism.Modularity;
using Prism.Regions;

namespace DeviceMonitor.MenuModule
{
    public class MenuModule : IModule
    {
        private readonly IRegionManager regionManager;
        private readonly IUnityContainer container;

        public MenuModule(IUnityContainer container, IRegionManager regionManager)
        {
            this.container = container;
            this.regionManager = regionManager;
        }

        public void Initialize()
        {
            // ContainerControlledLifetimeManager makes every resolve of the interface return the
            // same instance for the container's lifetime.
            this.container.RegisterType<IConfigurationWindowViewModel, ConfigurationViewModel>(new ContainerControlledLifetimeManager());
            this.regionManager.RegisterViewWithRegion("MenuRegion", typeof(Views.Menu));
        }
    }
}
