/*
 * A ByteParam at index 60 whose two lowest bits are its defined flags, so 0x03 sets both.
 */
using System;

namespace Memory
{
    public class CPX_USERS_SMS_SMARTPHONE : ByteParam
    {
        public const byte MSK_COOP_ENABLED = 0x01;
        public const byte MSK_CLIP_ENABLED = 0x02;

        public CPX_USERS_SMS_SMARTPHONE(byte value)
            : base(60, value)
        { }
    }
}
