/*
 * Binds the partition 1 alarm duration to 32-bit parameter index 59, beside partition 2's at 60.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_PARTITION1_ALARM_DURATION : DWordParam
    {
        public CPX_PARTITION1_ALARM_DURATION(uint val)
            : base(59, val)
        { }
    }
}
