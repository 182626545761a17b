/*
 * Holds a uint as a DWordParam at the fixed index 42.
 */
using System;

namespace Memory
{
    public class GD30V2_GSM_WATCHDOG_TIMEOUT : DWordParam
    {
        public GD30V2_GSM_WATCHDOG_TIMEOUT(uint value) : base(42, value) { }
    }
}
