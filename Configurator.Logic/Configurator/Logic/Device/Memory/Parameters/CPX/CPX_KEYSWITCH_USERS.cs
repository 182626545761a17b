/*
 * Per-keyswitch user byte whose index is looked up from the keyswitch number in two index ranges.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_KEYSWITCH_USERS : ByteParam
    {
        private readonly MemoryBlock[] MemoryBlocks =
            {
                new MemoryBlock {StartIndex = 51, EndIndex = 59}, //CPX 500
                new MemoryBlock {StartIndex = 67, EndIndex = 89}
            };

        public CPX_KEYSWITCH_USERS(int nr, byte value) : base(-1, value)
        {
            // Replaces the -1 handed to the base with the looked-up index.
            Index = Functions.GetIndexInMemoryBlock(MemoryBlocks, nr);
        }
    }
}
