/*
 * Byte parameter at index 65 whose bit 0 is the premises lock flag.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_SYSTEM_LOCKS_TYPE : ByteParam
    {
        public const byte MSK_PREMISES_LOCK = 0x01;

        public CPX_SYSTEM_LOCKS_TYPE(byte value) : base(65, value) {}
    }
}
