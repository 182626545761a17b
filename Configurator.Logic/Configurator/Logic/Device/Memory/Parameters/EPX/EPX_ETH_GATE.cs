/*
 * Sixteen-character string parameter at index 17, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_GATE : Str16Param
    {
        public EPX_ETH_GATE(string strValue) : base(17, strValue) { }
    }
}
