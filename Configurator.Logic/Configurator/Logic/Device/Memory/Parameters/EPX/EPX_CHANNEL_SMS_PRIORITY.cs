/*
 * Byte parameter at index 20; the constructor has no default, so callers must supply a value.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_CHANNEL_SMS_PRIORITY : ByteParam
    {
        public EPX_CHANNEL_SMS_PRIORITY(byte bValue) : base(20, bValue) { }
    }
}
