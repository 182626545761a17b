/*
 * Byte parameter at index 21, which holds zero when no value is passed.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_BAD_CODE_ATTEMPTS : ByteParam
    {
        public EPX_BAD_CODE_ATTEMPTS(byte bValue = 0) : base(21, bValue) { }
    }
}
