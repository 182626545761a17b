/*
 * Word parameter at index 3, which holds zero when no value is passed.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class LOW_DC_VOLTAGE : WordParam
    {
        public LOW_DC_VOLTAGE(ushort usValue = 0)
            : base(3, usValue) { }
    }
}
