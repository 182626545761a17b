/*
 * Binds the second DNS string to Str16Param index 2, empty by default.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_DNS1 : Str16Param
    {
        public CPX_DNS1(string val = "") : base(2, val)
        {}
    }
}
