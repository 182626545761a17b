/*
 * One-based input nr maps to ByteParam index 32 + nr, so input 1 uses 33.
 */
using System;

namespace Memory
{
    public class CPX_WIRELESS_INPUT_MODE : ByteParam
    {
        public CPX_WIRELESS_INPUT_MODE(int nr, byte value)
            : base(33 + nr - 1, value)
        { }
    }
}
