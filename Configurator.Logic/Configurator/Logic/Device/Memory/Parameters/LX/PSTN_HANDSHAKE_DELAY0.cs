/*
 * Dword parameter at index 30; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_HANDSHAKE_DELAY0 : DWordParam
    {
        public PSTN_HANDSHAKE_DELAY0(uint iValue)
            : base(30, iValue) { }
    }
}
