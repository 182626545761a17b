/*
 * Slot nr takes its Str16Param index from pos: slot 0 uses 5 and slot 1 uses 7.
 */
using System;

namespace Memory
{
    public class CPX_SMS_FORWARD_DST : Str16Param
    {
        private static int[] pos = { 5, 7 };

        public CPX_SMS_FORWARD_DST(int nr, string val)
            : base(pos[nr], val)
        { }
    }
}
