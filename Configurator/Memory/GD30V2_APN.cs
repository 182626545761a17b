/*
 * Stores its string as a Str32Param at the fixed index 0.
 */
using System;

namespace Memory
{
    public class GD30V2_APN : Str32Param
    {
        public GD30V2_APN(string value)
            : base(0, value)
        {
        }
    }
}
