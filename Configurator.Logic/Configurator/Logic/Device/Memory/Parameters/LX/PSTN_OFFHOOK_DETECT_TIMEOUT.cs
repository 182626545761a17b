/*
 * Dword parameter at index 64; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_OFFHOOK_DETECT_TIMEOUT : DWordParam
    {
        public PSTN_OFFHOOK_DETECT_TIMEOUT(uint iValue) : base(64, iValue) { }
    }
}
