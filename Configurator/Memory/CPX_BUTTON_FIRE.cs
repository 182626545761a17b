/*
 * A CPX_BUTTON_PARAM pinned to index 61; its flag masks come from that base.
 */
using System;

namespace Memory
{
    public class CPX_BUTTON_FIRE : CPX_BUTTON_PARAM
    {
        public CPX_BUTTON_FIRE(byte value)
            : base(61, value)
        { }
    }
}
