/*
 * Dword parameter at index 51; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class OUTPUT_NOTIFICATION_TIMEOUT : DWordParam
    {
        public OUTPUT_NOTIFICATION_TIMEOUT(uint iValue) : base(51, iValue) { }
    }
}
