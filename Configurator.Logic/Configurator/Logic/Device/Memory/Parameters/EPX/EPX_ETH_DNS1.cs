/*
 * Sixteen-character string parameter at index 14, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_DNS1 : Str16Param
    {
        public EPX_ETH_DNS1(string strValue) : base(14, strValue) { }
    }
}
