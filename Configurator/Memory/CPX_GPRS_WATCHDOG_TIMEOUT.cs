/*
 * Holds a uint as a DWordParam at the fixed index 14.
 */
using System;

namespace Memory
{
    public class CPX_GPRS_WATCHDOG_TIMEOUT : DWordParam
    {
        public CPX_GPRS_WATCHDOG_TIMEOUT(uint val)
            : base(14, val)
        { }
    }
}
