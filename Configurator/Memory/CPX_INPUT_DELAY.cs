/*
 * One-based input nr maps to DWordParam index 34 + nr, so input 1 uses 35.
 */
using System;

namespace Memory
{
    public class CPX_INPUT_DELAY : DWordParam
    {
        public CPX_INPUT_DELAY(int nr, uint val)
            : base(35 + nr - 1, val)
        { }
    }
}
