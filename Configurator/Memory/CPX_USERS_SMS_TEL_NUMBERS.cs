/*
 * Entry nr maps to Str16Param index 22 + nr, so nr 0 uses 22.
 */
using System;

namespace Memory
{
    public class CPX_USERS_SMS_TEL_NUMBERS : Str16Param
    {
        public const int COUNT = 10;

        public CPX_USERS_SMS_TEL_NUMBERS(int nr, string val)
            : base(22 + nr, val)
        { }
    }
}
