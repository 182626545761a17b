/*
 * Holds a uint as a DWordParam at the fixed index 16.
 */
using System;

namespace Memory
{
    public class CPX_GPRS_WATCHDOG_OPTIONS : DWordParam
    {
        public CPX_GPRS_WATCHDOG_OPTIONS(uint val)
            : base(16, val)
        { }
    }
}
