/*
 * Dword parameter at index 31, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_HANDSHAKE_DELAY1 : DWordParam
    {
        public PSTN_HANDSHAKE_DELAY1(uint iValue) : base(31, iValue) { }
    }
}
