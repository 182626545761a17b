/*
 * Holds a uint option word as a DWordParam at index 0.
 */
using System;

namespace Memory
{
    public class CPX_GLOBAL_OPTIONS : DWordParam
    {
        public CPX_GLOBAL_OPTIONS(uint value)
            : base(0, value)
        { }
    }
}
