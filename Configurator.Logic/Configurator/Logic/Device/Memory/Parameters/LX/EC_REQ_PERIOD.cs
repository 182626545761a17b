/*
 * Dword parameter at index 34, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EC_REQ_PERIOD : DWordParam
    {
        public EC_REQ_PERIOD(uint iValue) : base(34, iValue) { }
    }
}
