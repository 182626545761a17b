/*
 * A SchedParam bound to the fixed index 94.
 */
using System;

namespace Memory
{
    public class CPX_PART2_AUTODISARM_SCHED : SchedParam
    {
        public CPX_PART2_AUTODISARM_SCHED(uint val)
            : base(94, val)
        { }
    }
}
