/*
 * Binds the partition 2 alarm duration to 32-bit parameter index 60, after partition 1's at 59.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_PARTITION2_ALARM_DURATION : DWordParam
    {
        public CPX_PARTITION2_ALARM_DURATION(uint val)
            : base(60, val)
        { }
    }
}
