/*
 * Holds the port as a ushort WordParam at the fixed index 3.
 */
using System;

namespace Memory
{
    public class GD30V2_SERVER_PORT_SECONDARY0 : WordParam
    {
        public GD30V2_SERVER_PORT_SECONDARY0(ushort value)
            : base(3, value)
        {
        }
    }
}
