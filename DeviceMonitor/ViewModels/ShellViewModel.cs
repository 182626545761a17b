/*
 * Holds the main window's tab layout. A fixed set of tab items, two of which host Prism regions,
 * is arranged either as one Dragablz tab control or as a tree of split branches. On
 * LoadConfigurationEvent it rebuilds that layout from the stored configuration, falling back to a
 * reset configuration if building throws. On SaveConfigurationEvent it writes the current layout
 * back into the configuration, but only while the tab count matches. It also shows and closes a
 * single global child dialog, and an active modal dialog blocks replacement. The same tab item
 * objects are moved between controls and never recreated.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Utils;
using Dragablz;
using Dragablz.Dockablz;
using MahApps.Metro.SimpleChildWindow;
using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;

#endregion

namespace DeviceMonitor.ViewModels
{
    public class ShellViewModel : BindableBase
    {
        /// <summary>
        /// The dialog currently shown, or null. It decides whether a new dialog request is dropped
        /// or replaces it.
        /// </summary>
        private ModalChildWindow activeChildWindow;
        /// <summary>
        /// Created once by InitTabz. Layout building looks tabs up here by name.
        /// </summary>
        private IList<TabItem> tabItems;
        private IRegionManager regionManager;
        private IConfigurationService configurationService;

        /// <summary>
        /// Root of the layout: a Branch or a TabablzControl.
        /// </summary>
        private object mainControl;

        public object MainControl
        {
            get => mainControl;
            set => SetProperty(ref mainControl, value);
        }

        public ShellViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IConfigurationService configurationService)
        {
            this.regionManager = regionManager;
            this.configurationService = configurationService;
            // Needs regionManager assigned first, because InitTabz attaches it to the region
            // hosts.
            InitTabz();
            eventAggregator.GetEvent<LoadConfigurationEvent>().Subscribe(LoadConfiguration);
            eventAggregator.GetEvent<SaveConfigurationEvent>().Subscribe(SaveConfiguration);
            eventAggregator.GetEvent<ShowGlobalDialogEvent>().Subscribe(ShowDialog);
            eventAggregator.GetEvent<CloseGlobalDialogEvent>().Subscribe(CloseDialog);
        }

        private void ShowDialog(ModalChildWindow modalChildWindow)
        {
            // An active modal dialog wins: the new request is dropped, not queued.
            if (activeChildWindow != null && activeChildWindow.IsModal)
            {
                return;
            }
            // A non-modal dialog is closed first; the new one then covers the whole main window.
            CloseDialog();
            ChildWindowManager.ShowChildWindowAsync(Application.Current.MainWindow, modalChildWindow.ChildWindow, ChildWindowManager.OverlayFillBehavior.FullWindow);
            activeChildWindow = modalChildWindow;
        }

        public void CloseDialog()
        {
            if (activeChildWindow != null)
            {
                activeChildWindow.ChildWindow.Close();
                activeChildWindow = null;
            }
        }

        /// <summary>
        /// Each region host is an ItemsControl with a Grid panel, so views injected into MainRegion
        /// or LogRegion share one grid cell inside their tab.
        /// </summary>
        private void InitTabz()
        {
            var tabItemControls = new List<ItemsControl>
            {
                new ItemsControl{ItemsPanel = new ItemsPanelTemplate{VisualTree = new FrameworkElementFactory(typeof(Grid))}},
                new ItemsControl{ItemsPanel = new ItemsPanelTemplate{VisualTree = new FrameworkElementFactory(typeof(Grid))}}
            };
            // Tab names equal the region names, and saved layouts refer to tabs by these names.
            tabItems = new List<TabItem>
            {
                new TabItem{Header = new Label{Content = Resources.Resource.Status}, Name = RegionNames.MainRegion, IsSelected = true},
                new TabItem{Header = new Label{Content = Resources.Resource.Log}, Name = RegionNames.LogRegion},
                new TabItem{Name = string.Empty}
            };
            tabItems[0].Content = tabItemControls[0];
            tabItems[1].Content = tabItemControls[1];

            RegionManager.SetRegionName(tabItemControls[0], RegionNames.MainRegion);
            RegionManager.SetRegionName(tabItemControls[1], RegionNames.LogRegion);
            RegionManager.SetRegionManager(tabItemControls[0], regionManager);
            RegionManager.SetRegionManager(tabItemControls[1], regionManager);
        }

        private void LoadConfiguration(Configuration configuration)
        {
            var layout = configuration.Layout;
            // Building can throw, for example when a stored tab name matches no tab, because First
            // throws when nothing matches.
            try
            {
                if (layout.IsBranch)
                {
                    MainControl = FromBranchModelToBranch(layout.BranchModel, tabItems);
                }
                else
                {
                    MainControl = GetTabablzControlFromTabNames(layout.TabNames);
                }
            }
            catch
            {
                // A WPF element can have only one logical parent, so tabs already placed by the
                // failed attempt are detached before being added again.
                foreach (var tabItem in tabItems)
                {
                    (tabItem.Parent as ItemsControl)?.Items.Remove(tabItem);
                }
                // The reset configuration is built without a guard, so an exception here
                // propagates to the event publisher.
                configurationService.ResetConfiguration();
                configuration = configurationService.GetConfiguration();
                layout = configuration.Layout;
                if (layout.IsBranch)
                {
                    MainControl = FromBranchModelToBranch(layout.BranchModel, tabItems);
                }
                else
                {
                    MainControl = GetTabablzControlFromTabNames(layout.TabNames);
                }
            }
           
        }

        private void SaveConfiguration(Configuration configuration)
        {
            // When the tab count differs from the number of tab items, the configuration's layout
            // is left as it was.
            if (!IsOneWindow())
            {
                return;
            }
            // Only a Branch or a TabablzControl root is written back. ChildBranch.IsBranch tells
            // LoadConfiguration which shape to rebuild.
            if (MainControl is Branch)
            {
                configuration.Layout = new ChildBranch()
                {
                    IsBranch = true,
                    BranchModel = FromBranchToBranchModel(MainControl as Branch)
                };
            }
            if (MainControl is TabablzControl)
            {
                configuration.Layout = new ChildBranch()
                {
                    IsBranch = false,
                    TabNames = GetTabNamesFromTabablzControl(MainControl as TabablzControl)
                };
            }
        }

        /// <summary>
        /// Rebuilds a BranchModel tree recursively. Branch children recurse, and leaf children
        /// become new TabablzControls filled with the named tabs in stored order. The first item's
        /// length is always restored in pixels.
        /// </summary>
        private Branch FromBranchModelToBranch(BranchModel branchModel, IList<TabItem> tabItems)
        {
            var branch = new Branch()
            {
                Orientation = branchModel.Orientation,
                FirstItemLength = new GridLength(branchModel.FirstItemLength, GridUnitType.Pixel),
            };
            if (branchModel.FirstItem.IsBranch)
            {
                branch.FirstItem = FromBranchModelToBranch(branchModel.FirstItem.BranchModel, tabItems);
            }
            else
            {
                var tabablzControl = new TabablzControl();
                foreach (var name in branchModel.FirstItem.TabNames)
                {
                    var tabItem = tabItems.First(e => e.Name == name);
                    if (tabItem != null)
                    {
                        if (name == RegionNames.MainRegion)
                        {
                            // FixedHeaderCount 1 pins the control's first header; that header is
                            // the main tab when it is listed first.
                            tabablzControl.FixedHeaderCount = 1;
                        }
                        tabablzControl.Items.Add(tabItem);
                    }
                }
                branch.FirstItem = tabablzControl;
            }
            if (branchModel.SecondItem.IsBranch)
            {
                branch.SecondItem = FromBranchModelToBranch(branchModel.SecondItem.BranchModel, tabItems);
            }
            else
            {
                var tabablzControl = new TabablzControl();
                foreach (var name in branchModel.SecondItem.TabNames)
                {
                    var tabItem = tabItems.First(e => e.Name == name);
                    if (tabItem != null)
                    {
                        if (name == RegionNames.MainRegion)
                        {
                            tabablzControl.FixedHeaderCount = 1;
                        }
                        tabablzControl.Items.Add(tabItem);
                    }
                }
                branch.SecondItem = tabablzControl;
            }
            return branch;
        }

        /// <summary>
        /// Inverse of FromBranchModelToBranch. A star length up to 1 is read as a fraction of the
        /// main window: a vertical split at 0.5 star in a window 600 pixels high is saved as 300.
        /// Larger star values and pixel lengths keep their raw value.
        /// </summary>
        private BranchModel FromBranchToBranchModel(Branch branch)
        {
            var firstItemLength = branch.FirstItemLength.Value;
            if (branch.FirstItemLength.GridUnitType == GridUnitType.Star)
            {
                if (branch.FirstItemLength.Value <= 1.0)
                {
                    if (branch.Orientation == Orientation.Vertical)
                    {
                        firstItemLength = branch.FirstItemLength.Value * Application.Current.MainWindow.Height;
                    }
                    else
                    {
                        firstItemLength = branch.FirstItemLength.Value * Application.Current.MainWindow.Width;
                    }
                }
            }
            var branchModel = new BranchModel()
            {
                Orientation = branch.Orientation,
                FirstItemLength = firstItemLength,
                FirstItem = new ChildBranch(),
                SecondItem = new ChildBranch()
            };
            // A child that is neither a Branch nor a TabablzControl leaves its ChildBranch with
            // IsBranch false and no tab names.
            if (branch.FirstItem is Branch)
            {
                var branchTemp = branch.FirstItem as Branch;
                branchModel.FirstItem.IsBranch = true;
                branchModel.FirstItem.BranchModel = FromBranchToBranchModel(branchTemp);
            }
            else if (branch.FirstItem is TabablzControl)
            {
                branchModel.FirstItem.TabNames = GetTabNamesFromTabablzControl(branch.FirstItem as TabablzControl);
            }
            if (branch.SecondItem is Branch)
            {
                var branchTemp = branch.SecondItem as Branch;
                branchModel.SecondItem.IsBranch = true;
                branchModel.SecondItem.BranchModel = FromBranchToBranchModel(branchTemp);
            }
            else if (branch.SecondItem is TabablzControl)
            {
                branchModel.SecondItem.TabNames = GetTabNamesFromTabablzControl(branch.SecondItem as TabablzControl);
            }
            return branchModel;
        }

        /// <summary>
        /// Builds a non-branch layout: one control holding the named tabs in the given order.
        /// </summary>
        private TabablzControl GetTabablzControlFromTabNames(ICollection<string> names)
        {
            var tabablzControl = new TabablzControl();
            foreach (var name in names)
            {
                var tabItem = tabItems.First(e => e.Name == name);
                if (tabItem != null)
                {
                    if (name == RegionNames.MainRegion)
                    {
                        tabablzControl.FixedHeaderCount = 1;
                    }
                    tabablzControl.Items.Add(tabItem);
                }
            }
            return tabablzControl;
        }

        /// <summary>
        /// Entries that are not TabItems are skipped. The names are returned as an array, so
        /// callers cannot add to the result.
        /// </summary>
        private ICollection<string> GetTabNamesFromTabablzControl(TabablzControl control)
        {
            var results = new List<string>();
            foreach (var item in control.Items)
            {
                if (item is TabItem)
                {
                    var tabItem = item as TabItem;
                    results.Add(tabItem.Name);
                }
            }
            return results.ToArray();
        }

        /// <summary>
        /// Counts the tabs reachable from MainControl. A root that is not a TabablzControl is
        /// treated as a Branch.
        /// </summary>
        private bool IsOneWindow()
        {
            var tabCount = 0;
            if (MainControl is TabablzControl)
            {
                var tabablzControl = MainControl as TabablzControl;
                tabCount += tabablzControl.Items.Count;
            }
            else
            {
                var branch = MainControl as Branch;
                tabCount += CalculateBranchTabControlsCount(branch);
            }

            // True only when that count equals the number of tab items created in InitTabz.
            return tabCount == tabItems.Count;
        }

        /// <summary>
        /// Sums the item counts of every leaf TabablzControl in the branch tree, depth first.
        /// </summary>
        private int CalculateBranchTabControlsCount(Branch branch)
        {
            var tabCount = 0;
            if (branch.FirstItem is TabablzControl)
            {
                var tabablzControl = branch.FirstItem as TabablzControl;
                tabCount += tabablzControl.Items.Count;
            }
            else if (branch.FirstItem is Branch)
            {
                var branchTemp = branch.FirstItem as Branch;
                tabCount += CalculateBranchTabControlsCount(branchTemp);
            }
            if (branch.SecondItem is TabablzControl)
            {
                var tabablzControl = branch.SecondItem as TabablzControl;
                tabCount += tabablzControl.Items.Count;
            }
            else if (branch.SecondItem is Branch)
            {
                var branchTemp = branch.SecondItem as Branch;
                tabCount += CalculateBranchTabControlsCount(branchTemp);
            }
            return tabCount;
        }
    }
}
