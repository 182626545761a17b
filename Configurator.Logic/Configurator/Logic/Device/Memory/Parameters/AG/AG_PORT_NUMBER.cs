/*
 * A Str8Param fixed at index 2; the string argument may be omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_PORT_NUMBER : Str8Param
    {
        public AG_PORT_NUMBER(string strValue = "") : base(2, strValue) { }
    }
}
