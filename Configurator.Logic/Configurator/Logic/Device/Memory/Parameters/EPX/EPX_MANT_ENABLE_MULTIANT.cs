/*
 * Byte parameter at index 16; the constructor has no default, so callers must supply a value.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_MANT_ENABLE_MULTIANT : ByteParam
    {
        public EPX_MANT_ENABLE_MULTIANT(byte bValue) : base(16, bValue) { }
    }
}
