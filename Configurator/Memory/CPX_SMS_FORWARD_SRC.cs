/*
 * Slot nr takes its Str16Param index from pos: slot 0 uses 6 and slot 1 uses 8.
 */
using System;

namespace Memory
{
    public class CPX_SMS_FORWARD_SRC : Str16Param
    {
        private static int[] pos = { 6, 8 };

        public CPX_SMS_FORWARD_SRC(int nr, string val)
            : base(pos[nr], val)
        { }
    }
}
