/*
 * Holds a uint as a DWordParam at the fixed index 5.
 */
using System;

namespace Memory
{
    public class CPX_IP_DISCONNECT_TIMEOUT : DWordParam
    {
        public CPX_IP_DISCONNECT_TIMEOUT(uint val)
            : base(5, val)
        { }
    }
}
