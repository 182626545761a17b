using Configurator.Logic.Device;
using DeviceMonitor.Core.Utils;
using Domain.Services;
using Prism.Events;

namespace DeviceMonitor.Core.Services
{
    /// <summary>
    /// Shares one device model between callers. SetDevice stores the reference as given, and
    /// GetDeviceModel returns it, or null before the first SetDevice.
    /// </summary>
    public class DeviceInfoService : IDeviceInfoService
    {
        private IDeviceModel deviceModel;

        public DeviceInfoService()
        {
        }

        public IDeviceModel GetDeviceModel()
        {
            return deviceModel;
        }

        public void SetDevice(IDeviceModel deviceModel)
        {
            this.deviceModel = deviceModel;
        }
    }
}
