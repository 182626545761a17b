/*
 * Two DWordParam watchdog option words at indices 44 and 45. Each declares the same two top-bit
 * masks, so a test such as (Get() & WATCHDOG_OPTIONS_MSK_MODEM_RESET) != 0 works on either type.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_GSM_WATCHDOG_OPTIONS : DWordParam
    {
        public const uint WATCHDOG_OPTIONS_MSK_MODEM_RESET = 0x80000000;
        public const uint WATCHDOG_OPTIONS_MSK_DEVICE_RESET = 0x40000000;
        public GD30V2_GSM_WATCHDOG_OPTIONS(uint value) : base(44, value) { }
    }

    public class GD30V2_GPRS_WATCHDOG_OPTIONS : DWordParam
    {
        public const uint WATCHDOG_OPTIONS_MSK_MODEM_RESET = 0x80000000;
        public const uint WATCHDOG_OPTIONS_MSK_DEVICE_RESET = 0x40000000;
        public GD30V2_GPRS_WATCHDOG_OPTIONS(uint value) : base(45, value) { }
    }
}
