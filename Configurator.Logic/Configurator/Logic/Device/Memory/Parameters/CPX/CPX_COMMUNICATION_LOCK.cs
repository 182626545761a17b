/*
 * Binds the communication lock setting to byte parameter index 64.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_COMMUNICATION_LOCK : ByteParam
    {
        public CPX_COMMUNICATION_LOCK(byte value) : base(64, value)
        {
        }
    }
}
