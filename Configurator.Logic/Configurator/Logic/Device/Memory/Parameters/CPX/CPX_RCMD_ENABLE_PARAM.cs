/*
 * Remote command enable word at 32-bit index 61; bit 0 is the CPUSER enable flag.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_RCMD_ENABLE_PARAM : DWordParam
    {
        public const uint RCMD_ENABLE_MSK_CPUSER = 0x_0000_0001;

        public CPX_RCMD_ENABLE_PARAM(uint val) : base(61, val)
        {}
    }
}
