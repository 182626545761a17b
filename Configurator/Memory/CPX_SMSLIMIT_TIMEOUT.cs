/*
 * Holds a uint as a DWordParam at the fixed index 12.
 */
using System;

namespace Memory
{
    public class CPX_SMSLIMIT_TIMEOUT : DWordParam
    {
        public CPX_SMSLIMIT_TIMEOUT(uint val)
            : base(12, val)
        { }
    }
}
