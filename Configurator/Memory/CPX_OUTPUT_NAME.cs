/*
 * Name nr maps to Str32Param index 37 + nr, so nr 0 uses 37.
 */
using System;

namespace Memory
{
    public class CPX_OUTPUT_NAME : Str32Param
    {
        public const int COUNT = 4;

        public CPX_OUTPUT_NAME(int nr, string val)
            : base(37 + nr, val)
        { }
    }
}
