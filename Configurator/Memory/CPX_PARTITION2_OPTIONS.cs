/*
 * Holds a uint as a DWordParam at the fixed index 58.
 */
using System;

namespace Memory
{
    public class CPX_PARTITION2_OPTIONS : DWordParam
    {
        public CPX_PARTITION2_OPTIONS(uint val)
            : base(58, val)
        { }
    }
}
