/*
 * A Str16Param fixed at index 12, right after AG_DIAL_NUMBER7 at 11.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_ENERGENCY : Str16Param
    {
        public AG_ENERGENCY(string strValue) : base(12, strValue) { }
    }
}
