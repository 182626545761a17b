/*
 * One-based input nr maps to DWordParam index 61 + nr, so input 1 uses 62.
 */
using System;

namespace Memory
{
    public class CPX_WIRELESS_INPUT_DELAY : DWordParam
    {
        public CPX_WIRELESS_INPUT_DELAY(int nr, uint val)
            : base(62 + nr - 1, val)
        { }
    }
}
