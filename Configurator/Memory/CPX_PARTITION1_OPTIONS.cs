/*
 * Holds a uint as a DWordParam at the fixed index 57.
 */
using System;

namespace Memory
{
    public class CPX_PARTITION1_OPTIONS : DWordParam
    {
        public CPX_PARTITION1_OPTIONS(uint val)
            : base(57, val)
        { }
    }
}
