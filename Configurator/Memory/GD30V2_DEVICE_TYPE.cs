/*
 * Holds a ushort as a WordParam at the fixed index 1.
 */
using System;

namespace Memory
{
    public class GD30V2_DEVICE_TYPE : WordParam
    {
        public GD30V2_DEVICE_TYPE(ushort value)
            : base(1, value)
        {
        }
    }
}
