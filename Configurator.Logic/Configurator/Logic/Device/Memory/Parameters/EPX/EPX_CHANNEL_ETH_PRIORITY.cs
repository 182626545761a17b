/*
 * Byte parameter at index 18; the constructor has no default, so callers must supply a value.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_CHANNEL_ETH_PRIORITY : ByteParam
    {
        public EPX_CHANNEL_ETH_PRIORITY(byte bValue) : base(18, bValue) { }
    }
}
