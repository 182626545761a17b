/*
 * A Str64Param fixed at index 1, after AG_GPRS_KEY at 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_SMS_KEY : Str64Param
    {
        public AG_SMS_KEY(string strValue) : base(1, strValue) { }
    }
}
