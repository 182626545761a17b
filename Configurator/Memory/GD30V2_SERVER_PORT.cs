/*
 * Holds the port as a ushort WordParam at the fixed index 2.
 */
using System;

namespace Memory
{
    public class GD30V2_SERVER_PORT : WordParam
    {
        public GD30V2_SERVER_PORT(ushort value)
            : base(2, value)
        {
        }
    }
}
