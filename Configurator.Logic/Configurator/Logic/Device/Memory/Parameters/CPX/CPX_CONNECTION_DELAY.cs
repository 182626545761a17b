/*
 * Binds the connection delay to 32-bit index 3, defaulting the value to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_CONNECTION_DELAY : DWordParam
    {
        public CPX_CONNECTION_DELAY(uint val = 0) : base(3, val)
        {}
    }
}
