/*
 * Per-output option word at DWordParam index 48 + nr, so output 1 uses 49.
 */
using System;

namespace Memory
{
    public class CPX_OUTPUT_OPTIONS : DWordParam
    {
        /// <summary>
        /// Bits 0, 1, 2 and 31 each act as an independent flag.
        /// </summary>
        public const uint P1 = 0x00000001;
        public const uint P2 = 0x00000002;
        public const uint BI = 0x00000004;
        public const uint NC = 0x80000000;

        public CPX_OUTPUT_OPTIONS(int nr, uint val)
            : base(49 + nr - 1, val)
        { }
    }
}
