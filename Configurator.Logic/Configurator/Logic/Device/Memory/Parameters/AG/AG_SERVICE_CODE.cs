/*
 * A Str8Param fixed at index 0; the string value must be given.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_SERVICE_CODE : Str8Param
    {
        public AG_SERVICE_CODE(string strValue) : base(0, strValue) { }
    }
}
