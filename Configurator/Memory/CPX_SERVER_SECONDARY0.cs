/*
 * Stores its string as a Str32Param at the fixed index 4.
 */
using System;

namespace Memory
{
    public class CPX_SERVER_SECONDARY0 : Str32Param
    {
        public CPX_SERVER_SECONDARY0(string val)
            : base(4, val)
        { }
    }
}
