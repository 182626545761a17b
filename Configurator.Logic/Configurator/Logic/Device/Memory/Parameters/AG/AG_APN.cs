/*
 * A Str32Param fixed at index 0; the string argument is optional.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_APN : Str32Param
    {
        public AG_APN(string strValue = "") : base(0, strValue) { }
    }
}
