/*
 * Holds a uint as a DWordParam at the fixed index 3.
 */
using System;

namespace Memory
{
    public class CPX_CONNECTION_DELAY : DWordParam
    {
        public CPX_CONNECTION_DELAY(uint val)
            : base(3, val)
        { }
    }
}
