/*
 * Binds the secondary connection delay to 32-bit index 7; no default value is given.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_CONNECTION_DELAY_SECONDARY0 : DWordParam
    {
        public CPX_CONNECTION_DELAY_SECONDARY0(uint val) : base(7, val)
        {}
    }
}
