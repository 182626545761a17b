/*
 * Stores its string as a Str8Param at the fixed index 14.
 */
using System;

namespace Memory
{
    public class CPX_EVENT_VP : Str8Param
    {
        public CPX_EVENT_VP(string val)
            : base(14, val)
        { }
    }
}
