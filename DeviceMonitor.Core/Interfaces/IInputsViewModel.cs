using Prism.Mvvm;

using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Utils;

namespace DeviceMonitor.Core.Interfaces
{
    /// <summary>
    /// interface for view model with inputs
    /// </summary>
    public interface IInputsViewModel
    {
        /// <summary>
        /// collection of inputs
        /// </summary>
        TrulyObservableCollection<Input> Inputs { get; }
    }
}
