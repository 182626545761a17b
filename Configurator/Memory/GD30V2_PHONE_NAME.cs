/*
 * Name n maps to Str16Param index 1 + n, so n 0 uses 1.
 */
using System;

namespace Memory
{
    public class GD30V2_PHONE_NAME : Str16Param
    {
        public GD30V2_PHONE_NAME(int n, string value)
            : base(1 + n, value)
        {
        }
    }
}
