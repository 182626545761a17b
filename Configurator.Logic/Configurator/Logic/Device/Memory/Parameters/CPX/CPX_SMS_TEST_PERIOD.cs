/*
 * Binds the SMS test period to 32-bit index 2, defaulting to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_SMS_TEST_PERIOD : DWordParam
    {
        public CPX_SMS_TEST_PERIOD(uint val = 0) : base(2, val)
        {
        }
    }
}
