/*
 * Binds the first DNS string to Str16Param index 1, empty by default.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_DNS0 : Str16Param
    {
        public CPX_DNS0(string val = "") : base(1, val)
        {}
    }
}
