/*
 * Holds a uint as a DWordParam at the fixed index 60.
 */
using System;

namespace Memory
{
    public class CPX_PARTITION2_ALARM_DURATION : DWordParam
    {
        public CPX_PARTITION2_ALARM_DURATION(uint val)
            : base(60, val)
        { }
    }
}
