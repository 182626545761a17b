/*
 * Dword parameter at index 55, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EXSB_BAD_CODE_COUNTER : DWordParam
    {
        public EXSB_BAD_CODE_COUNTER(uint iValue) : base(55, iValue) { }
    }
}
