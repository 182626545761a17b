/*
 * A Str32Param fixed at index 5; the string value must be supplied.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_EMERGENCY_RFID : Str32Param
    {
        public AG_EMERGENCY_RFID(string strValue) : base(5, strValue) { }
    }
}
