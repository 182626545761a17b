/*
 * Dword parameter at index 76; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_ATTEMPTS_LIMIT : DWordParam
    {
        public EPX_ETH_ATTEMPTS_LIMIT(uint iValue) : base(76, iValue) { }
    }
}
