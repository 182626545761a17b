/*
 * A Str32Param fixed at index 7, after AG_EMERGENCY_PANIC at 6.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_EMERGENCY_GPS : Str32Param
    {
        public AG_EMERGENCY_GPS(string strValue) : base(7, strValue) { }
    }
}
