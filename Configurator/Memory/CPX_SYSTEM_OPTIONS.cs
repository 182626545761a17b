/*
 * A system flag word held as a DWordParam at the fixed index 19.
 */
using System;

namespace Memory
{
    public class CPX_SYSTEM_OPTIONS : DWordParam
    {
        /// <summary>
        /// Each mask is one bit from 0x01 to 0x80, so every flag fits in the low byte; for example,
        /// 0x05 sets the failures-history and arm-prevention bits.
        /// </summary>
        public const uint SHOW_FAILURES_HISTORY_MSK = 0x01;
        public const uint IGNORE_ATS_MSK = 0x02;
        public const uint ARM_PREVENTION_ON_FAILURE_MSK = 0x04;
        public const uint ALARM_ACCES_AUTH_MSK = 0x08;
        public const uint INTERLOCKING_DISPLAY_MSK = 0x10;
        public const uint TEMP_KEYB_LOCK_MSK = 0x20;
        public const uint DURESS_ENABLED = 0x40;
        public const uint SHOW_PARTITION_ARM_MODE = 0x80;

        public CPX_SYSTEM_OPTIONS(uint val)
            : base(19, val)
        { }
    }
}
