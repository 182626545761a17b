/*
 * Shared ByteParam base for the button settings, with bit masks for reading its byte.
 */
using System;

namespace Memory
{
    public class CPX_BUTTON_PARAM : ByteParam
    {
        /// <summary>
        /// Each mask is one bit, so a value of 0x05 sets both the enabled bit and OUT2.
        /// </summary>
        public const byte MSK_ENABLED = 0x01;
        public const byte MSK_OUT1 = 0x02;
        public const byte MSK_OUT2 = 0x04;
        public const byte MSK_OUT3 = 0x08;

        public CPX_BUTTON_PARAM(int index, byte value)
            : base(index, value)
        { }
    }
}
