/*
 * A Str32Param fixed at index 4, right after AG_SERVER at 3; the string argument is optional.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_SERVER_SECONDARY : Str32Param
    {
        public AG_SERVER_SECONDARY(string strValue = "") : base(4, strValue) { }
    }
}
