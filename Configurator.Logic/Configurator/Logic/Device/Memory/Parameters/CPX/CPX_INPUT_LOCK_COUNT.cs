/*
 * Per-input lock count byte whose index comes from looking the input number up in three index
 * ranges.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_INPUT_LOCK_COUNT : ByteParam
    {
        /// <summary>
        /// Instance field initialisers run before the constructor body, so this table is ready for
        /// the lookup.
        /// </summary>
        private readonly MemoryBlock[] MemoryBlocks = 
            {
                new MemoryBlock {StartIndex = 14, EndIndex = 20},
                new MemoryBlock {StartIndex = 42, EndIndex = 50},
                new MemoryBlock {StartIndex = 122, EndIndex = 137}
            };

        public CPX_INPUT_LOCK_COUNT(int nr, byte value) : base(-1, value)
        {
            Index = Functions.GetIndexInMemoryBlock(MemoryBlocks, nr);
        }
    }
}
