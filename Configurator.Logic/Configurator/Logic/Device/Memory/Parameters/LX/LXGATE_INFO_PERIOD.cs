/*
 * Dword parameter at index 68; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class LXGATE_INFO_PERIOD : DWordParam
    {
        public LXGATE_INFO_PERIOD(uint iValue)
            : base(68, iValue) { }
    }
}
