/*
 * Number n maps to Str32Param index 5 + n, so n 0 uses 5.
 */
using System;

namespace Memory
{
    public class GD30V2_PHONE_NUMBER : Str32Param
    {
        public GD30V2_PHONE_NUMBER(int n, string value)
            : base(5 + n, value)
        {
        }
    }
}
