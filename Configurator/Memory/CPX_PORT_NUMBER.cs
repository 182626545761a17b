/*
 * Keeps the port as a string in a Str8Param at index 11.
 */
using System;

namespace Memory
{
    public class CPX_PORT_NUMBER : Str8Param
    {
        public CPX_PORT_NUMBER(string val)
            : base(11, val)
        { }
    }
}
