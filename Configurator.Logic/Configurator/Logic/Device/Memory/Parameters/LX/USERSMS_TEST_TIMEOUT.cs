/*
 * Dword parameter at index 52, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class USERSMS_TEST_TIMEOUT : DWordParam
    {
        public USERSMS_TEST_TIMEOUT(uint iValue) : base(52, iValue) { }
    }
}
