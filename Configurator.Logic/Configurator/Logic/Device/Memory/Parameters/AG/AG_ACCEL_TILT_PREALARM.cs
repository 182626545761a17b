/*
 * A DWordParam fixed at index 23, following AG_ACCEL_MANDOWN_PREALARM at 22; defaults to 0.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_ACCEL_TILT_PREALARM : DWordParam
    {
        public AG_ACCEL_TILT_PREALARM(uint iValue = 0) : base(23, iValue) { }
    }
}
