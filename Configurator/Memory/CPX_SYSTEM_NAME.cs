/*
 * Stores its string as a Str32Param at the fixed index 51.
 */
using System;

namespace Memory
{
    public class CPX_SYSTEM_NAME : Str32Param
    {
        public CPX_SYSTEM_NAME(string val)
            : base(51, val)
        { }
    }
}
