/*
 * Holds a uint as a DWordParam at the fixed index 15.
 */
using System;

namespace Memory
{
    public class CPX_GSM_WATCHDOG_OPTIONS : DWordParam
    {
        public CPX_GSM_WATCHDOG_OPTIONS(uint val)
            : base(15, val)
        { }
    }
}
