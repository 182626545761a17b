/*
 * Binds the secondary connection repeat value to 32-bit index 9, with no default.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_CONNECTION_RPT_SECONDARY0 : DWordParam
    {
        public CPX_CONNECTION_RPT_SECONDARY0(uint val) : base(9, val)
        {}
    }
}
