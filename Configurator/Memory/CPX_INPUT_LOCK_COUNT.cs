/*
 * One-based input nr maps to ByteParam index 13 + nr, so input 1 uses 14.
 */
using System;

namespace Memory
{
    public class CPX_INPUT_LOCK_COUNT : ByteParam
    {
        public CPX_INPUT_LOCK_COUNT(int nr, byte value)
            : base(14 + nr - 1, value)
        { }
    }
}
