/*
 * Stores its string as a Str16Param at the fixed index 3.
 */
using System;

namespace Memory
{
    public class CPX_SMS_SERVER : Str16Param
    {
        public CPX_SMS_SERVER(string val)
            : base(3, val)
        { }
    }
}
