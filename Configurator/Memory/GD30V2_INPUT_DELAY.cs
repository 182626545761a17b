/*
 * Fixes the IntArrayParam constructor arguments at 12 and true.
 */
using System;

namespace Memory
{
    public class GD30V2_INPUT_DELAY : IntArrayParam
    {
        public GD30V2_INPUT_DELAY()
            : base(12, true)
        {
        }
    }
}
