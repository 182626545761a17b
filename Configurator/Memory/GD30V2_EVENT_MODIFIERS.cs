/*
 * Fixes the ByteList constructor arguments at 0, 10 and true.
 */
using System;

namespace Memory
{
    public class GD30V2_EVENT_MODIFIERS : ByteList
    {
        public GD30V2_EVENT_MODIFIERS()
            : base(0, 10, true)
        {
        }
    }
}
