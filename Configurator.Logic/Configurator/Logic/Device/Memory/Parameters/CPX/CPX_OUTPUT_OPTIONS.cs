using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    /// <summary>
    /// The low bits set pullups and bistable buzzer operation; the top bit selects a normally
    /// closed output.
    /// </summary>
    public class CPX_OUTPUT_OPTIONS : DWordParam
    {
        public const uint P1 = 0x00000001;//Output Pullup resistors for P1
        public const uint P2 = 0x00000002;//Output Pullup resistors for P2
        public const uint BI = 0x00000004;//Bistable Buzzer Operation

        public const uint NC = 0x80000000;//Normally closed state

        private readonly MemoryBlock[] MemoryBlocks =
            {
                new MemoryBlock {StartIndex = 49, EndIndex = 51}, //CPX 500
                new MemoryBlock {StartIndex = 152, EndIndex = 154}
            };

        /// <summary>
        /// The output number picks a dword in the CPX 500 block or the LX block.
        /// </summary>
        public CPX_OUTPUT_OPTIONS(int nr, uint val) : base(-1, val)
        {
            Index = Functions.GetIndexInMemoryBlock(MemoryBlocks, nr);
        }
    }
}
