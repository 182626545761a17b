/*
 * Holds a uint as a DWordParam at the fixed index 7.
 */
using System;

namespace Memory
{
    public class CPX_CONNECTION_DELAY_SECONDARY0 : DWordParam
    {
        public CPX_CONNECTION_DELAY_SECONDARY0(uint val)
            : base(7, val)
        { }
    }
}
