/*
 * Entry nr maps to Str16Param index 20 + nr, so nr 0 uses 20.
 */
using System;

namespace Memory
{
    public class CPX_PART_TYPE : Str16Param
    {
        public const int COUNT = 2;

        public CPX_PART_TYPE(int nr, string val)
            : base(20 + nr, val)
        { }
    }
}
