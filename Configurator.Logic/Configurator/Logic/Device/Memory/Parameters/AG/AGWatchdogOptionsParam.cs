/*
 * Wraps a DWordParam at a caller-given index; MSK_MODEM_RESET and MSK_DEVICE_RESET select bits 31
 * and 30.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AGWatchdogOptionsParam : DWordParam
    {
        public const uint MSK_MODEM_RESET  = 0x80000000;
        public const uint MSK_DEVICE_RESET = 0x40000000;
        public AGWatchdogOptionsParam(int iIndex, uint iValue) : base(iIndex, iValue) { }
    }
}
