/*
 * A Str64Param fixed at index 0; AG_SMS_KEY takes index 1.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_GPRS_KEY : Str64Param
    {
        public AG_GPRS_KEY(string strValue) : base(0, strValue) { }
    }
}
