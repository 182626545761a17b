/*
 * A Str8Param fixed at index 1; the string value is required.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_PIN_CODE : Str8Param
    {
        public AG_PIN_CODE(string strValue) : base(1, strValue) { }
    }
}
