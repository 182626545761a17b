/*
 * Binds the alarm history clearing delay, a UInt32, to 32-bit parameter index 150.
 */
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory.ParamTypes;
using System;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class ALARM_HISTORY_CLEARING_DELAY : DWordParam
    {
        public ALARM_HISTORY_CLEARING_DELAY(UInt32 val) : base(150, val) { }
    }

}
