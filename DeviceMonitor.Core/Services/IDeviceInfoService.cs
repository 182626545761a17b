using Configurator.Logic.Device;

namespace DeviceMonitor.Core.Services
{
    /// <summary>
    /// Device info service
    /// </summary>
    public interface IDeviceInfoService
    {
        /// <summary>
        /// Gets device model
        /// </summary>
        /// <returns>device model</returns>
        IDeviceModel GetDeviceModel();

        /// <summary>
        /// Sets device
        /// </summary>
        /// <param name="deviceModel">device model</param>
        void SetDevice(IDeviceModel deviceModel);
    }
}
