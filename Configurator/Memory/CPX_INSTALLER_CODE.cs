/*
 * Stores its string as a Str8Param at the fixed index 1.
 */
using System;

namespace Memory
{
    public class CPX_INSTALLER_CODE : Str8Param
    {
        public CPX_INSTALLER_CODE(string val)
            : base(1, val)
        { }
    }
}
