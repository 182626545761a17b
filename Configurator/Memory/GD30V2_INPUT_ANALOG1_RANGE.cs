/*
 * Fixes the IntArrayParam constructor arguments at 5 and true.
 */
using System;

namespace Memory
{
    public class GD30V2_INPUT_ANALOG1_RANGE : IntArrayParam
    {
        public GD30V2_INPUT_ANALOG1_RANGE()
            : base(5, true)
        {
        }
    }
}
