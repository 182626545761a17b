/*
 * Stores its string as a Str16Param at the fixed index 19.
 */
using System;

namespace Memory
{
    public class CPX_CONFIGURATOR_VERSION : Str16Param
    {
        public CPX_CONFIGURATOR_VERSION(string val)
            : base(19, val)
        { }
    }
}
