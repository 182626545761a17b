using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    /// <summary>
    /// One byte per input; the input number maps to a byte index through the blocks below, one
    /// block per model family.
    /// </summary>
    public class CPX_INPUT_TYPE : ByteParam
    {
        private readonly MemoryBlock[] MemoryBlocks = 
            {
                new MemoryBlock {StartIndex = 0, EndIndex = 6}, //CPX 500
                new MemoryBlock {StartIndex = 24, EndIndex = 32}, //700
                new MemoryBlock {StartIndex = 90, EndIndex = 105} //LX
            };

        //LX inputs
        public readonly byte VAL_INSTANT = 0; //INSTANT IS USED BY: - SYSTEM ALARM (DURESS) ON CPX 700 AND CX(?) - COUPLE ON LX
        public readonly byte VAL_ENTRY = 1; //ENTRY 24H IS USED BY: SYSTEM ALARM ON CPX 500 ENTRY 24H IS USED BY: FULL (CENTRAL, INTERNAL, AND EXTERNAL) ALARM ON CPX 700/LX
        public readonly byte VAL_24H_PANIC = 2; //PANIC 24H IS USED BY: PANIC (AUDIBLE) ALARM W CPX 500/700 PANIC 24H IS USED BY: PANIC (AUDIBLE) ALARM on LX
        public readonly byte VAL_24H_SET_UNSET = 3; //SET UNSET 24H IS USED BY: - ARM IMMEDIATELY IN PART 1 ON CPX 500 - ARM IMMEDIATELY IN PART 1 ON CPX 700 SET/UNSET 24H IS USED BY: - ARM IMMEDIATELY IN PART 1 ON LX - ARM IMMEDIATELY IN PART 2 ON LX
        public readonly byte VAL_24H_TAMPER = 4; //TAMPER 24H IS USED BY: CENTRAL ALARM(?) ON CPX 500 TAMPER ALARM ON CPX 700 TAMPER ALARM ON LX(?)
        public readonly byte VAL_24H_INTERIOR_DELAY = 5; //24H INTERIOR DELAY IS USED BY: - PERIMETER ALARM ON CPX 500, 700 AND LX
        public readonly byte VAL_24H_PANIC_SILENT = 6; //24H PANIC SILENT IS USED BY: - SILENT PANIC ON CPX 500, 700 AND LX
        public readonly byte VAL_24H_FIRE = 7; //24HR FIRE
        public readonly byte VAL_PERIMETER = 8; //PERIMETER IS USED BY: DELAYED EXIT ON CPX 700 AND LX
        public readonly byte VAL_PERIMETER_EXIT = 9; //PERIMETER INSTANT POLUARMED IS USED BY: - ONLY INSTANT ARMING (PARTITION 1) ON LX
        public readonly byte VAL_24H_GAS = 10; //24H GAS
        public readonly byte VAL_24H_WATER_LEAKAGE = 11; //24H WATER LEAKAGE
        public readonly byte VAL_NIGHT = 12; //NIGHT IS USED BY: - NIGHT ARMING IN PART 1 ON LX
        public readonly byte VAL_NIGHT_PREALARM = 13; //NIGHT PREALARM
        //END OF LX inputs

        public CPX_INPUT_TYPE(int nr, byte value) : base(-1, value)
        {
            // The base is given -1 only as a placeholder; the real index always comes from the
            // block lookup on the input number.
            Index = Functions.GetIndexInMemoryBlock(MemoryBlocks, nr);
        }
    }
}
