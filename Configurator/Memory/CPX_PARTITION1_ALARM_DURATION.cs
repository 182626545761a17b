/*
 * Holds a uint as a DWordParam at the fixed index 59.
 */
using System;

namespace Memory
{
    public class CPX_PARTITION1_ALARM_DURATION : DWordParam
    {
        public CPX_PARTITION1_ALARM_DURATION(uint val)
            : base(59, val)
        { }
    }
}
