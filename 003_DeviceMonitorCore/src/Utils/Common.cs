using Configurator.Logic.Device;

namespace DeviceMonitor.Core.Utils
{
    public class Common
    {
        /// <summary>
        /// Only the six listed models are supported; every other DeviceType, Unknown included, is
        /// rejected.
        /// </summary>
        public static bool CheckDeviceTypeIsSupported(DeviceType deviceType)
        {
            bool isSupported = true;
            switch (deviceType)
            {
                case DeviceType.MelviFen602:
                case DeviceType.MelviFen602Plus:
                case DeviceType.MelviFen402:
                case DeviceType.MelviFen402Plus:
                case DeviceType.MelviFen604:
                case DeviceType.MelviFen604Plus:
                    break;
                default:
                    isSupported = false;
                    break;
            }
            return isSupported;
        }
    }
}
