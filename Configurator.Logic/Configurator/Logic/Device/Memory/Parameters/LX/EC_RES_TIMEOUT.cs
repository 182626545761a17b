/*
 * Dword parameter at index 37, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EC_RES_TIMEOUT : DWordParam
    {
        public EC_RES_TIMEOUT(uint iValue) : base(37, iValue) { }
    }
}
