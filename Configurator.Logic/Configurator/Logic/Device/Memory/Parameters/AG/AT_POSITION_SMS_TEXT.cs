/*
 * A Str128Param fixed at index 0; the str argument may be omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_POSITION_SMS_TEXT : Str128Param
    {
        public AT_POSITION_SMS_TEXT(string str = "") : base(0, str) { }
    }
}
