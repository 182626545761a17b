using Prism.Mvvm;

using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Utils;

namespace DeviceMonitor.Core.Interfaces
{
    /// <summary>
    /// interface for view model with oputputs
    /// </summary>
    public interface IOutputsViewModel
    {
        /// <summary>
        /// collection of outputs
        /// </summary>
        TrulyObservableCollection<Output> Outputs { get; }
    }
}
