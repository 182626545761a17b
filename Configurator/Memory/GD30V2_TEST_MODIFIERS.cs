/*
 * An internal ByteList whose constructor arguments are fixed at 0, 9 and true.
 */
using System;

namespace Memory
{
    class GD30V2_TEST_MODIFIERS : ByteList
    {
        public GD30V2_TEST_MODIFIERS()
            : base(0, 9, true)
        {
        }
    }
}
