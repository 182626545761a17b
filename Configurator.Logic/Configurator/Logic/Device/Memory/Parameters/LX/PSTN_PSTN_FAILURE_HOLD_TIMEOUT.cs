/*
 * Dword parameter at index 50; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_PSTN_FAILURE_HOLD_TIMEOUT : DWordParam
    {
        public PSTN_PSTN_FAILURE_HOLD_TIMEOUT(uint iValue) : base(50, iValue) { }
    }
}
