/*
 * Fixes the IntArrayParam constructor arguments at 8 and true.
 */
using System;

namespace Memory
{
    public class GD30V2_INPUT_ANALOG2_STATE : IntArrayParam
    {
        public GD30V2_INPUT_ANALOG2_STATE()
            : base(8, true)
        {
        }
    }
}
