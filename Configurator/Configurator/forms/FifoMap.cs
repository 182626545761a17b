/*
 * Plain container holding a byte array, an int and a device event manager; it has no logic.
 */
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;

namespace Configurator.Forms
{
    class FifoMap
    {
        public byte[] map = null;
        public int fifoVer;

        public IDeviceEventManager deviceEventManager = null;
    }
}
