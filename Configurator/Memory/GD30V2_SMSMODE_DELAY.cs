/*
 * Holds a uint as a DWordParam at the fixed index 39.
 */
using System;

namespace Memory
{
    public class GD30V2_SMSMODE_DELAY : DWordParam
    {
        public GD30V2_SMSMODE_DELAY(uint value)
            : base(39, value)
        {
        }
    }
}
