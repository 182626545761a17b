using System;

namespace Memory
{
    public class CPX_KEYSWITCH_USERS : ByteParam
    {
        /// <summary>
        /// One-based nr; keyswitch 1 is byte slot 51.
        /// </summary>
        public CPX_KEYSWITCH_USERS(int nr, byte value)
            : base(51 + nr - 1, value)
        { }
    }
}
