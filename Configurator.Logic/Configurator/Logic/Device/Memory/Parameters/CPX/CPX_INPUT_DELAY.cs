/*
 * Per-input delay parameter whose index is looked up from the input number in a table of three
 * index ranges.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_INPUT_DELAY : DWordParam
    {
        private readonly MemoryBlock[] MemoryBlocks =
            {
                new MemoryBlock {StartIndex = 35, EndIndex = 41}, //CPX 500
                new MemoryBlock {StartIndex = 62, EndIndex = 70},
                new MemoryBlock {StartIndex = 118, EndIndex = 133}
            };

        public CPX_INPUT_DELAY(int nr, uint val) : base(nr, val)
        {
            // The nr passed to the base is replaced here by the looked-up index.
            Index = Functions.GetIndexInMemoryBlock(MemoryBlocks, nr);
        }
    }
}
