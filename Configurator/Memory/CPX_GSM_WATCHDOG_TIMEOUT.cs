/*
 * Holds a uint as a DWordParam at the fixed index 13.
 */
using System;

namespace Memory
{
    public class CPX_GSM_WATCHDOG_TIMEOUT : DWordParam
    {
        public CPX_GSM_WATCHDOG_TIMEOUT(uint val)
            : base(13, val)
        { }
    }
}
