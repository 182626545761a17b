/*
 * SchedParam packs a schedule into one DWordParam: the top byte holds an enable bit and seven
 * weekday bits, and the lower three bytes hold the time. CPX_PART1_AUTOARM_SCHED fixes it at index
 * 91.
 */
using System;

namespace Memory
{
    public class SchedParam : DWordParam
    {
        public const uint SHED_MSK_ENABLE = 0x80000000;
        public const uint SHED_MSK_SUN = 0x40000000;
        public const uint SHED_MSK_SUT = 0x20000000;
        public const uint SHED_MSK_FRI = 0x10000000;
        public const uint SHED_MSK_THU = 0x08000000;
        public const uint SHED_MSK_WEN = 0x04000000;
        public const uint SHED_MSK_TUE = 0x02000000;
        public const uint SHED_MSK_MON = 0x01000000;

        /// <summary>
        /// Both masks equal 0xFF000000, which covers the whole top byte of enable and day flags.
        /// </summary>
        public const uint SHED_MSK_ENABLE_ALL = 0xFF000000;
        public const uint SHED_MSK_OPTIONS = 0xFF000000;
        /// <summary>
        /// Hour, minute and second each take one byte, so 0x00071E00 reads as 07:30:00; adding
        /// enable and Monday gives 0x81071E00.
        /// </summary>
        public const uint SHED_MSK_TIME = 0x00FFFFFF;
        public const uint SHED_MSK_HOUR = 0x00FF0000;
        public const uint SHED_MSK_MINUTE = 0x0000FF00;
        public const uint SHED_MSK_SECONDS = 0x000000FF;

        public SchedParam(int iIndex, uint oValue) : base(iIndex, oValue) { }
    }

    public class CPX_PART1_AUTOARM_SCHED : SchedParam
    {
        public CPX_PART1_AUTOARM_SCHED(uint val)
            : base(91, val)
        { }
    }
}
