/*
 * Wraps a string as a Str32Param whose index is fixed at 0.
 */
using System;

namespace Memory
{
    public class CPX_APN : Str32Param
    {
        public CPX_APN(string val)
            : base(0, val)
        { }
    }
}
