/*
 * Dword parameter at index 79 for the secondary disconnect timeout; a value is always required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY : DWordParam
    {
        public EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY(uint iValue) : base(79, iValue) { }
    }
}
