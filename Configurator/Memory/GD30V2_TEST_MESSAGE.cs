/*
 * Stores its string as a Str128Param at the fixed index 0.
 */
using System;

namespace Memory
{
    public class GD30V2_TEST_MESSAGE : Str128Param
    {
        public GD30V2_TEST_MESSAGE(string value)
            : base(0, value)
        {
        }
    }
}
