/*
 * A DWordParam fixed at index 22; iValue defaults to 0 when omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_ACCEL_MANDOWN_PREALARM : DWordParam
    {
        public AG_ACCEL_MANDOWN_PREALARM(uint iValue = 0) : base(22, iValue) { }
    }
}
