/*
 * Binds the SMS server string to Str16Param index 3.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_SMS_SERVER : Str16Param
    {
        public CPX_SMS_SERVER(string val ) : base(3, val)
        {}
    }
}
