/*
 * Dword parameter at index 60, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class INPUT_TEST_DURATION : DWordParam
    {
        public INPUT_TEST_DURATION(uint iValue) : base(60, iValue) { }
    }
}
