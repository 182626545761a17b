/*
 * Per-output type byte at ByteParam index 20 + nr, so output 1 uses 21.
 */
using System;

namespace Memory
{
    public class CPX_OUTPUT_TYPE : ByteParam
    {
        /// <summary>
        /// The type codes are consecutive values 0 to 7, stored whole in the byte.
        /// </summary>
        public const byte VAL_UNUSED = 0;
        public const byte VAL_ALARM = 1;
        public const byte VAL_ARMED = 2;
        public const byte VAL_POWER_FAILURE = 3;
        public const byte VAL_ATS_FAILURE = 4;
        public const byte VAL_GSM_JAMMING = 5;
        public const byte VAL_CHIRP = 6;
        public const byte VAL_ALARMCHIRP = 7;

        public CPX_OUTPUT_TYPE(int nr, byte value)
            : base(21 + nr - 1, value)
        { }
    }
}
