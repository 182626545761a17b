/*
 * Stores its string as a Str32Param at the fixed index 1.
 */
using System;

namespace Memory
{
    public class GD30V2_UN : Str32Param
    {
        public GD30V2_UN(string value)
            : base(1, value)
        {
        }
    }
}
