/*
 * A Str8Param fixed at index 3, directly after AG_PORT_NUMBER at 2.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_PORT_NUMBER_SECONDARY : Str8Param
    {
        public AG_PORT_NUMBER_SECONDARY(string strValue = "") : base(3, strValue) { }
    }
}
