// Stand-in for Prism.Regions (Prism.Wpf): IRegionManager, IRegionCollection, IRegion and
// RegionManager with its RegionName/RegionManager attached properties. A control that carries a
// region name becomes a region once it, or an element above it, carries a region manager: checked
// when either property is set, when the control is loaded and at UpdateRegions (so the regions of
// a view added to a region appear when that view is loaded, as in Prism). Views registered for
// that name are then created (through the service locator, so the container fills their
// constructors) and shown in it: items of an ItemsControl, content of a ContentControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CommonServiceLocator;

namespace Prism.Regions
{
    public interface IRegionManager
    {
        IRegionCollection Regions { get; }

        IRegionManager RegisterViewWithRegion(string regionName, Type viewType);
    }

    public interface IRegionCollection : IEnumerable<IRegion>
    {
        /// <summary>
        /// The region of that name, or null when none has been created yet.
        /// </summary>
        IRegion this[string regionName] { get; }

        bool ContainsRegionWithName(string regionName);
    }

    public interface IRegion
    {
        string Name { get; }

        IEnumerable<object> Views { get; }

        void Add(object view);

        void RemoveAll();
    }

    public class Region : IRegion
    {
        private readonly List<object> views = new List<object>();
        private readonly DependencyObject target;

        public Region(string name, DependencyObject target)
        {
            Name = name;
            this.target = target;
        }

        public string Name { get; }

        public IEnumerable<object> Views => views.ToArray();

        public void Add(object view)
        {
            views.Add(view);
            if (target is ItemsControl itemsControl)
            {
                itemsControl.Items.Add(view);
            }
            else if (target is ContentControl contentControl)
            {
                contentControl.Content = view;
            }
        }

        public void RemoveAll()
        {
            views.Clear();
            if (target is ItemsControl itemsControl)
            {
                itemsControl.Items.Clear();
            }
            else if (target is ContentControl contentControl)
            {
                contentControl.Content = null;
            }
        }
    }

    public class RegionManager : IRegionManager
    {
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionPropertyChanged));

        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager", typeof(IRegionManager), typeof(RegionManager), new PropertyMetadata(null, OnRegionPropertyChanged));

        private static readonly List<DependencyObject> pendingTargets = new List<DependencyObject>();

        private readonly RegionCollection regions = new RegionCollection();
        private readonly List<KeyValuePair<string, Type>> registeredViews = new List<KeyValuePair<string, Type>>();

        public IRegionCollection Regions => regions;

        /// <summary>
        /// The view is created at once when the region exists, otherwise when it is created.
        /// </summary>
        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
        {
            registeredViews.Add(new KeyValuePair<string, Type>(regionName, viewType));
            regions[regionName]?.Add(CreateView(viewType));
            return this;
        }

        public static void SetRegionName(DependencyObject target, string regionName) => target.SetValue(RegionNameProperty, regionName);

        public static string GetRegionName(DependencyObject target) => (string)target.GetValue(RegionNameProperty);

        public static void SetRegionManager(DependencyObject target, IRegionManager regionManager) => target.SetValue(RegionManagerProperty, regionManager);

        public static IRegionManager GetRegionManager(DependencyObject target) => (IRegionManager)target.GetValue(RegionManagerProperty);

        /// <summary>
        /// Creates the regions whose controls have come under a region manager since they were named.
        /// </summary>
        public static void UpdateRegions()
        {
            foreach (var target in pendingTargets.ToArray())
            {
                if (FindRegionManager(target) is RegionManager regionManager)
                {
                    pendingTargets.Remove(target);
                    regionManager.CreateRegion(GetRegionName(target), target);
                }
            }
        }

        private static void OnRegionPropertyChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == RegionNameProperty && !pendingTargets.Contains(target))
            {
                pendingTargets.Add(target);
                if (target is FrameworkElement element)
                {
                    element.Loaded += (sender, args) => UpdateRegions();
                }
            }
            UpdateRegions();
        }

        private static IRegionManager FindRegionManager(DependencyObject target)
        {
            if (GetRegionName(target) == null)
            {
                return null;
            }
            for (var current = target; current != null;)
            {
                var regionManager = GetRegionManager(current);
                if (regionManager != null)
                {
                    return regionManager;
                }
                current = LogicalTreeHelper.GetParent(current) ?? (current is Visual ? VisualTreeHelper.GetParent(current) : null);
            }
            return null;
        }

        private void CreateRegion(string regionName, DependencyObject target)
        {
            if (regions[regionName] != null)
            {
                return;
            }
            var region = new Region(regionName, target);
            regions.Add(region);
            foreach (var registration in registeredViews.Where(r => r.Key == regionName).ToArray())
            {
                region.Add(CreateView(registration.Value));
            }
        }

        private static object CreateView(Type viewType)
        {
            return ServiceLocator.IsLocationProviderSet ? ServiceLocator.Current.GetInstance(viewType) : Activator.CreateInstance(viewType);
        }

        private class RegionCollection : IRegionCollection
        {
            private readonly List<IRegion> regions = new List<IRegion>();

            public IRegion this[string regionName] => regions.FirstOrDefault(r => r.Name == regionName);

            public bool ContainsRegionWithName(string regionName) => regions.Any(r => r.Name == regionName);

            public void Add(IRegion region) => regions.Add(region);

            public IEnumerator<IRegion> GetEnumerator() => regions.GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
