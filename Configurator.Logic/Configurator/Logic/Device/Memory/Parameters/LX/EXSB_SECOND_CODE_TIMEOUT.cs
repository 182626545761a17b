/*
 * Dword parameter at index 53; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EXSB_SECOND_CODE_TIMEOUT : DWordParam
    {
        public EXSB_SECOND_CODE_TIMEOUT(uint iValue) : base(53, iValue) { }
    }
}
