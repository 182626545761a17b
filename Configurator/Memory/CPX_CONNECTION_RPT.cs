/*
 * Holds a uint as a DWordParam at the fixed index 8.
 */
using System;

namespace Memory
{
    public class CPX_CONNECTION_RPT : DWordParam
    {
        public CPX_CONNECTION_RPT(uint val)
            : base(8, val)
        { }
    }
}
