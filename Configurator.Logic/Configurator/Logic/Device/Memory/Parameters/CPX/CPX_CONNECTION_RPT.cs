/*
 * Binds the connection repeat value to 32-bit index 8, defaulting to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_CONNECTION_RPT : DWordParam
    {
        public CPX_CONNECTION_RPT(uint val = 0) : base(8, val)
        {}
    }
}
