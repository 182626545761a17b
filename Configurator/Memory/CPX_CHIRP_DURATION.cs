/*
 * Holds a uint as a DWordParam at the fixed index 89.
 */
using System;

namespace Memory
{
    public class CPX_CHIRP_DURATION : DWordParam
    {
        public CPX_CHIRP_DURATION(uint val)
            : base(89, val)
        { }
    }
}
