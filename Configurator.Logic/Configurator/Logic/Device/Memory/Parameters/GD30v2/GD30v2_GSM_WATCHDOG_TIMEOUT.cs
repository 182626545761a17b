/*
 * Holds a uint as the DWordParam at index 42, one below the GPRS watchdog timeout at 43.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_GSM_WATCHDOG_TIMEOUT : DWordParam
    {
        public GD30V2_GSM_WATCHDOG_TIMEOUT(uint value) : base(42, value) { }
    }
}
