/*
 * A Str16Param fixed at index 1, directly after AG_DNS0 at 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_DNS1 : Str16Param
    {
        public AG_DNS1(string strValue) : base(1, strValue) { }
    }
}
