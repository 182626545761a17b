/*
 * Fixes the IntArrayParam constructor arguments at 4 and true.
 */
using System;

namespace Memory
{
    public class GD30V2_INPUT_ANALOG2_THRESHOLD : IntArrayParam
    {
        public GD30V2_INPUT_ANALOG2_THRESHOLD()
            : base(4, true)
        {
        }
    }
}
