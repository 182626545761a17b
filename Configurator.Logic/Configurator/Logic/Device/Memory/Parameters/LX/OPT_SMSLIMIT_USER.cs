/*
 * Binds GLOBAL_OPTIONS.INDEX to the MSK_SMSLIMIT_USER mask as a DWordBitParam, with false as the
 * default value.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class OPT_SMSLIMIT_USER : DWordBitParam
    {
        public OPT_SMSLIMIT_USER(bool value = false) : base(GLOBAL_OPTIONS.INDEX, GLOBAL_OPTIONS.MSK_SMSLIMIT_USER, value) { }
    }
}
