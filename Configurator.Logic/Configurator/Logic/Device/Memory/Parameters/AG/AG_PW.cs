/*
 * A Str32Param fixed at index 2, after AG_UN at 1.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_PW : Str32Param
    {
        public AG_PW(string strValue = "") : base(2, strValue) { }
    }
}
