/*
 * Dword parameter at index 36, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class DATACALL_TIMEOUT : DWordParam
    {
        public DATACALL_TIMEOUT(uint iValue) : base(36, iValue) { }
    }
}
