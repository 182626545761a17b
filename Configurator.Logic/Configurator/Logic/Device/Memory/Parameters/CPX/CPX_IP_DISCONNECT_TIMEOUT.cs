/*
 * Binds the IP disconnect timeout to 32-bit parameter index 5.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_IP_DISCONNECT_TIMEOUT : DWordParam
    {
        public CPX_IP_DISCONNECT_TIMEOUT(uint val) : base(5, val)
        {}
    }
}
