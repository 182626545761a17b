/*
 * A DWordParam at index 45 whose two top bits, 31 and 30, are the defined reset flags.
 */
using System;

namespace Memory
{
    public class GD30V2_GPRS_WATCHDOG_OPTIONS : DWordParam
    {
        public const uint WATCHDOG_OPTIONS_MSK_MODEM_RESET = 0x80000000;
        public const uint WATCHDOG_OPTIONS_MSK_DEVICE_RESET = 0x40000000;

        public GD30V2_GPRS_WATCHDOG_OPTIONS(uint value) : base(45, value) { }
    }
}
