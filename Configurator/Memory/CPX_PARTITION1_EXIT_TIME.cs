/*
 * Holds a uint as a DWordParam at the fixed index 55.
 */
using System;

namespace Memory
{
    public class CPX_PARTITION1_EXIT_TIME : DWordParam
    {
        public CPX_PARTITION1_EXIT_TIME(uint val)
            : base(55, val)
        { }
    }
}
