/*
 * A Str16Param fixed at index 0; a string value is required.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_DNS0 : Str16Param
    {
        public AG_DNS0(string strValue) : base(0, strValue) { }
    }
}
