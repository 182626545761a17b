/*
 * Binds the PIN code string to Str16Param index 0, with no default.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_PIN_CODE : Str16Param
    {
        public CPX_PIN_CODE(string val) : base(0, val)
        {}
    }
}
