/*
 * Dword parameter at index 67; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class LXGATE_CLOSEPULSE : DWordParam
    {
        public LXGATE_CLOSEPULSE(uint iValue)
            : base(67, iValue) { }
    }
}
