/*
 * A Str16Param fixed at index 13, right after AG_ENERGENCY at 12.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_AUTH : Str16Param
    {
        public AG_AUTH(string strValue = "") : base(13, strValue) { }
    }
}
