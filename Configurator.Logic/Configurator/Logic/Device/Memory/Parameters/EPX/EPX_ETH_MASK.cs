/*
 * Sixteen-character string parameter at index 16, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_MASK : Str16Param
    {
        public EPX_ETH_MASK(string strValue) : base(16, strValue) { }
    }
}
