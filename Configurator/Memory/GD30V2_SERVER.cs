/*
 * Stores its string as a Str32Param at the fixed index 3.
 */
using System;

namespace Memory
{
    public class GD30V2_SERVER : Str32Param
    {
        public GD30V2_SERVER(string value)
            : base(3, value)
        {
        }
    }
}
