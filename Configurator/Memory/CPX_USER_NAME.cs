/*
 * Name nr maps to Str32Param index 41 + nr, so nr 0 uses 41.
 */
using System;

namespace Memory
{
    public class CPX_USER_NAME : Str32Param
    {
        public const int COUNT = 10;

        public CPX_USER_NAME(int nr, string val)
            : base(41 + nr, val)
        { }
    }
}
