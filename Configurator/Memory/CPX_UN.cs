/*
 * Stores its string as a Str32Param at the fixed index 1.
 */
using System;

namespace Memory
{
    public class CPX_UN : Str32Param
    {
        public CPX_UN(string val)
            : base(1, val)
        { }
    }
}
