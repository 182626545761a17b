/*
 * Holds a uint as a DWordParam at the fixed index 6.
 */
using System;

namespace Memory
{
    public class CPX_IP_DISCONNECT_TIMEOUT_SECONDARY0 : DWordParam
    {
        public CPX_IP_DISCONNECT_TIMEOUT_SECONDARY0(uint val)
            : base(6, val)
        { }
    }
}
