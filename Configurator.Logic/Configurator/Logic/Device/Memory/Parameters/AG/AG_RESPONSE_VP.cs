/*
 * A Str8Param fixed at index 6; the string argument is optional.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_RESPONSE_VP : Str8Param
    {
        public AG_RESPONSE_VP(string strValue = "") : base(6, strValue) { }
    }
}
