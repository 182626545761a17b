/*
 * Pairs a current and a new DeviceType in two public fields, filled by either constructor and
 * changeable afterwards.
 */
using Configurator.Logic.Device;

namespace DeviceMonitor.Core.Utils
{
    public class DeviceChange
    {
        public DeviceType currentDevice;
        public DeviceType newDevice;

        /// <summary>
        /// Both sides start as NONE.
        /// </summary>
        public DeviceChange()
        {
            currentDevice = DeviceType.NONE;
            newDevice = DeviceType.NONE;
        }

        /// <summary>
        /// Keeps both arguments as given, even when they are equal.
        /// </summary>
        public DeviceChange(DeviceType currentDev, DeviceType newDev)
        {
            currentDevice = currentDev;
            newDevice = newDev;
        }
    }
}
