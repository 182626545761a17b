/*
 * Word parameter at index 0; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_DIALTONE_FREQUENCY : WordParam
    {
        public PSTN_DIALTONE_FREQUENCY(ushort usValue)
            : base(0, usValue) { }
    }
}
