/*
 * Holds a uint as a DWordParam at the fixed index 41.
 */
using System;

namespace Memory
{
    public class GD30V2_IP_DISCONNECT_TIMEOUT_SECONDARY0 : DWordParam
    {
        public GD30V2_IP_DISCONNECT_TIMEOUT_SECONDARY0(uint value)
            : base(41, value)
        {
        }
    }
}
