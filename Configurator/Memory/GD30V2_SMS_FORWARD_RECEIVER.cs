/*
 * Receiver n maps to Str16Param index 14 + n, so n 0 uses 14.
 */
using System;

namespace Memory
{
    public class GD30V2_SMS_FORWARD_RECEIVER : Str16Param
    {
        public GD30V2_SMS_FORWARD_RECEIVER(int n, string value)
            : base(14 + n, value)
        {
        }
    }
}
