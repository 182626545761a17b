/*
 * One-based input nr maps to ByteParam index 41 + nr, so input 1 uses 42.
 */
using System;

namespace Memory
{
    public class CPX_WIRELESS_INPUT_LOCK_COUNT : ByteParam
    {
        public CPX_WIRELESS_INPUT_LOCK_COUNT(int nr, byte value)
            : base(42 + nr - 1, value)
        { }
    }
}
