/*
 * Fixes the IntArrayParam constructor arguments at 6 and true.
 */
using System;

namespace Memory
{
    public class GD30V2_INPUT_ANALOG2_RANGE : IntArrayParam
    {
        public GD30V2_INPUT_ANALOG2_RANGE()
            : base(6, true)
        {
        }
    }
}
