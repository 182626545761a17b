// Stand-in for Prism.Unity.UnityBootstrapper (Prism.Unity.Wpf) on the real Unity container: Run
// fills the module catalog, builds the container with the shared services (event aggregator and
// region manager as singletons, the service locator and the view model factory), creates and
// initializes the shell, then creates and initializes every module. A singleton registered under
// an interface is shared with resolves of its own type, as the container the program was written
// for did.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CommonServiceLocator;
using Prism.Events;
using Prism.Modularity;
using Prism.Mvvm;
using Prism.Regions;
using Unity;
using Unity.Extension;
using Unity.Lifetime;

namespace Prism.Unity
{
    public abstract class UnityBootstrapper
    {
        public IUnityContainer Container { get; protected set; }

        protected IModuleCatalog ModuleCatalog { get; set; }

        protected DependencyObject Shell { get; set; }

        public void Run()
        {
            ModuleCatalog = CreateModuleCatalog();
            ConfigureModuleCatalog();
            Container = CreateContainer();
            ConfigureContainer();
            var serviceLocator = Container.Resolve<IServiceLocator>();
            ServiceLocator.SetLocatorProvider(() => serviceLocator);
            ViewModelLocationProvider.SetDefaultViewModelFactory(type => Container.Resolve(type));
            Shell = CreateShell();
            if (Shell != null)
            {
                RegionManager.SetRegionManager(Shell, Container.Resolve<IRegionManager>());
                RegionManager.UpdateRegions();
                InitializeShell();
            }
            InitializeModules();
        }

        protected virtual IModuleCatalog CreateModuleCatalog() => new ModuleCatalog();

        protected virtual void ConfigureModuleCatalog()
        {
        }

        protected virtual IUnityContainer CreateContainer() => new UnityContainer().AddExtension(new SharedSingletonExtension());

        protected virtual void ConfigureContainer()
        {
            Container.RegisterInstance(ModuleCatalog);
            Container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IRegionManager, RegionManager>(new ContainerControlledLifetimeManager());
            Container.RegisterInstance<IServiceLocator>(new UnityServiceLocator(Container));
        }

        protected abstract DependencyObject CreateShell();

        protected virtual void InitializeShell()
        {
        }

        protected virtual void InitializeModules()
        {
            foreach (var moduleType in ModuleCatalog.Modules)
            {
                ((IModule)Container.Resolve(moduleType)).Initialize();
            }
        }

        /// <summary>
        /// A type registered as a singleton under an interface is the same singleton when it is
        /// resolved by its own type (as the older Unity the program was written for did), so a
        /// view model made for a view is the one the services update.
        /// </summary>
        private class SharedSingletonExtension : UnityContainerExtension
        {
            protected override void Initialize()
            {
                Context.Registering += (sender, e) =>
                {
                    if (e.TypeFrom != null && e.TypeTo != null && e.TypeFrom != e.TypeTo
                        && e.LifetimeManager is ContainerControlledLifetimeManager && !Container.IsRegistered(e.TypeTo, e.Name))
                    {
                        Container.RegisterType(e.TypeTo, e.Name, new ContainerControlledLifetimeManager());
                    }
                };
            }
        }

        private class UnityServiceLocator : ServiceLocatorImplBase
        {
            private readonly IUnityContainer container;

            public UnityServiceLocator(IUnityContainer container)
            {
                this.container = container;
            }

            protected override object DoGetInstance(Type serviceType, string key) => container.Resolve(serviceType, key);

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => container.ResolveAll(serviceType);
        }
    }
}
