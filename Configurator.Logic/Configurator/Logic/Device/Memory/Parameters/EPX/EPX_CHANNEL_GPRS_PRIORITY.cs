/*
 * Byte parameter at index 19; the constructor has no default, so callers must supply a value.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_CHANNEL_GPRS_PRIORITY : ByteParam
    {
        public EPX_CHANNEL_GPRS_PRIORITY(byte bValue) : base(19, bValue) { }
    }
}
