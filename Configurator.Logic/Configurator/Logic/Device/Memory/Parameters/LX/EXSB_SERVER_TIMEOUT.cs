/*
 * Dword parameter at index 54, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EXSB_SERVER_TIMEOUT : DWordParam
    {
        public EXSB_SERVER_TIMEOUT(uint iValue) : base(54, iValue) { }
    }
}
