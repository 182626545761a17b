/*
 * Stores its string as a Str16Param at the fixed index 4.
 */
using System;

namespace Memory
{
    public class CPX_SMSC : Str16Param
    {
        public CPX_SMSC(string val)
            : base(4, val)
        { }
    }
}
