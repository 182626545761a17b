/*
 * Stores its string as a Str128Param at the fixed index 1.
 */
using System;

namespace Memory
{
    public class GD30V2_TAMPER_MESSAGE : Str128Param
    {
        public GD30V2_TAMPER_MESSAGE(string value)
            : base(1, value)
        {
        }
    }
}
