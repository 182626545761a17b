/*
 * Entry nr maps to Str16Param index 14 + nr, so nr 0 uses 14.
 */
using System;

namespace Memory
{
    public class CPX_CSD_ALLOWED_NUMBER : Str16Param
    {
        public const int COUNT = 5;

        public CPX_CSD_ALLOWED_NUMBER(int nr, string val)
            : base(14 + nr, val)
        { }
    }
}
