/*
 * Prism module that registers the state screen's services and view models in the Unity container
 * and attaches its views to regions. Which IEventListnerService implementation is registered
 * depends on Constants.MonitorWorkingMode: the real listener or one of two mocks. Every
 * registration except IStateRegionService uses ContainerControlledLifetimeManager, so the
 * container hands out one shared instance of each.
 */
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.StateModule.ViewModels;
using DeviceMonitor.StateModule.Views;
using Unity;
using Prism.Modularity;
using Prism.Regions;
using DeviceMonitor.StateModule.Services;
using DeviceMonitor.StateModule.Services.Mocks;
using DeviceMonitor.Core.Utils;

namespace DeviceMonitor.StateModule
{
    public class StateModule : IModule
    {
        private readonly IRegionManager regionManager;
        private readonly IUnityContainer container;

        public StateModule(IUnityContainer container, IRegionManager regionManager)
        {           
            this.container = container;
            this.regionManager = regionManager;
        }

        public void Initialize()
        {

            // Default lifetime: a new StateRegionService is created on each resolve.
            container.RegisterType<IStateRegionService, StateRegionService>();
            
            // A mode other than these three registers no listener here.
            switch(Constants.MonitorWorkingMode)
            {
                case WorkingMode.Normal:
                    container.RegisterType<IEventListnerService, EventListnerService>(new ContainerControlledLifetimeManager());
                    break;
                case WorkingMode.MockAllEvents:
                    container.RegisterType<IEventListnerService, EventListnerServiceGenerateAllEventsMock>(new ContainerControlledLifetimeManager());
                    break;
                                           
                case WorkingMode.MockService:
                    container.RegisterType<IEventListnerService, EventListnerServiceMock>(new ContainerControlledLifetimeManager());
                    break;

            }



            // Registered as singletons, so every consumer resolving the same interface shares one
            // view model and its state.
            container.RegisterType<IStatusViewModel, StatusViewModel>(new ContainerControlledLifetimeManager());
            container.RegisterType<IInputsViewModel, InputsViewModel>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPartitionsViewModel, PartitionsViewModel>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPortViewModel, PortViewModel>(new ContainerControlledLifetimeManager());          
            container.RegisterType<IOutputsViewModel, OutputsViewModel>(new ContainerControlledLifetimeManager());
            container.RegisterType<IDescriptionViewModel, DescriptionViewModel>(new ContainerControlledLifetimeManager());
    
            // Ties MainView to the region named MainRegion and PortView to PortRegion; Prism
            // creates each view when its region is created.
            regionManager.RegisterViewWithRegion("MainRegion", typeof(MainView));
            regionManager.RegisterViewWithRegion("PortRegion", typeof(PortView));   
  
        }
    }
}
