/*
 * Per-input mode byte; the constructor derives its index from the input number and three index
 * ranges.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_INPUT_MODE : ByteParam
    {
        private readonly MemoryBlock[] MemoryBlocks = 
            {
                new MemoryBlock {StartIndex = 7, EndIndex = 13}, //CPX 500
                new MemoryBlock {StartIndex = 33, EndIndex = 41},
                new MemoryBlock {StartIndex = 106, EndIndex = 121}
            };

        public CPX_INPUT_MODE(int nr, byte value) : base(-1, value)
        {
            // The -1 handed to the base is replaced by the looked-up index.
            Index = Functions.GetIndexInMemoryBlock(MemoryBlocks, nr);
        }
    }
}
