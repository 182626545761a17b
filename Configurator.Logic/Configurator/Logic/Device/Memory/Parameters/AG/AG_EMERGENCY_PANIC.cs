/*
 * A Str32Param fixed at index 6, between the RFID (5) and GPS (7) entries.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_EMERGENCY_PANIC : Str32Param
    {
        public AG_EMERGENCY_PANIC(string strValue) : base(6, strValue) { }
    }
}
