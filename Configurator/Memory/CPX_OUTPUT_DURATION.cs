/*
 * One-based output nr maps to DWordParam index 51 + nr, so output 1 uses 52.
 */
using System;

namespace Memory
{
    public class CPX_OUTPUT_DURATION : DWordParam
    {
        public CPX_OUTPUT_DURATION(int nr, uint val)
            : base(52 + nr - 1, val)
        { }
    }
}
