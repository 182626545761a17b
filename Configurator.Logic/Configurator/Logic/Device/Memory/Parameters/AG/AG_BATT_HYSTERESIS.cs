/*
 * A WordParam fixed at index 7; its ushort value must be supplied.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_BATT_HYSTERESIS : WordParam
    {
        public AG_BATT_HYSTERESIS(ushort iValue) : base(7, iValue) { }
    }
}
