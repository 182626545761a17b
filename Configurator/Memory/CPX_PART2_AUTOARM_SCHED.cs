/*
 * A SchedParam bound to the fixed index 92.
 */
using System;

namespace Memory
{
    public class CPX_PART2_AUTOARM_SCHED : SchedParam
    {
        public CPX_PART2_AUTOARM_SCHED(uint val)
            : base(92, val)
        { }
    }
}
