/*
 * Stores its string as a Str32Param at the fixed index 4.
 */
using System;

namespace Memory
{
    public class GD30V2_SERVER_SECONDARY0 : Str32Param
    {
        public GD30V2_SERVER_SECONDARY0(string value)
            : base(4, value)
        {
        }
    }
}
