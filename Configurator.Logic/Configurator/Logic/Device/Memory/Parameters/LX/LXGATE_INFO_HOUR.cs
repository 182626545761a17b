/*
 * Dword parameter at index 69, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class LXGATE_INFO_HOUR : DWordParam
    {
        public LXGATE_INFO_HOUR(uint iValue) : base(69, iValue) { }
    }
}
