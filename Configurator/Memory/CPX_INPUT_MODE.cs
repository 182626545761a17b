/*
 * One-based input nr maps to ByteParam index 6 + nr, so input 1 uses 7.
 */
using System;

namespace Memory
{
    public class CPX_INPUT_MODE : ByteParam
    {
        public CPX_INPUT_MODE(int nr, byte value)
            : base(7 + nr - 1, value)
        { }
    }
}
