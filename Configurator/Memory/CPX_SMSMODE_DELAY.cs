/*
 * Holds a uint as a DWordParam at the fixed index 4.
 */
using System;

namespace Memory
{
    public class CPX_SMSMODE_DELAY : DWordParam
    {
        public CPX_SMSMODE_DELAY(uint val)
            : base(4, val)
        { }
    }
}
