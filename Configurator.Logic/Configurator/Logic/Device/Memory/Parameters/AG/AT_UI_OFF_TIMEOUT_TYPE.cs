/*
 * A DWordParam fixed at index 39; with no argument its value is 0, which equals
 * UiOffTimeoutDisable rather than UiOffDefaultTimeout (1000).
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_UI_OFF_TIMEOUT_TYPE : DWordParam
    {
        public const uint UiOffDefaultTimeout = 1000;
        public const uint UiOffTimeoutDisable = 0;
        public AT_UI_OFF_TIMEOUT_TYPE(uint iValue = 0) : base(39, iValue) { }
    }
}
