/*
 * A Str16Param fixed at index 14, after AG_AUTH at 13; the string argument is optional.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_POSITION_SMS_NUMBER : Str16Param
    {
        public AT_POSITION_SMS_NUMBER(string strValue = "") : base(14, strValue) { }
    }
}
