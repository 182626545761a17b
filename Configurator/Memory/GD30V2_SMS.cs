/*
 * Stores its string as a Str16Param at the fixed index 22.
 */
using System;

namespace Memory
{
    public class GD30V2_SMS : Str16Param
    {
        public GD30V2_SMS(string value)
            : base(22, value)
        {
        }
    }
}
