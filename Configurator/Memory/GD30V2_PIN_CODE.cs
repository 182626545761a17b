/*
 * Stores its string as a Str16Param at the fixed index 0.
 */
using System;

namespace Memory
{
    public class GD30V2_PIN_CODE : Str16Param
    {
        public GD30V2_PIN_CODE(string value)
            : base(0, value)
        {
        }
    }
}
