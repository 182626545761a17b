/*
 * Stores its string as a Str16Param at the fixed index 0.
 */
using System;

namespace Memory
{
    public class CPX_PIN_CODE : Str16Param
    {
        public CPX_PIN_CODE(string val)
            : base(0, val)
        { }
    }
}
