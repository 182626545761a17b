/*
 * Sender n maps to Str16Param index 9 + n, so n 0 uses 9.
 */
using System;

namespace Memory
{
    public class GD30V2_SMS_FORWARD_SENDER : Str16Param
    {
        public GD30V2_SMS_FORWARD_SENDER(int n, string value)
            : base(9 + n, value)
        {
        }
    }
}
