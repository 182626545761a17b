/*
 * A CPX_MODIFIERS bit word at index 18, with its boolean bit properties.
 */
using System;

namespace Memory
{
    public class CPX_EVENT_MODIFIERS : CPX_MODIFIERS
    {
        public CPX_EVENT_MODIFIERS(uint val)
            : base(18, val)
        { }
    }
}
