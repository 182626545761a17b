/*
 * Stores its string as a Str32Param at the fixed index 2.
 */
using System;

namespace Memory
{
    public class CPX_PW : Str32Param
    {
        public CPX_PW(string val)
            : base(2, val)
        { }
    }
}
