/*
 * A CPX_BUTTON_PARAM pinned to index 63; its flag masks come from that base.
 */
using System;

namespace Memory
{
    public class CPX_BUTTON_PANIC : CPX_BUTTON_PARAM
    {
        public CPX_BUTTON_PANIC(byte value)
            : base(63, value)
        { }
    }
}
