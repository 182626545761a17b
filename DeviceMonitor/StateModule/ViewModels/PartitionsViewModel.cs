/*
 * Builds the partition list for the state view: Initialize discards any previous collection and
 * adds one partition per count in the device capabilities, each starting as Disarmed with ids from
 * 1 upward.
 */
using System.Security.RightsManagement;
using Configurator.Logic.Device;
using Prism.Mvvm;
using Unity;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Utils;

namespace DeviceMonitor.StateModule.ViewModels
{
    public class PartitionsViewModel : BindableBase, IPartitionsViewModel, IInitializableView
    {
        private TrulyObservableCollection<Partition> partitions;
        public TrulyObservableCollection<Partition> Partitions
        {
            get { return partitions; }
            private set { SetProperty(ref partitions, value); }
        }

        public PartitionsViewModel()
        {

        }

        public void Initialize(IDeviceModel deviceModel)
        {
            Partitions = new TrulyObservableCollection<Partition>();

            int partitionCount = deviceModel.Caps.PartitionCount;
            // Inclusive bounds give ids 1 to PartitionCount; a count of 3 yields 1, 2 and 3, and
            // zero leaves the list empty.
            for (int i = 1; i <= partitionCount; i++)
            {
                Partitions.Add(GetDefaultPartition(i));
            }
        }

        private Partition GetDefaultPartition(int id)
        {
            return new Partition()
            {
                Id = id,
                State = PartitionState.Disarmed
            };
        }
    }
}
