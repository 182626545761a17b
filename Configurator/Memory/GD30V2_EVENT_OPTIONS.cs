/*
 * Passes the event count to EVENT_OPTIONS, then sets Index to 11 after the base constructor has
 * run.
 */
using System;

namespace Memory
{
    public class GD30V2_EVENT_OPTIONS : EVENT_OPTIONS
    {
        public GD30V2_EVENT_OPTIONS(ushort usNrOfeEvents)
            : base(usNrOfeEvents)
        {
            Index = 11;
        }
    }
}
