/*
 * An option word at DWordParam index 61 whose lowest bit is its one defined flag.
 */
using System;

namespace Memory
{
    public class CPX_RCMD_ENABLE_PARAM : DWordParam
    {
        public const uint RCMD_ENABLE_MSK_CPUSER = 0x01;

        public CPX_RCMD_ENABLE_PARAM(uint val)
            : base(61, val)
        { }
    }
}
