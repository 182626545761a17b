/*
 * Stores its string as a Str8Param at the fixed index 0.
 */
using System;

namespace Memory
{
    public class CPX_SERVICE_CODE : Str8Param
    {
        public CPX_SERVICE_CODE(string val)
            : base(0, val)
        { }
    }
}
