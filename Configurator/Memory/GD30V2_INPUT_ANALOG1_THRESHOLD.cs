/*
 * Fixes the IntArrayParam constructor arguments at 3 and true.
 */
using System;

namespace Memory
{
    public class GD30V2_INPUT_ANALOG1_THRESHOLD : IntArrayParam
    {
        public GD30V2_INPUT_ANALOG1_THRESHOLD()
            : base(3, true)
        {
        }
    }
}
