/*
 * Holds a uint as a DWordParam at the fixed index 9.
 */
using System;

namespace Memory
{
    public class CPX_CONNECTION_RPT_SECONDARY0 : DWordParam
    {
        public CPX_CONNECTION_RPT_SECONDARY0(uint val)
            : base(9, val)
        { }
    }
}
