/*
 * Eight-character string parameter at index 14, holding the secondary port as text rather than a
 * number.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_PORT_NUMBER_SECONDARY : Str8Param
    {
        public EPX_ETH_PORT_NUMBER_SECONDARY(string strValue)
            : base(14, strValue) { }
    }
}
