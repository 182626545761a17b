/*
 * Byte parameter at index 15, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_MANT_MAIN_ANTENNA : ByteParam
    {
        public EPX_MANT_MAIN_ANTENNA(byte bValue) : base(15, bValue) { }
    }
}
