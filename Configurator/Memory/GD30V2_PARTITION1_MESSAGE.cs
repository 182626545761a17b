/*
 * Stores its string as a Str128Param at the fixed index 10.
 */
using System;

namespace Memory
{
    public class GD30V2_PARTITION1_MESSAGE : Str128Param
    {
        public GD30V2_PARTITION1_MESSAGE(string value) : base(10, value) { }
    }
}
