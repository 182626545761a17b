/*
 * Boolean view of bit 0 of dword 82; both literals must match EF_LEVEL2_PW1_OPTIONS.INDEX and its
 * mask.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EF_LEVEL2_PW1_OPTIONS_MSK_DBG_DATA_ENCRYPTOR_ENABLE : DWordBitParam
    {
        public EF_LEVEL2_PW1_OPTIONS_MSK_DBG_DATA_ENCRYPTOR_ENABLE(bool value = false)
            : base(82, (uint)(1 << 0), value) { }
    }
}
