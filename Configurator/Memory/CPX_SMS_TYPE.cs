/*
 * Entry nr maps to Str32Param index 5 + nr, so nr 0 uses 5.
 */
using System;

namespace Memory
{
    public class CPX_SMS_TYPE : Str32Param
    {
        public const int COUNT = 32;

        public CPX_SMS_TYPE(int nr, string val)
            : base(5 + nr, val)
        { }
    }
}
