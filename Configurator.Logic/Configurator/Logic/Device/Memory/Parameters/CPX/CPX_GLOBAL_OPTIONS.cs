/*
 * Binds the CPX global options word to 32-bit parameter index 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_GLOBAL_OPTIONS : DWordParam
    {
        public CPX_GLOBAL_OPTIONS(uint value) : base(0, value)
        {
        }
    }
}
