/*
 * Holds a uint as a DWordParam at the fixed index 38.
 */
using System;

namespace Memory
{
    public class GD30V2_GPRS_TEST_PERIOD : DWordParam
    {
        public GD30V2_GPRS_TEST_PERIOD(uint value)
            : base(38, value)
        {
        }
    }
}
