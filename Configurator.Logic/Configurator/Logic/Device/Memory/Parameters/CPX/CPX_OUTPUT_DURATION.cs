/*
 * Per-output 32-bit duration, defaulting to 0, whose index is found from the output number in two
 * index ranges.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_OUTPUT_DURATION : DWordParam
    {
        private readonly MemoryBlock[] MemoryBlocks =
            {
                new MemoryBlock {StartIndex = 52, EndIndex = 54}, //CPX 500
                new MemoryBlock {StartIndex = 160, EndIndex = 162} //LX
            };

        public CPX_OUTPUT_DURATION(int nr, uint val = 0) : base(-1, val)
        {
            // Replaces the -1 given to the base with the looked-up index.
            Index = Functions.GetIndexInMemoryBlock(MemoryBlocks, nr);
        }
    }
}
