/*
 * Stores its string as a Str16Param at the fixed index 1.
 */
using System;

namespace Memory
{
    public class CPX_DNS0 : Str16Param
    {
        public CPX_DNS0(string val)
            : base(1, val)
        { }
    }
}
