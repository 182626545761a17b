using Configurator.Logic.Device;

namespace DeviceMonitor.Core.Utils
{
    public class DeviceChange
    {
        public DeviceType currentDevice;
        public DeviceType newDevice;

        /// <summary>
        /// Both sides start as Unknown.
        /// </summary>
        public DeviceChange()
        {
            currentDevice = DeviceType.Unknown;
            newDevice = DeviceType.Unknown;
        }

        public DeviceChange(DeviceType currentDev, DeviceType newDev)
        {
            currentDevice = currentDev;
            newDevice = newDev;
        }
    }
}
