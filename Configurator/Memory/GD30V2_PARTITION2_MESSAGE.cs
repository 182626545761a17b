/*
 * Stores its string as a Str128Param at the fixed index 11.
 */
using System;

namespace Memory
{
    public class GD30V2_PARTITION2_MESSAGE : Str128Param
    {
        public GD30V2_PARTITION2_MESSAGE(string value) : base(11, value) { }
    }
}
