/*
 * Name nr maps to Str32Param index 52 + nr, so nr 0 uses 52.
 */
using System;

namespace Memory
{
    public class CPX_INPUT_NAME : Str32Param
    {
        public const int COUNT = 32;

        public CPX_INPUT_NAME(int nr, string val)
            : base(52 + nr, val)
        { }
    }
}
