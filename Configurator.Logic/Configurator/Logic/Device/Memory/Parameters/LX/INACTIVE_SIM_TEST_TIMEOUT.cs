/*
 * Dword parameter at index 80, which holds zero when no value is passed.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class INACTIVE_SIM_TEST_TIMEOUT : DWordParam
    {
        public INACTIVE_SIM_TEST_TIMEOUT(uint iValue = 0) : base(80, iValue) { }
    }
}
