/*
 * Message n maps to Str128Param index 1 + n, so n 0 uses 1.
 */
using System;

namespace Memory
{
    public class GD30V2_INPUT_MESSAGE : Str128Param
    {
        public GD30V2_INPUT_MESSAGE(int n, string value)
            : base(1 + n, value)
        {
        }
    }
}
