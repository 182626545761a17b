/*
 * One-based user nr maps to Str8Param index 1 + nr, so user 1 uses 2.
 */
using System;

namespace Memory
{
    public class CPX_USER_CODE : Str8Param
    {
        public CPX_USER_CODE(int nr, string val)
            : base(2 + nr - 1, val)
        { }
    }
}
