/*
 * A DWordParam fixed at index 18, after AG_MANDOWN_TIMEOUT at 17.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_TILT_TIMEOUT : DWordParam
    {
        public AG_TILT_TIMEOUT(uint iValue = 0) : base(18, iValue) { }
    }
}
