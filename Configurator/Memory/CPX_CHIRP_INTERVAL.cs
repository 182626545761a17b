/*
 * Holds a uint as a DWordParam at the fixed index 90.
 */
using System;

namespace Memory
{
    public class CPX_CHIRP_INTERVAL : DWordParam
    {
        public CPX_CHIRP_INTERVAL(uint val)
            : base(90, val)
        { }
    }
}
