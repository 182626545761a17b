/*
 * Stores its string as a Str8Param at the fixed index 16.
 */
using System;

namespace Memory
{
    public class CPX_RESPONSE_VP : Str8Param
    {
        public CPX_RESPONSE_VP(string val)
            : base(16, val)
        { }
    }
}
