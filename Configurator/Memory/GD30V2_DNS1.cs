/*
 * Stores its string as a Str16Param at the fixed index 21.
 */
using System;

namespace Memory
{
    public class GD30V2_DNS1 : Str16Param
    {
        public GD30V2_DNS1(string value)
            : base(21, value)
        {
        }
    }
}
