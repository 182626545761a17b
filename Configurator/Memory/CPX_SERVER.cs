/*
 * Stores its string as a Str32Param at the fixed index 3.
 */
using System;

namespace Memory
{
    public class CPX_SERVER : Str32Param
    {
        public CPX_SERVER(string val)
            : base(3, val)
        { }
    }
}
