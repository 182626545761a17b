/*
 * Binds the GPRS test period to 32-bit index 1, defaulting to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_GPRS_TEST_PERIOD : DWordParam
    {
        public CPX_GPRS_TEST_PERIOD(uint val = 0) : base(1, val)
        {}
    }
}
