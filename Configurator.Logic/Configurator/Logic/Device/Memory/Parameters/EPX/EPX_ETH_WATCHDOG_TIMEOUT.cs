/*
 * Dword parameter at index 70; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_WATCHDOG_TIMEOUT : DWordParam
    {
        public EPX_ETH_WATCHDOG_TIMEOUT(uint iValue) : base(70, iValue) { }
    }
}
