using Prism.Mvvm;

using DeviceMonitor.Core.Models;

namespace DeviceMonitor.Core.Interfaces
{
    /// <summary>
    /// interface for view model with description
    /// </summary>
    public interface IDescriptionViewModel
    {
        /// <summary>
        /// Device description
        /// </summary>
        Description Description { get; set; }
    }
}
