/*
 * Dword parameter at index 74, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_TEST_PERIOD : DWordParam
    {
        public EPX_ETH_TEST_PERIOD(uint iValue) : base(74, iValue) { }
    }
}
