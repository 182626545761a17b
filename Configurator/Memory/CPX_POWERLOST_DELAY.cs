/*
 * Holds a uint as a DWordParam at the fixed index 10.
 */
using System;

namespace Memory
{
    public class CPX_POWERLOST_DELAY : DWordParam
    {
        public CPX_POWERLOST_DELAY(uint val)
            : base(10, val)
        { }
    }
}
