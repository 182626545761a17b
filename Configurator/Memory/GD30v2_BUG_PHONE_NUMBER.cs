/*
 * Stores its string as a Str32Param at the fixed index 15.
 */
using System;

namespace Memory
{
    public class GD30v2_BUG_PHONE_NUMBER : Str32Param
    {
        public GD30v2_BUG_PHONE_NUMBER(string value)
            : base(15, value)
        {
        }
    }
}
