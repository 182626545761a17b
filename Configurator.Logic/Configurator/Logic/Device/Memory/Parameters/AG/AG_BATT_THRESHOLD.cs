/*
 * A WordParam fixed at index 6, just before AG_BATT_HYSTERESIS at 7.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_BATT_THRESHOLD : WordParam
    {
        public AG_BATT_THRESHOLD(ushort iValue) : base(6, iValue) { }
    }
}
