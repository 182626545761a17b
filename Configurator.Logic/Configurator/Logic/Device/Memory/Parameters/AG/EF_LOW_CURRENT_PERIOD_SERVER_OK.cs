/*
 * A DWordParam fixed at index 41; iValue defaults to 0 when omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class EF_LOW_CURRENT_PERIOD_SERVER_OK : DWordParam
    {
        public EF_LOW_CURRENT_PERIOD_SERVER_OK(uint iValue = 0) : base(41, iValue) { }
    }
}
