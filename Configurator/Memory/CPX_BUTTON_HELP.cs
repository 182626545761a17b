/*
 * A CPX_BUTTON_PARAM pinned to index 62; its flag masks come from that base.
 */
using System;

namespace Memory
{
    public class CPX_BUTTON_HELP : CPX_BUTTON_PARAM
    {
        public CPX_BUTTON_HELP(byte value)
            : base(62, value)
        { }
    }
}
