/*
 * Dword parameter at index 63; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_HANDSHAKE_POSTPONE : DWordParam
    {
        public PSTN_HANDSHAKE_POSTPONE(uint iValue) : base(63, iValue) { }
    }
}
