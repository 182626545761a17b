/*
 * Per-input option word at DWordParam index 41 + nr, so input 1 uses 42.
 */
using System;

namespace Memory
{
    public class CPX_INPUT_OPTIONS : DWordParam
    {
        /// <summary>
        /// These flags occupy the three highest bits: 31, 30 and 29.
        /// </summary>
        public const uint MSK_ALARM_WHEN_ARMED = 0x80000000;
        public const uint MSK_IGNORE_DURING_ARMING = 0x40000000;
        public const uint MSK_LOCK_WHEN_ARMED = 0x20000000;

        public CPX_INPUT_OPTIONS(int nr, uint val)
            : base(42 + nr - 1, val)
        { }
    }
}
