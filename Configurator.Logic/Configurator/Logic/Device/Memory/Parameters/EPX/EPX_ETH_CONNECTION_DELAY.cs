/*
 * Dword parameter at index 75; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_CONNECTION_DELAY : DWordParam
    {
        public EPX_ETH_CONNECTION_DELAY(uint iValue) : base(75, iValue) { }
    }
}
