/*
 * A DWordParam fixed at index 17, after AG_SHOCK_TIMEOUT at 16.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_MANDOWN_TIMEOUT : DWordParam
    {
        public AG_MANDOWN_TIMEOUT(uint iValue = 0) : base(17, iValue) { }
    }
}
