/*
 * A SchedParam bound to the fixed index 93.
 */
using System;

namespace Memory
{
    public class CPX_PART1_AUTODISARM_SCHED : SchedParam
    {
        public CPX_PART1_AUTODISARM_SCHED(uint val)
            : base(93, val)
        { }
    }
}
