/*
 * Per-input type byte at ByteParam index nr - 1, so input 1 uses index 0.
 */
using System;

namespace Memory
{
    public class CPX_INPUT_TYPE : ByteParam
    {
        /// <summary>
        /// The type codes are consecutive, 0 through 11, and the byte holds one of them as a whole
        /// value rather than a combination of bits.
        /// </summary>
        public const byte VAL_INSTANT = 0;
        public const byte VAL_ENTRY = 1;
        public const byte VAL_24H_PANIC = 2;
        public const byte VAL_24H_SET_UNSET = 3;
        public const byte VAL_24H_TAMPER = 4;
        public const byte VAL_24H_INTERIOR_DELAY = 5;
        public const byte VAL_24H_PANIC_SILENT = 6;
        public const byte VAL_24H_FIRE = 7;
        public const byte VAL_PERIMETER = 8;
        public const byte VAL_PERIMETER_EXIT = 9;
        public const byte VAL_24H_GAS = 10;
        public const byte VAL_24H_WATER_LEAKAGE = 11;

        public CPX_INPUT_TYPE(int nr, byte value)
            : base(nr - 1, value)
        { }
    }
}
