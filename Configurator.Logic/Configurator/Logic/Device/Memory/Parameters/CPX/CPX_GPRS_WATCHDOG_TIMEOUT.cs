/*
 * Binds the GPRS watchdog timeout to 32-bit index 14, defaulting to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_GPRS_WATCHDOG_TIMEOUT : DWordParam
    {
        public CPX_GPRS_WATCHDOG_TIMEOUT(uint val = 0) : base(14, val)
        {}
    }
}
