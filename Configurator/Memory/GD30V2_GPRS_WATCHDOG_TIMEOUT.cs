/*
 * Holds a uint as a DWordParam at the fixed index 43.
 */
using System;

namespace Memory
{
    public class GD30V2_GPRS_WATCHDOG_TIMEOUT : DWordParam
    {
        public GD30V2_GPRS_WATCHDOG_TIMEOUT(uint value) : base(43, value) { }
    }
}
