/*
 * Dword parameter at index 78 for the secondary connection delay; a value is always required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_CONNECTION_DELAY_SECONDARY : DWordParam
    {
        public EPX_ETH_CONNECTION_DELAY_SECONDARY(uint iValue) : base(78, iValue) { }
    }
}
