/*
 * Binds the power-lost delay to 32-bit parameter index 10.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_POWERLOST_DELAY : DWordParam
    {
        public CPX_POWERLOST_DELAY(uint val) : base(10, val)
        {}
    }
}
