/*
 * Binds the SMS limit timeout to 32-bit index 12, defaulting to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_SMSLIMIT_TIMEOUT : DWordParam
    {
        public CPX_SMSLIMIT_TIMEOUT(uint val = 0) : base(12, val)
        {}
    }
}
