/*
 * Stores its string as a Str32Param at the fixed index 2.
 */
using System;

namespace Memory
{
    public class GD30V2_PW : Str32Param
    {
        public GD30V2_PW(string value)
            : base(2, value)
        {
        }
    }
}
