/*
 * A Str16Param fixed at index 2; the string argument is optional.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_SMS : Str16Param
    {
        public AG_SMS(string strValue = "") : base(2, strValue) { }
    }
}
