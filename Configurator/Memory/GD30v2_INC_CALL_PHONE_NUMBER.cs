/*
 * Number idx maps to Str32Param index 16 + idx, so idx 0 uses 16.
 */
using System;

namespace Memory
{
    public class GD30v2_INC_CALL_PHONE_NUMBER : Str32Param
    {
        public GD30v2_INC_CALL_PHONE_NUMBER(int idx, string value)
            : base(16 + idx, value)
        {
        }
    }
}
