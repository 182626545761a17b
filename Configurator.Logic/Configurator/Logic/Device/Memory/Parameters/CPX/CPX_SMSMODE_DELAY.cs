/*
 * Binds the SMS mode delay to 32-bit index 4, defaulting to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_SMSMODE_DELAY : DWordParam
    {
        public CPX_SMSMODE_DELAY(uint val = 0) : base(4, val)
        {}
    }
}
