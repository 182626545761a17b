/*
 * Entry nr maps to Str16Param index 9 + nr, so nr 0 uses 9.
 */
using System;

namespace Memory
{
    public class CPX_SMS_ALLOWED_NUMBER : Str16Param
    {
        public const int COUNT = 5;

        public CPX_SMS_ALLOWED_NUMBER(int nr, string val)
            : base(9 + nr, val)
        { }
    }
}
