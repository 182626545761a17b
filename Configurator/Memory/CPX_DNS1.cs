/*
 * Stores its string as a Str16Param at the fixed index 2.
 */
using System;

namespace Memory
{
    public class CPX_DNS1 : Str16Param
    {
        public CPX_DNS1(string val)
            : base(2, val)
        { }
    }
}
