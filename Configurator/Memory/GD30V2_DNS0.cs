/*
 * Stores its string as a Str16Param at the fixed index 20.
 */
using System;

namespace Memory
{
    public class GD30V2_DNS0 : Str16Param
    {
        public GD30V2_DNS0(string value)
            : base(20, value)
        {
        }
    }
}
