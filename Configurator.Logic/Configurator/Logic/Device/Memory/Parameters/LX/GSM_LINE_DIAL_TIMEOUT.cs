/*
 * Dword parameter at index 48, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class GSM_LINE_DIAL_TIMEOUT : DWordParam
    {
        public GSM_LINE_DIAL_TIMEOUT(uint iValue) : base(48, iValue) { }
    }
}
