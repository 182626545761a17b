/*
 * Thirty-two-character string parameter at index 8 for the secondary server; a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_SERVER_SECONDARY : Str32Param
    {
        public EPX_ETH_SERVER_SECONDARY(string strValue) : base(8, strValue) { }
    }
}
