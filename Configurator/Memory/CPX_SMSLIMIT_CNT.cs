/*
 * Holds a uint as a DWordParam at the fixed index 11.
 */
using System;

namespace Memory
{
    public class CPX_SMSLIMIT_CNT : DWordParam
    {
        public CPX_SMSLIMIT_CNT(uint val)
            : base(11, val)
        { }
    }
}
