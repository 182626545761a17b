/*
 * Binds GLOBAL_OPTIONS.INDEX to GLOBAL_OPTIONS.MSK_FAST_SMS as a DWordBitParam whose value
 * defaults to false.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class OPT_FAST_SMS : DWordBitParam
    {
        public OPT_FAST_SMS(bool value = false) : base(GLOBAL_OPTIONS.INDEX, GLOBAL_OPTIONS.MSK_FAST_SMS, value) { }
    }
}
