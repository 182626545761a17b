/*
 * Two WordBitParam types on the same EF_CP_CONFIG.INDEX. Each binds that index to a different
 * mask, and both values default to false.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class EF_CP_CONFIG_ENABLE : WordBitParam
    {
        public EF_CP_CONFIG_ENABLE(bool value = false) : base(EF_CP_CONFIG.INDEX, EF_CP_CONFIG.EF_SC_CONFIG_MSK_ENABLE, value) { }
    }

    public class EF_CP_CONFIG_REMOTE_ARM : WordBitParam
    {
        public EF_CP_CONFIG_REMOTE_ARM(bool value = false) : base(EF_CP_CONFIG.INDEX, EF_CP_CONFIG.EF_SC_CONFIG_MSK_REMOTE_ARM, value) { }
    }
}
