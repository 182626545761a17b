/*
 * Dword parameter at index 29, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_OFFHOOK_TIMEOUT : DWordParam
    {
        public PSTN_OFFHOOK_TIMEOUT(uint iValue) : base(29, iValue) { }
    }
}
