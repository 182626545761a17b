/*
 * Binds the chirp interval value to 32-bit parameter index 90, next to the duration.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_CHIRP_INTERVAL : DWordParam
    {
        public CPX_CHIRP_INTERVAL(uint val) : base(90, val)
        {}
    }
}
