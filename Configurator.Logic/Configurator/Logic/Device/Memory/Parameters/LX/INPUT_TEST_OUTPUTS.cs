/*
 * Dword parameter at index 62, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class INPUT_TEST_OUTPUTS : DWordParam
    {
        public INPUT_TEST_OUTPUTS(uint iValue) : base(62, iValue) { }
    }
}
