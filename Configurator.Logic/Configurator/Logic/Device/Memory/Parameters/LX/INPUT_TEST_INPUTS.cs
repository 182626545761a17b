/*
 * Dword parameter at index 61, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class INPUT_TEST_INPUTS : DWordParam
    {
        public INPUT_TEST_INPUTS(uint iValue) : base(61, iValue) { }
    }
}
