/*
 * Dword parameter at index 27; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_EXT_FAILURE_TIMEOUT : DWordParam
    {
        public PSTN_EXT_FAILURE_TIMEOUT(uint iValue) : base(27, iValue) { }
    }
}
