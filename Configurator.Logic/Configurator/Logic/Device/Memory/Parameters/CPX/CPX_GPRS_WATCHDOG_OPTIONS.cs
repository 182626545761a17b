/*
 * Binds the GPRS watchdog options word to 32-bit index 16, defaulting to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_GPRS_WATCHDOG_OPTIONS : DWordParam
    {
        public CPX_GPRS_WATCHDOG_OPTIONS(uint val = 0) : base(16, val)
        {}
    }
}
