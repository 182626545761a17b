/*
 * Word parameter at index 2, which holds zero when no value is passed.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class DEVICE_SLEEP_VOLTAGE : WordParam
    {
        public DEVICE_SLEEP_VOLTAGE(ushort usValue = 0)
            : base(2, usValue) { }
    }
}
