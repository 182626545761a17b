using Prism.Mvvm;

using DeviceMonitor.Core.Models;

namespace DeviceMonitor.StateModule.ViewModels
{
    /// <summary>
    /// The status view model interface
    /// </summary>
    public interface IStatusViewModel
    {
        /// <summary>
        /// Device status
        /// </summary>
        Status Status { get; set; }
    }
}
