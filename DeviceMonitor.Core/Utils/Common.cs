using Configurator.Logic.Device;

namespace DeviceMonitor.Core.Utils
{
    public class Common
    {
        /// <summary>
        /// Only the six listed models are supported; every other DeviceType, NONE included, is
        /// rejected.
        /// </summary>
        public static bool CheckDeviceTypeIsSupported(DeviceType deviceType)
        {
            bool isSupported = true;
            switch (deviceType)
            {
                case DeviceType.CPX200N:
                case DeviceType.CPX200NB:
                case DeviceType.CPX200NW:
                case DeviceType.CPX200NWB:
                case DeviceType.CPX220NWB:
                case DeviceType.CPX230NWB:
                    break;
                default:
                    isSupported = false;
                    break;
            }
            return isSupported;
        }
    }
}
