/*
 * A DWordParam fixed at index 16, between indices 15 and 17.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_SHOCK_TIMEOUT : DWordParam
    {
        public AG_SHOCK_TIMEOUT(uint iValue = 0) : base(16, iValue) { }
    }
}
