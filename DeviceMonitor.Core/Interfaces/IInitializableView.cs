using Configurator.Logic.Device;
using DeviceMonitor.Core.Models;

namespace DeviceMonitor.Core.Interfaces
{
    /// <summary>
    /// interface for view initialized with device
    /// </summary>
    public interface IInitializableView
    {
        /// <summary>
        /// Prepares the view for the given device model before it is shown.
        /// </summary>
        void Initialize(IDeviceModel deviceModel);
    }
}
