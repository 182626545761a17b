/*
 * Per-keyswitch 32-bit word packing four one-byte actions, one per key, with its index looked up
 * from the keyswitch number in two index ranges.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
// ReSharper disable once InconsistentNaming
    public class CPX_KEYSWITCH_BUTTONS : DWordParam
    {
        /// <summary>
        /// Action codes stored in each key's byte of the packed word.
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
        public const byte VAL_MEDIC = 11;
        public const byte VAL_ARM_IMMEDIATELY = 12;
        public const byte VAL_OUT4_ON = 13;
        public const byte VAL_OUT5_ON = 14;
        public const byte VAL_OUT6_ON = 15;
        public const byte VAL_OUT4_OFF = 16;
        public const byte VAL_OUT5_OFF = 17;
        public const byte VAL_OUT6_OFF = 18;

        private readonly MemoryBlock[] MemoryBlocks =
            {
                new MemoryBlock {StartIndex = 71, EndIndex = 79}, //CPX 500
                new MemoryBlock {StartIndex = 95, EndIndex = 117} //LX
            };

        public CPX_KEYSWITCH_BUTTONS(int nr, uint val) : base(-1, val)
        {
            Index = Functions.GetIndexInMemoryBlock(MemoryBlocks, nr);
        }

        /// <summary>
        /// Packs key1 into the lowest byte up to key4 in the highest, e.g. (1, 2, 0, 5) gives
        /// 0x05000201.
        /// </summary>
        public static uint ReturnConfigValue(byte key1, byte key2, byte key3, byte key4)
        {
            return (uint)key1 + ((uint)key2 << 8) + ((uint)key3 << 16) + ((uint)key4 << 24);
        }

        /// <summary>
        /// key is zero-based: key 1 of 0x05000201 shifts by 8 and masks to 0x02, the value passed
        /// as key2; key 4 shifts by 32, which C# masks to 0, returning key 0's byte.
        /// </summary>
        public static byte GetKeyConfig(int key, uint configValue)
        {
            return (byte)((configValue >> key*8) & 0x_ff);
        }
    }
}
