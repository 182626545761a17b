/*
 * Binds the secondary IP disconnect timeout to 32-bit parameter index 6.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_IP_DISCONNECT_TIMEOUT_SECONDARY0 : DWordParam
    {
        public CPX_IP_DISCONNECT_TIMEOUT_SECONDARY0(uint val) : base(6, val)
        {}
    }
}
