/*
 * Allowed SMS number strings, COUNT of them, stored at index 9 + nr, e.g. nr 2 uses 11.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_SMS_ALLOWED_NUMBER : Str16Param
    {
        public const int COUNT = 5;

        public CPX_SMS_ALLOWED_NUMBER(int nr, string val = "") : base(9 + nr, val)
        {}
    }
}
