/*
 * Per-input 32-bit options word located through a three-range index table, with flag bits in its
 * top nibble.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_INPUT_OPTIONS : DWordParam
    {
        /// <summary>
        /// The four flags occupy bits 31 to 28 and combine by OR, e.g. alarm when armed plus chime
        /// gives 0x90000000.
        /// </summary>
        public const uint MSK_ALARM_WHEN_ARMED = 0x80000000;
        public const uint MSK_IGNORE_DURING_ARMING = 0x40000000;
        public const uint MSK_LOCK_WHEN_ARMED = 0x20000000;
        public const uint MSK_CHIME_ENABLE = 0x10000000;

        private readonly MemoryBlock[] MemoryBlocks =
            {
                new MemoryBlock {StartIndex = 42, EndIndex = 48}, //CPX 500
                new MemoryBlock {StartIndex = 80, EndIndex = 88},
                new MemoryBlock {StartIndex = 134, EndIndex = 149}
            };

        public CPX_INPUT_OPTIONS(int nr, uint val = 0) : base(-1, val)
        {
            Index = Functions.GetIndexInMemoryBlock(MemoryBlocks, nr);
        }
    }
}
