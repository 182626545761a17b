/*
 * Binds the GSM watchdog options word to 32-bit index 15, defaulting to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_GSM_WATCHDOG_OPTIONS : DWordParam
    {
        public CPX_GSM_WATCHDOG_OPTIONS(uint val = 0) : base(15, val)
        {}
    }
}
