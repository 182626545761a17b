/*
 * Holds a uint as a DWordParam at the fixed index 40.
 */
using System;

namespace Memory
{
    public class GD30V2_IP_DISCONNECT_TIMEOUT : DWordParam
    {
        public GD30V2_IP_DISCONNECT_TIMEOUT(uint value)
            : base(40, value)
        {
        }
    }
}
