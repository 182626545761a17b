/*
 * A CPX_MODIFIERS bit word at index 17, with its boolean bit properties.
 */
using System;

namespace Memory
{
    public class CPX_TEST_MODIFIERS : CPX_MODIFIERS
    {
        public CPX_TEST_MODIFIERS(uint val)
            : base(17, val)
        { }
    }
}
