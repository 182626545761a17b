/*
 * Boolean view of bit 0 of dword 81; both literals must match EF_LEVEL4_PW1_OPTIONS.INDEX and its
 * mask value.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EF_LEVEL4_PW1_OPTIONS_MSK_FIRMWARE_UPGRADE_PASSWORD_ENABLE : DWordBitParam
    {
        public EF_LEVEL4_PW1_OPTIONS_MSK_FIRMWARE_UPGRADE_PASSWORD_ENABLE(bool value = false)
            : base(81, (uint)(1 << 0), value) { }
    }
}
