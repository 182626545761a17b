/*
 * Dword parameter at index 49; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_GSM_FAILURE_HOLD_TIMEOUT : DWordParam
    {
        public PSTN_GSM_FAILURE_HOLD_TIMEOUT(uint iValue) : base(49, iValue) { }
    }
}
