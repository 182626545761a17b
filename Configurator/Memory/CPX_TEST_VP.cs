/*
 * Stores its string as a Str8Param at the fixed index 13.
 */
using System;

namespace Memory
{
    public class CPX_TEST_VP : Str8Param
    {
        public CPX_TEST_VP(string val)
            : base(13, val)
        { }
    }
}
