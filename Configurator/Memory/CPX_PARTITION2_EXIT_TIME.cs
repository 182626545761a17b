/*
 * Holds a uint as a DWordParam at the fixed index 56.
 */
using System;

namespace Memory
{
    public class CPX_PARTITION2_EXIT_TIME : DWordParam
    {
        public CPX_PARTITION2_EXIT_TIME(uint val)
            : base(56, val)
        { }
    }
}
