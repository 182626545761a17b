/*
 * Per-input option word at DWordParam index 79 + nr, so input 1 uses 80.
 */
using System;

namespace Memory
{
    public class CPX_WIRELESS_INPUT_OPTIONS : DWordParam
    {
        /// <summary>
        /// These use the same three top bits, 31 to 29, as CPX_INPUT_OPTIONS.
        /// </summary>
        public const uint MSK_ALARM_WHEN_ARMED = 0x80000000;
        public const uint MSK_IGNORE_DURING_ARMING = 0x40000000;
        public const uint MSK_LOCK_WHEN_ARMED = 0x20000000;

        public CPX_WIRELESS_INPUT_OPTIONS(int nr, uint val)
            : base(80 + nr - 1, val)
        { }
    }
}
