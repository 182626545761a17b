/*
 * Packs four one-byte key actions into a single DWordParam at index 70 + nr, and unpacks them
 * again; keyswitch 1 uses index 71.
 */
using System;

namespace Memory
{
    public class CPX_KEYSWITCH_BUTTONS : DWordParam
    {
        /// <summary>
        /// These are action codes for a single key, and each one fills one byte of the packed word.
        /// </summary>
        public const byte VAL_NOP = 0;
        public const byte VAL_ARM = 1;
        public const byte VAL_DISARM = 2;
        public const byte VAL_ALARM = 3;
        public const byte VAL_SILENT_ALARM = 4;
        public const byte VAL_OUT1_ON = 5;
        public const byte VAL_OUT2_ON = 6;
        public const byte VAL_OUT3_ON = 7;
        public const byte VAL_OUT1_OFF = 8;
        public const byte VAL_OUT2_OFF = 9;
        public const byte VAL_OUT3_OFF = 10;

        public CPX_KEYSWITCH_BUTTONS(int nr, uint val)
            : base(71 + nr - 1, val)
        { }

        /// <summary>
        /// key1 fills the low byte and key4 the high byte; the shifted bytes never overlap, so
        /// adding them cannot carry. For example, 1,2,0,0 gives 0x00000201.
        /// </summary>
        public static uint ReturnConfigValue(byte key1, byte key2, byte key3, byte key4)
        {
            uint keys = key1;
            keys = keys + ((uint)key2 << 8);
            keys = keys + ((uint)key3 << 16);
            keys = keys + ((uint)key4 << 24);
            return keys;
        }

        /// <summary>
        /// key is zero-based, so key 0 reads key1's byte and key 3 reads key4's; 0x00000201 with
        /// key 1 gives 2.
        /// </summary>
        public static byte GetKeyConfig(int key, uint configValue)
        {
            return (byte)((configValue >> (key * 8)) & 0x000000FF);
        }
    }
}
