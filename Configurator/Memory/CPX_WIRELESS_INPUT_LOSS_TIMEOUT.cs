/*
 * Holds a uint as a DWordParam at the fixed index 95.
 */
using System;

namespace Memory
{
    public class CPX_WIRELESS_INPUT_LOSS_TIMEOUT : DWordParam
    {
        public CPX_WIRELESS_INPUT_LOSS_TIMEOUT(uint val)
            : base(95, val)
        { }
    }
}
