/*
 * Holds a uint as a DWordParam at the fixed index 2.
 */
using System;

namespace Memory
{
    public class CPX_SMS_TEST_PERIOD : DWordParam
    {
        public CPX_SMS_TEST_PERIOD(uint val)
            : base(2, val)
        { }
    }
}
