/*
 * Dword option parameter at index 81, zero by default, whose bit 0 is the
 * MSK_FIRMWARE_UPGRADE_PASSWORD_ENABLE flag.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EF_LEVEL4_PW1_OPTIONS : DWordParam
    {
        public const int INDEX = 81;

        public const uint MSK_FIRMWARE_UPGRADE_PASSWORD_ENABLE = (1 << 0);


        public EF_LEVEL4_PW1_OPTIONS(uint iValue = 0) : base(INDEX, iValue) { }
    }
}
