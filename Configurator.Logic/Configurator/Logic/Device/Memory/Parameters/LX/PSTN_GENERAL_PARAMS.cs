/*
 * Four DWordBitParam types, each binding one option index to one mask with a default of false.
 * Both SEND_AS_SMS types use the literal mask 0x00000004, on PSTN_TELNUM_OPTIONS0.INDEX and
 * PSTN_TELNUM_OPTIONS1.INDEX respectively. OPT_NV_EVENTS_ENABLE targets the GLOBAL_OPTIONS word.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class PSTN_TELNUM_OPTIONS0_SEND_AS_SMS : DWordBitParam
    {
        public PSTN_TELNUM_OPTIONS0_SEND_AS_SMS(bool value = false) : base(PSTN_TELNUM_OPTIONS0.INDEX, 0x00000004, value) { }
    }

    public class PSTN_TELNUM_OPTIONS1_SEND_AS_SMS : DWordBitParam
    {
        public PSTN_TELNUM_OPTIONS1_SEND_AS_SMS(bool value = false) : base(PSTN_TELNUM_OPTIONS1.INDEX, 0x00000004, value) { }
    }

    public class PSNT_OPTIONS_NV_BUFFER_ENABLE : DWordBitParam
    {
        public PSNT_OPTIONS_NV_BUFFER_ENABLE(bool value = false) : base(PSTN_OPTIONS.INDEX, PSTN_OPTIONS.PSTN_OPTIONS_MSK_NV_BUFFER_ENABLE, value) { }
    }

    public class OPT_NV_EVENTS_ENABLE : DWordBitParam
    {
        public OPT_NV_EVENTS_ENABLE(bool value = false) : base(GLOBAL_OPTIONS.INDEX, GLOBAL_OPTIONS.MSK_NV_EVENTS_ENABLE, value) { }
    }
}
