/*
 * Binds GLOBAL_OPTIONS.INDEX to the MSK_WIFI_WPS_ENABLE mask as a DWordBitParam, defaulting to
 * false.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class WIFI_WPS_ENABLE : DWordBitParam
    {
        public WIFI_WPS_ENABLE(bool value = false) : base(GLOBAL_OPTIONS.INDEX, GLOBAL_OPTIONS.MSK_WIFI_WPS_ENABLE, value) { }
    }
}
