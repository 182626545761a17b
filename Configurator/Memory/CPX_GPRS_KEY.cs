/*
 * Stores its string as a Str64Param at the fixed index 0.
 */
using System;

namespace Memory
{
    public class CPX_GPRS_KEY : Str64Param
    {
        public CPX_GPRS_KEY(string val)
            : base(0, val)
        { }
    }
}
