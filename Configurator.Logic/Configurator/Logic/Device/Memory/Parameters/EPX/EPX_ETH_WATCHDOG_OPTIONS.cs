/*
 * Watchdog option word at index 71, built on WatchdogOptionsParam rather than on a plain
 * DWordParam, so its value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.Parameters.LX;
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_WATCHDOG_OPTIONS : WatchdogOptionsParam
    {
        public EPX_ETH_WATCHDOG_OPTIONS(uint iValue) : base(71, iValue) { }
    }
}
