using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    /// <summary>
    /// One byte per output; the value is one of the codes below.
    /// </summary>
    public class CPX_OUTPUT_TYPE : ByteParam
    {
        /// <summary>
        /// Codes 6 and 7 are LX only; other models would receive a code they do not list.
        /// </summary>
        public const byte VAL_UNUSED = 0x00;//Not Used
        public const byte VAL_ALARM = 0x01;//Alarm
        public const byte VAL_ARMED = 0x02;//System Armed
        public const byte VAL_POWER_FAILURE = 0x03;//Power Failure
        public const byte VAL_ATS_FAILURE = 0x04;//ATS_Failure
        public const byte VAL_GSM_JAMMING = 0x05;//GSM_Jamming
        public const byte VAL_CHIRP = 0x06;          // CHIRP function, Model = LX Only
        public const byte VAL_ALARMCHIRP = 0x07;   // Alarm and CHIRP function, Model = LX Only

        private readonly MemoryBlock[] MemoryBlocks =
            {
                new MemoryBlock {StartIndex = 21, EndIndex = 23}, //CPX 500
                new MemoryBlock {StartIndex = 139, EndIndex = 141}
            };

        /// <summary>
        /// The output number picks a byte in the CPX 500 block or the LX block.
        /// </summary>
        public CPX_OUTPUT_TYPE(int nr, byte value) : base(-1, value)
        {
            Index = Functions.GetIndexInMemoryBlock(MemoryBlocks, nr);
        }
    }
}
