/*
 * Sixteen-character string parameter at index 13, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_DNS0 : Str16Param
    {
        public EPX_ETH_DNS0(string strValue) : base(13, strValue) { }
    }
}
