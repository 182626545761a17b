/*
 * Stores its string as a Str8Param at the fixed index 15.
 */
using System;

namespace Memory
{
    public class CPX_USER_VP : Str8Param
    {
        public CPX_USER_VP(string val)
            : base(15, val)
        { }
    }
}
