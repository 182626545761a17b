/*
 * Sixteen-character string parameter at index 15, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_ADDRESS : Str16Param
    {
        public EPX_ETH_ADDRESS(string strValue) : base(15, strValue) { }
    }
}
