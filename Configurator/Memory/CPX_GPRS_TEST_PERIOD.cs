/*
 * Holds a uint as a DWordParam at the fixed index 1.
 */
using System;

namespace Memory
{
    public class CPX_GPRS_TEST_PERIOD : DWordParam
    {
        public CPX_GPRS_TEST_PERIOD(uint val)
            : base(1, val)
        { }
    }
}
