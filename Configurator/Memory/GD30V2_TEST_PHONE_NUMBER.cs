/*
 * Stores its string as a Str32Param at the fixed index 14.
 */
using System;

namespace Memory
{
    public class GD30V2_TEST_PHONE_NUMBER : Str32Param
    {
        public GD30V2_TEST_PHONE_NUMBER(string value) : base(14, value) { }
    }
}
