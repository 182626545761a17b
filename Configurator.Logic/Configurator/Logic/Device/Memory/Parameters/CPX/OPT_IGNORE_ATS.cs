/*
 * Exposes bit 1 (mask 0x2) of the system options word at index 19 as a boolean, off by default.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Device.Memory.Parameters.CPX;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class OPT_IGNORE_ATS : DWordBitParam
    {
        public OPT_IGNORE_ATS(bool value = false) :
            base(CPX_SYSTEM_OPTIONS.INDEX, 1 << 1, value)
        {
        }
    }
}
