/*
 * Holds a ushort as a WordParam at the fixed index 0.
 */
using System;

namespace Memory
{
    public class GD30V2_PSTN_DIALTONE_FREQUENCY : WordParam
    {
        public GD30V2_PSTN_DIALTONE_FREQUENCY(ushort value)
            : base(0, value)
        {
        }
    }
}
