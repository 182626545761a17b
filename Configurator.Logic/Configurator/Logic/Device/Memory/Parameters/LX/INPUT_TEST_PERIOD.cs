/*
 * Dword parameter at index 59, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class INPUT_TEST_PERIOD : DWordParam
    {
        public INPUT_TEST_PERIOD(uint iValue) : base(59, iValue) { }
    }
}
