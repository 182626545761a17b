/*
 * Thirty-two-character string parameter at index 7, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_SERVER : Str32Param
    {
        public EPX_ETH_SERVER(string strValue) : base(7, strValue) { }
    }
}
