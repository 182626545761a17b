/*
 * Binds the GSM watchdog timeout to 32-bit index 13, defaulting to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_GSM_WATCHDOG_TIMEOUT : DWordParam
    {
        public CPX_GSM_WATCHDOG_TIMEOUT(uint val = 0) : base(13, val)
        {}
    }
}
