using Prism.Mvvm;

using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Utils;

namespace DeviceMonitor.Core.Interfaces
{
    /// <summary>
    /// interface for view model with partitions
    /// </summary>
    public interface IPartitionsViewModel
    {
        /// <summary>
        /// collection of partitions
        /// </summary>
        TrulyObservableCollection<Partition> Partitions{ get; }
    }
}
