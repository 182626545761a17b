/*
 * Keeps the port as a string in a Str8Param at index 12.
 */
using System;

namespace Memory
{
    public class CPX_PORT_NUMBER_SECONDARY0 : Str8Param
    {
        public CPX_PORT_NUMBER_SECONDARY0(string val)
            : base(12, val)
        { }
    }
}
