/*
 * Stores its string as a Str64Param at the fixed index 0.
 */
using System;

namespace Memory
{
    public class GD30V2_GPRS_KEY : Str64Param
    {
        public GD30V2_GPRS_KEY(string value)
            : base(0, value)
        {
        }
    }
}
