/*
 * Stores its string as a Str64Param at the fixed index 1.
 */
using System;

namespace Memory
{
    public class CPX_SMS_KEY : Str64Param
    {
        public CPX_SMS_KEY(string val)
            : base(1, val)
        { }
    }
}
