/*
 * Binds the chirp duration value to 32-bit parameter index 89.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_CHIRP_DURATION : DWordParam
    {
        public CPX_CHIRP_DURATION(uint val) : base(89, val)
        {}
    }
}
