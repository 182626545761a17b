/*
 * Dword parameter at index 72; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_MAIN_CONNECTION_RPT : DWordParam
    {
        public EPX_ETH_MAIN_CONNECTION_RPT(uint iValue) : base(72, iValue) { }
    }
}
