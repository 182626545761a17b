/*
 * Dword parameter at index 66, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_MANT_BACKUP_TEST : DWordParam
    {
        public EPX_MANT_BACKUP_TEST(uint iValue) : base(66, iValue) { }
    }
}
