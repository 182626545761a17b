/*
 * Binds the SMS limit count to 32-bit index 11, defaulting to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_SMSLIMIT_CNT : DWordParam
    {
        public CPX_SMSLIMIT_CNT(uint val = 0) : base(11, val)
        {}
    }
}
