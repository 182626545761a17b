/*
 * Stores its string as a Str64Param at the fixed index 1.
 */
using System;

namespace Memory
{
    public class GD30V2_SMS_KEY : Str64Param
    {
        public GD30V2_SMS_KEY(string value)
            : base(1, value)
        {
        }
    }
}
