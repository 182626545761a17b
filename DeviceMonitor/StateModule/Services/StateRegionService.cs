/*
 * Fills the state region for a device model. CPXFamily models get description, status, inputs and
 * outputs views, plus a partitions view when DeviceHas.PartitionStatus allows it. Afterwards every
 * view in the region whose DataContext implements IInitializableView is initialized with the
 * model, and models of other families go through this step only.
 */
using Configurator.Logic.Device;
using Configurator.Logic.Device.Factory.Family;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Utils;
using DeviceMonitor.StateModule.Views;
using Prism.Regions;
using System.Windows.Controls;

namespace DeviceMonitor.StateModule.Services
{
	public class StateRegionService : IStateRegionService
	{
		private IRegionManager regionManager;

		public StateRegionService(IRegionManager regionManager)
		{
			this.regionManager = regionManager;
		}

		/// <summary>
		/// Registration runs first so that, when the region already exists, the newly added views
		/// are present for InitializeViews.
		/// </summary>
		public void AddViews(IDeviceModel deviceModel)
		{
			if (deviceModel is CPXFamily)
			{
				this.AddViewForCPX(deviceModel.DeviceType);
			}

			this.InitializeViews(deviceModel);
		}

		private void AddViewForCPX(DeviceType deviceType)
		{
			regionManager.RegisterViewWithRegion(RegionNames.StateRegion, typeof(DescriptionView));
			regionManager.RegisterViewWithRegion(RegionNames.StateRegion, typeof(StatusView));
			regionManager.RegisterViewWithRegion(RegionNames.StateRegion, typeof(InputsView));
			regionManager.RegisterViewWithRegion(RegionNames.StateRegion, typeof(OutputsView));

			if (DeviceHas.PartitionStatus(deviceType))
			{
				regionManager.RegisterViewWithRegion(RegionNames.StateRegion, typeof(PartitionsView));
			}
		}

		private void InitializeViews(IDeviceModel deviceModel)
		{
			// Without the region no view is initialized here; views that appear later do not get
			// the model from this method.
			if (regionManager.Regions == null || !regionManager.Regions.ContainsRegionWithName(RegionNames.StateRegion))
			{
				return;
			}

			foreach (var viewObject in regionManager.Regions[RegionNames.StateRegion].Views)
			{
				// Views that are not UserControls, or whose DataContext does not implement
				// IInitializableView, are skipped.
				if (viewObject is UserControl)
				{
					UserControl view = viewObject as UserControl;
					if (view.DataContext is IInitializableView)
					{
						(view.DataContext as IInitializableView).Initialize(deviceModel);
					}
				}
			}
		}
	}
}
