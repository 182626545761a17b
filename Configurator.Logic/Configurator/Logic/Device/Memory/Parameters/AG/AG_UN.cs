/*
 * A Str32Param fixed at index 1; the string argument is optional.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_UN : Str32Param
    {
        public AG_UN(string strValue = "") : base(1, strValue) { }
    }
}
